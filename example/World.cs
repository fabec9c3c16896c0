/*
 * Builds a world scene from one row of Worlds. The second word names the character's class, and
 * the rest is read four words at a time as a type name, a ground piece index, x and y, each handed
 * to Put. Names become types through ScriptType, and DestructibleObject subclasses go through
 * Obstacle while the rest get the setup Put picks from their component. The GameManager's popups
 * are made hidden and linked to it, and the helpers at the end build the colliders, buttons and
 * smoke.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The four world scenes, built by one builder from a table row per world.
/// </summary>
public static partial class Scenes
{
	/// <summary>
	/// Joined to three of the four rows: a platform, a spring and a boost zone entry of four words
	/// each, with a leading space so it follows the character's class name.
	/// </summary>
	const string Runner = " OneSidedPlatform 0 3 2 SpringJump 0 8.5 .5 BoostZone 2 -9 1.5";

	/// <summary>
	/// Per world: scene name, character class, then "Type piece x y" entries placed on the three
	/// ground pieces (x from the piece's centre, y above the ground top).
	/// </summary>
	static readonly string[] Worlds =
	{
		"Barritas RunningCharacter" + Runner + " Box 1 -4 .5 Barrel 1 1 .5 Cone 1 4 .5 Barrier 2 -4 .5 WoodenPlanks 2 0 .5 GenericDestructible 2 3 .5 BallThrow 2 9 1",
		"Pinguinos PropulsedCharacter HieloCae 1 -4 4 Cannon 1 3 -3 WreckingBall 1 9 2 Box 2 -4 3 EnemyTiki 2 1 -1 HieloCae 2 4 4",
		"Chocorrol RunningCharacter" + Runner + " Pipe 1 -4 .5 Pipe2 1 0 .5 Pipe3 1 4 .5 PipeChocorrolChico 2 -5 .5 Rock 2 -2 .5 SlapHand 2 1 1 PunchingHand 2 4 1 PipeChocorrolGrande 2 9 .5",
		"Skate SkatingCharacter" + Runner + " Cone 1 -4 .5 Barrier 1 2 .5 CarnivorePlant 1 9 .5 Box 2 -3 .5 WoodenPlanks 2 3 .5"
	};

	/// <summary>
	/// Idle clip by obstacle class, where it differs from the class name.
	/// </summary>
	static readonly string[] Idle = "Barrier BarrierIdle Box IdleBox CannonSnowball Snowball CarnivorePlant IdlePlant Cone ConeIdle EnemyTikiSpear IdleSpear Pipe IdlePipe Pipe2 IdlePipe2 Pipe3 IdlePipe3 PipeChocorrolChico TuboChico PipeChocorrolGrande TuboGrande PunchingHand HandPunch SlapHand SlapHandIdle WoodenPlanks IdleWoodenPlank WreckingBall WreckingBallIdle".Split(' ');

	/// <summary>
	/// Clip names for each pickup's animator, one looping clip per kind, followed by the Collected
	/// clip.
	/// </summary>
	static readonly string[] Kinds = "Pinguino Health Gansito Chocolate Crema Skateboard Chocorrol Piña BarritaFresa BarritaPiña Fresa".Split(' ');

	/// <summary>
	/// Camera, character, scrolling ground with its obstacles and pickups, scenery, HUD and popups.
	/// </summary>
	static void World(string row)
	{
		// words[0] is the scene name, which this method does not read.
		string[] words = row.Split(' ');
		// The propelled character is the only one that flies, and its world's ground colliders are
		// disabled below.
		bool fly = words[1] == "PropulsedCharacter";
		// The cast means the row's second word must name a Character subclass.
		Character ch = (Character)Make("Character", null, 1, 1).AddComponent(ScriptType(words[1]));
		GameObject c = ch.gameObject;
		// The chained assignment gives the renderer and the controller the same 1 by 2 size.
		c.AddComponent<Renderer>().size = c.AddComponent<CharacterController>().size = new Vector3(1, 2, 1);
		// Run comes first, so it is the default clip; both air tricks have an event on frame 5.
		Anim(c, Loop("Run"), Loop("Jump"), Loop("Fall"), Loop("Dash"), Loop("Crash"), Loop("Fly"), Once("AirTrick", 5), Once("AirTrick2", 5));
		ch.CrashSmoke = Smoke("CrashSmoke", null);
		// Only running characters get jump and land smoke and a foot marker one unit below their
		// centre.
		if (ch is RunningCharacter r)
		{
			r.JumpSmoke = Smoke("JumpSmoke", null);
			r.LandSmoke = Smoke("LandSmoke", null);
			r.footPosition = Make("Foot", c, 0, -1);
		}

		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		// With orthographic size 5 and a 16:9 aspect, the view is about 8.9 units either side of x
		// 6, from about -2.9 to 14.9.
		cam.transform.position = new Vector3(6, 1, -10);
		Camera camera = cam.AddComponent<Camera>();
		camera.orthographicSize = 5;
		camera.aspect = 16f / 9;
		CameraMovement m = cam.AddComponent<CameraMovement>();
		m.player = c;
		m.leftBoundary = Make("LeftBoundary", null, -2, 0);

		GameObject[] p = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Pieces at x 10, 33 and 56, each 20 wide: piece 0 spans 0 to 20 and piece 1 spans 23
			// to 43, leaving 3-unit gaps.
			p[i] = Make("Ground" + i, null, 10 + 23 * i, 0);
			BoxCollider b = Box(p[i], 20, 1, false);
			// The 1-high box centred at -0.5 has its top at the piece's own y, which is the ground
			// top that entry y values are measured from.
			b.center = new Vector3(0, -.5f, 0);
			b.enabled = !fly;
			// Two pickups on each piece, 7 units either side of its centre and 1 unit above the
			// top.
			foreach (int x in new[] { -7, 7 })
			{
				GameObject g = Make("Pickup", p[i], x, 1);
				Box(g, 1, 1, true);
				Anim(g, [.. Array.ConvertAll(Kinds, Loop), Once("Collected")]);
				g.AddComponent<CollectiblePowerup>();
			}
		}
		ScrollableItems s = Add<ScrollableItems>("Ground");
		(s.leftItem, s.midItem, s.rightItem) = (p[0], p[1], p[2]);
		// Entries start after the class name, four words each, so a row must have 2 + 4k words.
		// For example, Runner's "OneSidedPlatform 0 3 2" puts a platform on piece 0 at x 3, y 2.
		for (int i = 2; i < words.Length; i += 4)
			Put(words[i], p[int.Parse(words[i + 1])], Number(words[i + 2]), Number(words[i + 3]));

		Waterfall w = Add<Waterfall>("Waterfall", p[0], -3, 2);
		w.botPart = Make("Bot", w.gameObject);
		// The top part sits 4 units above the bottom, so the two 2 by 4 parts stack with no gap.
		w.topPart = Make("Top", w.gameObject, 0, 4);
		w.botPart.AddComponent<Renderer>().size = w.topPart.AddComponent<Renderer>().size = new Vector3(2, 4, 1);
		for (int i = 0; i < 2; i++)
		{
			// Two leaf emitters, at x 5 and 11 with y 3.
			Particles q = Add<Particles>("Particle", null, 5 + 6 * i, 3);
			q.gameObject.AddComponent<tk2dSprite>();
			q.particleNames = new[] { "Leaf1", "Leaf2" };
			q.averageFallSpeed = 1.5f;
		}
		Add<Clouds>("Clouds", null, 0, 4);
		CambiaTextura ct = Add<CambiaTextura>("CambiaTextura");
		ct.mat = new Material();
		ct.textureHulk = new Texture { name = "Hulk" };

		GameManager gm = Add<GameManager>("GameManager");
		GameObject hud = Make("HUD");
		// Health5 is listed first, so full health is the default clip.
		Anim(Make("HealthBar", hud), Array.ConvertAll(new[] { 5, 4, 3, 2, 1, 0 }, n => Loop("Health" + n))).gameObject.AddComponent<HealthBar>();
		Bar(hud);
		// Btns returns its last button, so Pause is the PauseBtn object.
		gm.Pause = Btns(hud, "PauseBtn");

		// This popup starts hidden and is shown by GameManager.Start only when startWithStore is
		// set.
		GameObject st = gm.PopupPowerupStore = Hide(Make("PopupPowerupStore"));
		PowerUpWindow pw = st.AddComponent<PowerUpWindow>();
		pw.barritasItems = Hide(Make("BarritasItems", st));
		pw.chocorrolItems = Hide(Make("ChocorrolItems", st));
		pw.pinguinosItems = Hide(Make("PinguinosItems", st));
		pw.gansitoItems = Hide(Make("GansitoItems", st));
		pw.boton1 = Btns(st, "StoreButton1");
		pw.boton2 = Btns(st, "StoreButton2");
		pw.boton3 = Btns(st, "StoreButton3");
		Btns(st, "StartGameBtn");

		gm.PopupPause = Hide(Make("PopupPause"));
		Btns(gm.PopupPause, "UnpauseBtn", "RestartBtn", "RestartWithStoreBtn", "MainMenuBtn");
		GameObject eg = gm.PopupEndGame = Hide(Make("PopupEndGame"));
		EndGamePopup e = eg.AddComponent<EndGamePopup>();
		e.star1 = Hide(Make("Star1", eg));
		e.star2 = Hide(Make("Star2", eg));
		e.star3 = Hide(Make("Star3", eg));
		e.win = End("Win", eg);
		e.lose = End("Lose", eg);
	}

	/// <summary>
	/// Places one table entry: an obstacle, thrower, platform, spring or boost zone.
	/// </summary>
	static void Put(string n, GameObject p, float x, float y)
	{
		// DestructibleObject itself is not its own subclass, so only derived types skip the switch
		// below.
		if (ScriptType(n).IsSubclassOf(typeof(DestructibleObject)))
		{
			Obstacle(n, p, x, y);
			return;
		}
		GameObject g = Make(n, p, x, y);
		switch (g.AddComponent(ScriptType(n)))
		{
			case OneSidedPlatform:
				// The platform's tag is its class name, OneSidedPlatform.
				g.tag = n;
				g.AddComponent<Renderer>().size = new Vector3(6, .1f, 1);
				g.AddComponent<MeshCollider>();
				break;
			case SpringJump:
				g.tag = "SpringZone";
				Box(g, 1.5f, 1, true);
				Anim(g, Once("Spring"));
				break;
			case BoostZone:
				Box(g, 2, 3, true);
				break;
			case BallThrow b:
				b.ball = Thrower(g, "BallThrowIdle", "BallThrow", "BasketBall");
				break;
			case Cannon k:
				k.snowball = Thrower(g, "CannonIdle", "CannonAttack", "CannonSnowball");
				break;
			case EnemyTiki e:
				e.spear = Thrower(g, "IdleTiki", "AttackTiki", "EnemyTikiSpear");
				break;
		}
	}

	/// <summary>
	/// Thrower animator and its missile as a hidden child.
	/// </summary>
	static GameObject Thrower(GameObject g, string idle, string attack, string missile)
	{
		g.AddComponent<Renderer>().size = Vector3.one;
		Anim(g, Loop(idle), Once(attack, 3));
		// The missile is built as a full obstacle, one unit left of its thrower and hidden, so the
		// missile name must also name a class.
		return Hide(Obstacle(missile, g, -1, 0));
	}

	/// <summary>
	/// Destructible with a trigger, idle and explosion clips and three hidden debris pieces.
	/// </summary>
	static GameObject Obstacle(string n, GameObject p, float x, float y)
	{
		GameObject g = Make(n, p, x, y);
		g.tag = "Destructible";
		Box(g, 1, 1, true);
		Component c = g.AddComponent(ScriptType(n));
		// Idle holds class and clip pairs, so a match at i gives its clip at i + 1. For example,
		// Box is at 2 and gives IdleBox; Rock is absent, so its clip keeps the name Rock.
		int i = Array.IndexOf(Idle, n);
		// The idle clip loops, unlike Once clips; only PunchingHand gets an event, on frame 3, and
		// Explosion is the second clip.
		tk2dSpriteAnimator a = Anim(g, new tk2dSpriteAnimationClip(i < 0 ? n : Idle[i + 1], 6, 12, true, c is PunchingHand ? new[] { 3 } : new int[0]), Once("Explosion"));
		if (c is CarnivorePlant)
			a.Library = [.. a.Library, Once("AttackPlant")];
		if (c is HieloCae h)
			h.downLimit = -3;
		if (c is PunchingHand ph)
			ph.smoke = Smoke("PunchSmoke", g).gameObject;
		// i is reused as the debris counter once the clip lookup is done.
		for (i = 0; i < 3; i++)
		{
			GameObject d = Hide(Make("Debris", g));
			d.AddComponent<Renderer>().size = new Vector3(.3f, .3f, 1);
			d.AddComponent<DestructibleObjectParticle>();
		}
		return g;
	}

	/// <summary>
	/// End panel holding the high score and the leave buttons.
	/// </summary>
	static GameObject End(string n, GameObject p)
	{
		// Both end panels start hidden inside the hidden end popup.
		GameObject g = Hide(Make(n, p));
		Add<tk2dTextMesh>("HighScore", g).gameObject.AddComponent<HighScoreText>();
		Btns(g, "RestartBtn", "RestartWithStoreBtn", "MainMenuBtn");
		return g;
	}

	/// <summary>
	/// GameBtns objects under p; returns the last one.
	/// </summary>
	static GameObject Btns(GameObject p, params string[] names)
	{
		// With no names the result stays null.
		GameObject g = null;
		foreach (string n in names)
			g = Add<GameBtns>(n, p).gameObject;
		return g;
	}

	/// <summary>
	/// Renderer and BoxCollider of one size.
	/// </summary>
	static BoxCollider Box(GameObject g, float w, float h, bool trigger)
	{
		BoxCollider b = g.AddComponent<BoxCollider>();
		// The renderer and the collider share one w by h by 1 size.
		b.size = g.AddComponent<Renderer>().size = new Vector3(w, h, 1);
		b.isTrigger = trigger;
		return b;
	}

	static tk2dSpriteAnimator Smoke(string n, GameObject p) => Anim(Make(n, p), Once("Smoke"));

	/// <summary>
	/// The name is looked up without a namespace in the assembly that declares DestructibleObject;
	/// Assembly.GetType gives null for a name not found there.
	/// </summary>
	static Type ScriptType(string n) => typeof(DestructibleObject).Assembly.GetType(n);

	/// <summary>
	/// The invariant culture makes ".5" parse as 0.5 whatever the machine's decimal separator is.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);
}
