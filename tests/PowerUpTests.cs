/*
 * Checks the two power-ups used during a run. Invisibility carries the runner through obstacles on
 * its own, and slow motion lowers Time.timeScale. BuyUses stocks one use of each through the menu
 * shop before Game.Play. The tests then get past the early obstacles with space and down presses
 * made at fixed runner x positions reached with Game.RunTo.
 */
using UnityEngine;
using Xunit;

public class PowerUpTests
{
	/// <summary>
	/// Click points of the two power-up buttons during a run, both on the y 100 row.
	/// </summary>
	const string kInvisibility = "click 300 100", kSlowMotion = "click 700 100";

	// Buys one use of each power-up in the menu's shop with a paid coin pack.
	static void BuyUses()
	{
		// The three clicks buy one invisibility use and one slow-motion use, then press Back to
		// the menu.
		Game.BuyCoins("click 240 200");
		Game.Run("click 600 440", "click 700 620", "click 80 710");
	}

	/// <summary>
	/// With no uses bought, neither button makes a halo or changes time, and the pause button
	/// stays.
	/// </summary>
	[Fact]
	public void WithoutUsesAPowerUpTapDoesNothing()
	{
		Game.Start();
		Game.Play();
		string screen = Game.Run("wait 0.5", kInvisibility, kSlowMotion, "wait 0.5");
		Assert.Null(GameObject.Find("halo(Clone)"));
		Assert.Contains("timescale 1", Game.Last(screen));
		Assert.Contains("texture pause(Clone)", Game.Last(screen));
	}

	/// <summary>
	/// Invisibility spends its one use and removes the pause and slide buttons. It keeps gravity
	/// down, shows the halo and raises the camera's following speed to 3, and slow motion cannot
	/// start meanwhile. The thorn collider is a trigger at x 39 and solid again at 41, with the
	/// runner above 0.5. Speed is 18 per second against the normal 6, seen as x plus 18 after a
	/// wait of 1. Control and the pause button return between 119 and 121 past the start, but
	/// auto-running and the halo last until about 141.
	/// </summary>
	[Fact]
	public void InvisibilityAutoRunsThroughObstaclesAndGivesControlBackAfter120()
	{
		Game.Start();
		BuyUses();
		Game.Play();
		PowerUps powerUps = Game.Find<PowerUps>();
		Collider thorns = GameObject.Find("collider").collider;
		Game.RunTo(12.9f);
		Game.Run("press space");
		Game.RunTo(25);
		Game.Run("press down", "wait 0.2");
		string start = Game.Run(kInvisibility, "move 500 100");
		float from = powerUps.f_CurrentPosition;
		Assert.Equal(0, PlayerPrefs.GetInt("lifeleft"));
		Assert.Contains("text guitext(Clone) \"0\"", start);
		Assert.Contains("sound teleport", start);
		Assert.DoesNotContain("pause(Clone)", Game.Last(start));
		Assert.Contains("texture jump_slide(Clone)", Game.Last(start));
		Assert.DoesNotContain("texture slide(Clone)", Game.Last(start));
		Assert.True(Physics.gravity.y < 0);
		Assert.NotNull(GameObject.Find("halo(Clone)"));
		Assert.Equal(3, Game.Find<CameraHandler>()._followingSpeed);
		Game.Run(kSlowMotion);
		Assert.Equal(1, Time.timeScale);
		Game.RunTo(39);
		Assert.True(thorns.isTrigger);
		Game.RunTo(41);
		Assert.False(thorns.isTrigger);
		Assert.True(Game.Runner.transform.position.y > 0.5);
		float x = Game.Runner.transform.position.x;
		Game.Run("wait 1");
		Assert.Equal(x + 18, Game.Runner.transform.position.x, 1);
		Assert.DoesNotContain("pause(Clone)", Game.RunTo(from + 119));
		string back = Game.RunTo(from + 121) + Game.Run("wait 0.1");
		Assert.Contains("texture pause(Clone)", Game.Last(back));
		Assert.Equal(6, Game.Find<playerHandler>()._speed);
		Assert.Equal(1, Game.Find<CameraHandler>()._followingSpeed);
		Assert.True(powerUps._AutometicRunning);
		Assert.NotNull(GameObject.Find("halo(Clone)"));
		Game.RunTo(from + 141);
		Game.Run("wait 0.2");
		Assert.False(powerUps._AutometicRunning);
		Assert.Null(GameObject.Find("halo(Clone)"));
	}

	/// <summary>
	/// Slow motion spends its use and sets time to 0.6, and invisibility cannot start meanwhile.
	/// Steering on to 138 finds time still at 0.6. At 146 it is between 0.6 and 1, and it is back
	/// to 1 by 160.
	/// </summary>
	[Fact]
	public void SlowMotionRunsTimeAtSixTenthsFor20SecondsThenClimbsBackTo1()
	{
		Game.Start();
		BuyUses();
		Game.Play();
		Game.RunTo(12.9f);
		Game.Run("press space");
		Game.RunTo(21);
		string slow = Game.Run(kSlowMotion);
		Assert.Contains("timescale 0.6", slow);
		Assert.Equal(0, PlayerPrefs.GetInt("SlowMotionlifeleft"));
		Assert.Contains("text guitext(Clone) \"0\"", slow);
		Game.Run(kInvisibility);
		Assert.Null(GameObject.Find("halo(Clone)"));
		Game.RunTo(25);
		Game.Run("press down");
		Game.RunTo(46);
		Game.Run("press space");
		Game.RunTo(62);
		Game.Run("press down");
		Game.RunTo(94);
		Game.Run("press space");
		Game.RunTo(138);
		Assert.Equal(0.6f, Time.timeScale);
		Game.RunTo(146);
		Assert.True(Time.timeScale > 0.6f && Time.timeScale < 1);
		Assert.Contains("timescale 1", Game.RunTo(160));
	}
}
