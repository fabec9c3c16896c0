/*
 * Drives game worlds through scripted input and checks the character's movement, jumps, scoring
 * and printed messages. Each test enters a world, often places the character directly through its
 * transform, plays input and waits, and then asserts on positions, flags, scores and printed
 * lines.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs of moving through a world: running and jumping, flying, skate tricks and the scenery.
/// </summary>
public class RunTests : GameTest
{
	/// <summary>
	/// Returns the greatest y seen from the current height onward, sampling after each of 60 engine
	/// ticks that follow the given input. With no lines it only watches the character, so one
	/// resting at y 1 yields 1.
	/// </summary>
	float Peak(Character c, params string[] lines)
	{
		float peak = c.transform.position.y;
		Play(lines);
		for (int frame = 0; frame < 60; frame++)
		{
			Engine.Tick();
			peak = System.Math.Max(peak, c.transform.position.y);
		}
		return peak;
	}

	[Fact]
	public void RunnerRunsJumpsHigherWhenHeldAndLandsWithSmoke()
	{
		Character c = EnterWorld("Barritas");
		float x = c.transform.position.x;
		Play("wait 0.5");
		Assert.InRange(c.transform.position.x - x, 3.5f, 4.5f);
		// Both jumps start from the same spot, so the two peaks differ only by tap versus hold.
		c.transform.position = new Vector3(2, 1, 0);
		float tap = Peak(c, "key UpArrow");
		c.transform.position = new Vector3(2, 1, 0);
		float held = Peak(c, "hold UpArrow");
		Play("release UpArrow");
		Assert.InRange(tap, 1.9f, 3);
		Assert.True(held > tap + 1);
		// After the hold is released, the character is expected back on the ground at y 1, to two
		// decimal places.
		Assert.Equal(1, c.transform.position.y, 2);
		Assert.True(Printed("sound: Jump"));
		Assert.True(Printed("Character plays Jump"));
		Assert.True(Printed("JumpSmoke plays Smoke"));
		Assert.True(Printed("LandSmoke plays Smoke"));
	}

	[Fact]
	public void SpringsBoostZonesPlatformsAndGaps()
	{
		Character c = EnterWorld("Barritas");
		MoveBefore("OneSidedPlatform", 2);
		// Lifted above the platform, the character should rest on top of it at 3.05 after 0.2
		// seconds, and pressing down should drop it through to the ground at 1.
		c.transform.position += new Vector3(0, 2.5f, 0);
		Play("wait 0.2");
		Assert.Equal(3.05f, c.transform.position.y, 2);
		Play("key DownArrow", "wait 0.4");
		Assert.Equal(1, c.transform.position.y, 2);

		MoveBefore("SpringJump", 1);
		c.transform.position += new Vector3(0, 1.5f, 0);
		float peak = Peak(c);
		Assert.True(Printed("SpringJump plays Spring"));
		Assert.True(peak > 3.5f);

		MoveBefore("BoostZone", 1.2f);
		float x = c.transform.position.x;
		Play("wait 0.1");
		Assert.InRange(c.transform.position.x - x, 1.2f, 1.4f);

		c.transform.position = new Vector3(19.5f, 1, 0);
		Play("wait 1");
		Assert.True(c.isDead);
	}

	[Fact]
	public void FlyerClimbsUnderTheCeilingAndFalls()
	{
		Character c = EnterWorld("Pinguinos");
		Play("hold mouse", "wait 1.5");
		Assert.InRange(c.transform.position.y, 3.1f, 3.3f);
		Play("release mouse", "wait 0.2");
		float y = c.transform.position.y;
		Assert.True(y < 3);
		Play("wait 0.1");
		Assert.True(y - c.transform.position.y <= 1.01f);
		Play("wait 1.5");
		Assert.True(c.isDead);
	}

	[Fact]
	public void SkateTrickPaysOnlyWhenItEndsInTheAir()
	{
		Character c = EnterWorld("Skate");
		Play("wait 0.3");
		int points = ApplicationManager.Gansipoints;
		Play("hold UpArrow", "swipe left", "wait 1", "release UpArrow");
		Assert.True(Printed("Character plays AirTrick"));
		// The score is written as 150 plus 10, so after the trick the character's score is 160,
		// and the run also gains 5 Gansipoints.
		Assert.Equal(150, c.score - 10);
		Assert.Equal(5, ApplicationManager.Gansipoints - points);
		Assert.True(Printed("sound: LevelCompletionFragment"));
		Assert.False(Printed("HealthBar plays Health4"));

		c.transform.position = new Vector3(5, 1, 0);
		Play("key UpArrow", "wait 0.25", "swipe up", "wait 0.5");
		Assert.True(Printed("Character plays AirTrick2"));
		Assert.Equal(160, c.score);
		Assert.True(Printed("HealthBar plays Health4"));
	}

	[Fact]
	public void SceneryFollowsAndLoops()
	{
		Character c = EnterWorld("Barritas");
		Assert.True(Printed("material _MainTex: Hulk"));
		float top = GameObject.Find("Top").transform.position.y;
		c.transform.position = new Vector3(47, 1, 0);
		Play("wait 0.6");
		// The camera is expected to sit 6 units ahead of the character on x.
		Assert.Equal(c.transform.position.x + 6, Camera.main.transform.position.x, 2);
		Assert.Equal(79, GameObject.Find("Ground0").transform.position.x, 2);
		Assert.True(GameObject.Find("Top").transform.position.y < top);
		Play("wait 4");
		Assert.True(Printed("Particle shows Leaf"));
	}
}
