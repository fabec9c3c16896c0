/*
 * Enters worlds straight into the run, puts the character just before a named obstacle or on a
 * pickup, lets frames pass, then checks the printed animation and sound lines, the health bar and
 * fields of Character. The health bar plays Health followed by the hits left, which runs from 5
 * down to 0.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs of what the character runs into: obstacles, pickups, and the health bar they change.
/// </summary>
public class ObstacleTests : GameTest
{
	[Fact]
	public void DestructibleCostsAHitUnlessDashing()
	{
		Character c = EnterWorld("Barritas");
		MoveBefore("Box");
		Play("wait 0.3");
		// Covering the 1.5 units to the box within 0.3 s breaks it and costs a hit, and Health4 is
		// the first step down from full health.
		Assert.True(Printed("Box plays Explosion"));
		Assert.True(Printed("sound: CrashWoddenBox"));
		Assert.True(Printed("Debris shown"));
		Assert.True(Printed("HealthBar plays Health4"));
		Assert.True(Printed("CrashSmoke plays Smoke"));
		// With powerup at 100, Space starts a dash, so the barrel breaks without the bar dropping
		// to Health3.
		c.powerup = 100;
		Play("key Space");
		MoveBefore("Barrel", 2);
		Play("wait 0.3");
		Assert.True(Printed("sound: CrashWoddenBarrel"));
		Assert.False(Printed("HealthBar plays Health3"));
	}

	[Fact]
	public void InstantDeathUnlessDashing()
	{
		Character c = EnterWorld("Chocorrol");
		c.powerup = 100;
		Play("key Space");
		MoveBefore("Rock");
		Play("wait 0.3");
		Assert.False(c.isDead);
		Assert.True(Printed("Rock plays Explosion"));
		// Entering the world again gives a new character with no dash, and the same rock kills it.
		c = EnterWorld("Chocorrol");
		MoveBefore("Rock");
		Play("wait 0.3");
		Assert.True(c.isDead);
	}

	[Fact]
	public void MoversStartOnceOnScreen()
	{
		Character c = EnterWorld("Pinguinos");
		Transform ice = GameObject.Find("HieloCae").transform;
		float top = ice.position.y;
		Play("wait 0.5");
		// While the character is still far off, the falling ice keeps its height and the cannon
		// does not fire.
		Assert.Equal(top, ice.position.y);
		Assert.False(Printed("Cannon plays CannonAttack"));
		c.transform.position = new Vector3(20, 2, 0);
		Play("hold mouse", "wait 1");
		Assert.True(ice.position.y < top);
		Assert.True(Printed("Cannon plays CannonAttack"));
		Assert.True(Printed("CannonSnowball shown"));
	}

	[Fact]
	public void EachPickupKindHasItsEffect()
	{
		Character c = EnterWorld("Barritas");
		GameObject pickup = GameObject.Find("Pickup");
		int score = c.score;
		int fragments = c.levelCompletionFragments;
		int powerup = c.powerup;
		// One hit comes first so that the health pickup can raise the bar back to Health5.
		c.ReduceHP();
		foreach (string kind in new[] { "DashFragment", "Health", "Gansipoint", "LevelCompletionFragment", "UnlockSkate" })
		{
			pickup.tag = kind;
			c.transform.position = pickup.transform.position;
			// 0.02 s rounds to one frame of touching, and the next frame, 5 units away, lets the
			// pickup be left before it takes its next kind.
			Play("wait 0.02");
			c.transform.position = pickup.transform.position - new Vector3(5, 0, 0);
			Play("wait 0.02");
		}
		// These are totals over all five kinds: 50 score and 10 powerup.
		Assert.Equal(50, c.score - score);
		Assert.Equal(10, c.powerup - powerup);
		Assert.True(Printed("HealthBar plays Health5"));
		Assert.True(Printed("Gansipoints: 1"));
		Assert.Equal(1, c.levelCompletionFragments - fragments);
		Assert.True(Printed("sound: LevelCompletionFragment"));
		Assert.True(Printed("Tickets: 1/10"));
		Assert.True(Printed("Pickup plays Collected"));
	}

	[Fact]
	public void HealthBarCountsFiveHitsToTheEnd()
	{
		Character c = EnterWorld("Barritas");
		foreach (string obstacle in new[] { "Box", "Barrel", "Cone", "Barrier", "WoodenPlanks" })
		{
			MoveBefore(obstacle);
			Play("wait 0.3");
		}
		// Five hits from full health print Health4 down to Health0, and then the character is
		// dead.
		for (int hp = 4; hp >= 0; hp--)
			Assert.True(Printed("HealthBar plays Health" + hp));
		Assert.True(c.isDead);
	}
}
