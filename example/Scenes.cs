using System;
using UnityEngine;

/// <summary>
/// Builds the game's scenes from its classes, with blank art, and registers them in build order.
/// </summary>
public static partial class Scenes
{
	/// <summary>
	/// Adds every scene: Splash, MainMenu, the four intros, then the four worlds.
	/// </summary>
	public static void Register()
	{
		Application.AddScene("Splash", Splash);
		Application.AddScene("MainMenu", Menu);
		foreach (string w in Worlds)
			Application.AddScene(w.Split(' ')[0] + "Intro", Intro);
		foreach (string w in Worlds)
			Application.AddScene(w.Split(' ')[0], () => World(w));
	}

	/// <summary>
	/// Splash screen plus the application and audio managers that live for the whole run.
	/// </summary>
	static void Splash()
	{
		Add<SplashScreen>("SplashScreen");
		Add<ApplicationManager>("ApplicationManager");
		AudioManager a = Add<AudioManager>("AudioManager");
		a.music = a.gameObject.AddComponent<AudioSource>();
		a.music.loop = true;
		a.sounds = a.gameObject.AddComponent<AudioSource>();
		a.gameSounds = Clips(typeof(GameSounds));
		a.gameplayElementsSounds = Clips(typeof(GameplayElementsSounds));
		a.musicTracks = Clips(typeof(MusicTracks));
	}

	static AudioClip[] Clips(Type e) => Array.ConvertAll(Enum.GetNames(e), n => new AudioClip { name = n });

	/// <summary>
	/// Home panel and the settings, about, world selector and wallpaper store panels.
	/// </summary>
	static void Menu()
	{
		ScoreGansipointsBar bar = Bar(null);
		GameObject home = Make("Home"), set = Hide(Make("Settings")), about = Hide(Make("About"));
		GameObject sel = Hide(Make("WorldSelector")), store = Hide(Make("WallpapersStore"));
		Button("Settings_btn", home, set, store);
		Button("About_btn", home, about, home);
		Button("WorldSelector_btn", home, home, sel);
		Button("WallpapersStore_btn", home, store, null);
		Button("Home_btn", about, about, home);
		Button("Home_btn", sel, sel, home);
		Add<ToggleMusic>("Music_btn", set).gameObject.AddComponent<tk2dSprite>();
		Add<ToggleSounds>("Sound_btn", set).gameObject.AddComponent<tk2dSprite>();
		Button("EraseData_btn", set, Hide(Make("EraseConfirm", set)), Hide(Make("EraseNotice", set)));
		WallpapersStore ws = store.AddComponent<WallpapersStore>();
		ws.gansipoints = bar;
		ws.buyBtn1 = Button("BuyWallpaper1", store, store, null);
		ws.buyBtn2 = Button("BuyWallpaper2", store, store, null);
		ws.buyBtn3 = Button("BuyWallpaper3", store, store, null);
		ws.buyBtn4 = Button("BuyWallpaper4", store, store, null);
		string[] clip = { "Barritas", "Pinguinos", "Chocorroles", "Gansito" };
		for (int i = 0; i < 4; i++)
		{
			SelectLevel s = Add<SelectLevel>(Worlds[i].Split(' ')[0], sel, 3 * i - 4, 0);
			Anim(s.gameObject, Once(clip[i] + "Unlock"), Once(clip[i] + "Play"));
			if (i > 0)
				s.worldLock = Anim(Make("Lock", s.gameObject), Once("Lock"));
		}
	}

	/// <summary>
	/// World intro: the sliding image and the world's logo.
	/// </summary>
	static void Intro()
	{
		WorldIntroImage w = Add<WorldIntroImage>("IntroImage");
		w.barritasPosition = new Vector3(-20, 0, 0);
		w.pinguinosPosition = new Vector3(20, 0, 0);
		w.chocorrolPosition = new Vector3(0, 20, 0);
		w.gansitoPosition = new Vector3(0, -20, 0);
		Add<LogoSprite>("Logo", null, 0, 3).gameObject.AddComponent<tk2dSprite>();
	}

	/// <summary>
	/// Score bar with its Score, Gansipoints and Tickets texts.
	/// </summary>
	static ScoreGansipointsBar Bar(GameObject p)
	{
		ScoreGansipointsBar b = Add<ScoreGansipointsBar>("ScoreGansipointsBar", p);
		b.score = Add<tk2dTextMesh>("Score", b.gameObject);
		b.gansipoints = Add<tk2dTextMesh>("Gansipoints", b.gameObject);
		b.ticketsToGansito = Add<tk2dTextMesh>("Tickets", b.gameObject);
		return b;
	}

	static GameObject Button(string n, GameObject p, GameObject o1, GameObject o2)
	{
		MainMenuButton b = Add<MainMenuButton>(n, p);
		b.obj1 = o1;
		b.obj2 = o2;
		return b.gameObject;
	}

	/// <summary>
	/// New object at (x, y) in its parent's space.
	/// </summary>
	static GameObject Make(string n, GameObject p = null, float x = 0, float y = 0)
	{
		GameObject g = new GameObject(n);
		if (p != null)
			g.transform.parent = p.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static T Add<T>(string n, GameObject p = null, float x = 0, float y = 0) where T : Component => Make(n, p, x, y).AddComponent<T>();

	static GameObject Hide(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// Animator whose first clip is the default one.
	/// </summary>
	static tk2dSpriteAnimator Anim(GameObject g, params tk2dSpriteAnimationClip[] clips)
	{
		tk2dSpriteAnimator a = g.AddComponent<tk2dSpriteAnimator>();
		a.Library = clips;
		return a;
	}

	static tk2dSpriteAnimationClip Loop(string n) => new tk2dSpriteAnimationClip(n);

	/// <summary>
	/// Half-second clip played once, with optional event frames.
	/// </summary>
	static tk2dSpriteAnimationClip Once(string n, params int[] ev) => new tk2dSpriteAnimationClip(n, 6, 12, false, ev);
}
