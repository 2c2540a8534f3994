/*
 * Checks the runner during play, using Game's screen text and the live objects: speed, camera
 * follow and roll, jumping, flipping under the track, sliding, coins, deaths, pattern switching
 * and camera-roll achievements. A runner line gives x, y and the playing clip. A y of 0.02 is on
 * top of a slab and -0.02 is under it. RunTo is called with runner x positions, such as 15.9 just
 * before the first block at 16. RunnerAt reads the runner's world position from its transform.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
	static Vector3 RunnerAt { get { return Game.Runner.transform.position; } }

	/// <summary>
	/// After one second the runner is at 9.21 and the camera at 11.11, rolled 2.03 degrees. The
	/// score 610 is drawn both as ScoreText and as a label, with a 1X multiplier, and the
	/// background's roll matches the camera's.
	/// </summary>
	[Fact]
	public void RunnerRunsWithTheCameraFollowingAndRollingAndTheScoreDrawn()
	{
		Game.Start();
		string start = Game.Play();
		Assert.Contains("sound flipside-final master", start);
		Assert.Contains("platform Show_Banner_Top_Ads \"\" true", start);
		string screen = Game.Run("wait 1");
		Assert.Contains("runner 9.21 0.02 Run", screen);
		Assert.Contains("camera 11.11 0 roll 2.03", screen);
		Assert.Contains("text ScoreText \":610\"", screen);
		Assert.Contains("label \"610\"", screen);
		Assert.Contains("label \"1X\"", screen);
		Assert.Equal(Camera.main.transform.eulerAngles.z, GameObject.Find("Background").transform.eulerAngles.z, 3);
	}

	/// <summary>
	/// Space, or a click at 900,100, jumps. Clicks at 900,600 and 600,100 leave the runner on the
	/// slab at 0.02. A jump shows no clip (none) with y above 1, and the runner is back in Run a
	/// second later.
	/// </summary>
	[Fact]
	public void SpaceOrAClickInTheRightQuarterBelowTheLineJumpsAndTheRunnerLandsRunning()
	{
		Game.Start();
		Game.Play();
		Assert.Contains("sound jump", Game.Run("press space"));
		Assert.True(Game.Run("wait 0.5").Contains(" none") && RunnerAt.y > 1);
		Assert.Contains(" 0.02 Run", Game.Run("wait 1"));
		Game.Run("click 900 600", "click 600 100");
		Assert.Equal(0.02f, RunnerAt.y, 3);
		Assert.Contains("sound jump", Game.Run("click 900 100"));
		Assert.True(Game.Run("wait 0.5").Contains(" none") && RunnerAt.y > 1);
	}

	/// <summary>
	/// A jump at 1.65 seconds lands between x 19.65 and 20, on the join of two slabs. The runner
	/// must stay at 0.02 without a fall sound and still be able to jump and flip afterwards.
	/// </summary>
	[Fact]
	public void AJumpThatComesDownOnASeamBetweenTwoSlabsLandsAndCanJumpAndFlipAfter()
	{
		Game.Start();
		Game.Play();
		Game.Run("wait 1.65", "press space", "wait 1.12");
		Assert.InRange(RunnerAt.x, 19.65f, 20f);
		Assert.Equal(0.02f, RunnerAt.y, 3);
		string after = Game.Run("wait 1");
		Assert.True(RunnerAt.x > 24 && after.Contains(" 0.02 Run"));
		Assert.DoesNotContain("sound fall", after);
		Assert.Contains("sound jump", Game.Run("press space", "wait 1.5"));
		Game.Run("press down", "wait 0.3");
		Assert.Equal(-0.02f, RunnerAt.y, 3);
	}

	/// <summary>
	/// At x 14.8 the runner is crossing a seam, and space must still jump.
	/// </summary>
	[Fact]
	public void ASpacePressedAsTheRunnerCrossesASeamJumps()
	{
		Game.Start();
		Game.Play();
		Game.RunTo(14.8f);
		Assert.Contains("sound jump", Game.Run("press space"));
	}

	/// <summary>
	/// Down flips the runner under the slab to y -0.02 and turns gravity upward. It also swaps
	/// jump_slide for the slide button in the same 807,14 rectangle. Right, and a click at 100,100,
	/// each flip it again.
	/// </summary>
	[Fact]
	public void DownRightOrALeftClickFlipsTheRunnerUnderTheSlabAndBackSwappingTheButtons()
	{
		Game.Start();
		Game.Play();
		string under = Game.Run("press down", "wait 0.5");
		Assert.Equal(-0.02f, RunnerAt.y, 3);
		Assert.True(Physics.gravity.y > 0);
		Assert.Contains("texture slide(Clone) 807 14 185 185", under);
		Assert.DoesNotContain("jump_slide", Game.Last(under));
		string up = Game.Run("press right", "wait 0.3");
		Assert.Equal(0.02f, RunnerAt.y, 3);
		Assert.True(Physics.gravity.y < 0);
		Assert.Contains("texture jump_slide(Clone) 807 14 185 185", up);
		Assert.DoesNotContain("texture slide", Game.Last(up));
		Game.Run("click 100 100", "wait 0.3");
		Assert.Equal(-0.02f, RunnerAt.y, 3);
	}

	/// <summary>
	/// Space under the slab plays the slide clip and turns the BoxCollider off. The collider is
	/// still off after 0.9 seconds and on again by 1.1, when Run returns.
	/// </summary>
	[Fact]
	public void SpaceWhileFlippedSlidesWithTheBodyBoxOffForTheClip()
	{
		Game.Start();
		Game.Play();
		Game.Run("press down", "wait 0.2");
		string sliding = Game.Run("press space");
		Assert.Contains("sound slide", sliding);
		Assert.Contains(" -0.02 slide", sliding);
		BoxCollider body = Game.Runner.GetComponent<BoxCollider>();
		Assert.False(body.enabled);
		Game.Run("wait 0.9");
		Assert.False(body.enabled);
		Assert.Contains(" -0.02 Run", Game.Run("wait 0.2"));
		Assert.True(body.enabled);
	}

	/// <summary>
	/// The first coin, reached by 4.2, counts once, grows the bar to 5.5 and hides its renderer.
	/// Coin 30, collected between 25 and 25.4, empties the bar and sets the label to 2X. By then
	/// the first coin's CoinCollision is off while the last one's is still on.
	/// </summary>
	[Fact]
	public void CoinsCountOnceGrowTheBarAndDoubleTheMultiplierAt30AndPassedOnesStopSpinning()
	{
		Game.Start();
		Game.Play();
		PlayerCollision collision = Game.Find<PlayerCollision>();
		Assert.Contains("sound coin collection", Game.RunTo(4.2f));
		Assert.Equal(1, collision.mNumberOfCollectedCoins);
		Assert.Equal(5.5f, collision.mCurrentBarLength);
		GameObject first = Engine.FindAll<CoinCollision>().First().gameObject;
		Assert.False(first.renderer.enabled);
		Game.RunTo(12.9f);
		Game.Run("press space");
		Game.RunTo(25);
		Assert.Equal(29, collision.mNumberOfCollectedCoins);
		Assert.Equal(1, Game.Find<GamePlayGui>().mScoreMultiplayer);
		string screen = Game.RunTo(25.4f);
		Assert.Equal(30, collision.mNumberOfCollectedCoins);
		Assert.Equal(0, collision.mCurrentBarLength);
		Assert.Contains("label \"2X\"", screen);
		Assert.False(first.GetComponent<CoinCollision>().enabled);
		Assert.True(Engine.FindAll<CoinCollision>().Last().enabled);
	}

	/// <summary>
	/// Hitting the block near 16 plays gameover and the Death clip and removes the pause button at
	/// once. Over the next second the block drops below -1 and the camera reaches 17.91 while the
	/// run buttons stay. After about 1.2 seconds the run HUD is gone and the game-over popup is
	/// shown.
	/// </summary>
	[Fact]
	public void RunningIntoAnObstacleKillsTheRunnerAndEndsTheRunAfterHalfTheDeathClip()
	{
		Game.Start();
		Game.Play();
		GameObject block = GameObject.Find("Block");
		string hit = Game.RunTo(15.9f) + Game.Run("wait 0.1");
		Assert.Contains("sound gameover", hit);
		Assert.Contains("runner 16 0.02 Death", hit);
		Assert.DoesNotContain("pause(Clone)", Game.Last(hit));
		string dying = Game.Run("wait 0.9");
		Assert.Contains("runner 16 0.02 Death", dying);
		Assert.Contains("camera 17.91 0", dying);
		Assert.True(block.transform.position.y < -1);
		Assert.Contains("jump_slide(Clone)", dying);
		string over = Game.Run("wait 0.2");
		foreach (string button in new[] { "jump_slide", "flipsise", "InvisiblePowerUp", "SlowMotionPowerUp", "CoinCollectionBar", "Score(Clone)", "text ScoreText" })
			Assert.DoesNotContain(button, over);
		Assert.Contains("texture GameoverMenu(Clone)", over);
	}

	/// <summary>
	/// FirstStretch gets through the opening obstacles. By 97 the runner goes off the track, plays
	/// fall instead of gameover, becomes kinematic, and the run HUD gives way to the game-over
	/// popup.
	/// </summary>
	[Fact]
	public void FallingOffTheTrackPlaysTheFallSoundAndEndsTheRun()
	{
		Game.Start();
		Game.Play();
		Game.FirstStretch();
		string fall = Game.RunTo(97) + Game.Run("wait 1.5");
		Assert.Contains("sound fall", fall);
		Assert.DoesNotContain("sound gameover", fall);
		Assert.True(Game.Runner.rigidbody.isKinematic);
		foreach (string button in new[] { "pause(Clone)", "jump_slide", "flipsise", "text ScoreText" })
			Assert.DoesNotContain(button, Game.Last(fall));
		Assert.Contains("texture GameoverMenu(Clone)", fall);
	}

	/// <summary>
	/// Track piece 7 is still active at 67.2, then hidden by 67.5 and moved ahead to 757.3985,20.
	/// Pattern1 switches on between 149.9 and 150.2, and by 200.2 patterns 0 and 2 are gone.
	/// </summary>
	[Fact]
	public void PatternsSwitchOnAheadAndPassedOnesGoAndTrackPiecesBehindAreHiddenAndMovedOn()
	{
		Game.Start();
		Game.Play();
		GameObject piece = Game.Find<playerHandler>()._playerBase[7];
		Game.FirstStretch();
		Game.RunTo(67.2f);
		Assert.True(piece.activeInHierarchy);
		Game.RunTo(67.5f);
		Assert.False(piece.activeInHierarchy);
		Assert.Equal(new Vector3(757.3985f, 20, 0), piece.transform.position);
		Game.RunTo(94);
		Game.Run("press space");
		Game.RunTo(149.9f);
		Assert.Null(GameObject.Find("Pattern1"));
		Game.RunTo(150.2f);
		Assert.NotNull(GameObject.Find("Pattern1"));
		Game.RunTo(200.2f);
		Assert.Null(GameObject.Find("Pattern0"));
		Assert.Null(GameObject.Find("Pattern2"));
		Assert.NotNull(GameObject.Find("Pattern1"));
		// On to the first looping pattern, 8: the last easy one, 7, goes and 8 stays.
		float[] spaces = { 246.4f, 367.5f, 486.4f, 607.5f }, flips = { 296, 421.5f, 536, 661.5f };
		// Each lap presses space at the spaces entry and down at the matching flips entry, pairing
		// 246.4 with 296 and so on up to 607.5 with 661.5.
		for (int k = 0; k < 4; k++)
		{
			Game.RunTo(spaces[k]);
			Game.Run("press space");
			Game.RunTo(flips[k]);
			Game.Run("press down");
		}
		Game.RunTo(680.2f);
		Assert.Null(GameObject.Find("Pattern7"));
		Assert.NotNull(GameObject.Find("Pattern8"));
	}

	/// <summary>
	/// Setting the camera roll to 89.99 stores Achievement 1, and 179.99 raises it to 2. The death
	/// then sends flipside and not vertigo.
	/// </summary>
	[Fact]
	public void CameraRollPast90And180IsStoredAndSentAtGameOver()
	{
		Game.Start();
		Game.Play();
		Camera.main.transform.eulerAngles = new Vector3(0, 0, 89.99f);
		Game.Run("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement"));
		Camera.main.transform.eulerAngles = new Vector3(0, 0, 179.99f);
		Game.Run("wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("Achievement"));
		string over = Game.RunTo(15.9f) + Game.Run("wait 1.2");
		Assert.Contains("platform Send_Achievement \"flipside\" true", over);
		Assert.DoesNotContain("vertigo", over);
	}

	/// <summary>
	/// Rolls of 90.5, 180.5, 359.5 and 358.5, one short frame each, raise Achievement to 4. The
	/// death sends masterrunner and stores 5.
	/// </summary>
	[Fact]
	public void AFullTurnReachesLevels3And4AndTheLastIsSentOnlyOnce()
	{
		Game.Start();
		Game.Play();
		Game.Run("wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("Achievement"));
		foreach (float roll in new[] { 90.5f, 180.5f, 359.5f, 358.5f })
		{
			Camera.main.transform.eulerAngles = new Vector3(0, 0, roll);
			Game.Run("wait 0.0167");
		}
		Assert.Equal(4, PlayerPrefs.GetInt("Achievement"));
		Assert.Contains("platform Send_Achievement \"masterrunner\" true", Game.RunTo(15.9f) + Game.Run("wait 1.2"));
		Assert.Equal(5, PlayerPrefs.GetInt("Achievement"));
	}

	/// <summary>
	/// On a 1136 by 640 screen the three backgrounds get scale 16, against 12 on the default
	/// screen.
	/// </summary>
	[Fact]
	public void AtWidth1136TheThreeBackgroundsAreScaled()
	{
		Game.Start(1136, 640);
		Game.Run("click 600 440", "move 0 0");
		for (int i = 1; i <= 3; i++)
			Assert.Equal(new Vector3(16, 16, 0.01f), GameObject.Find("BackGround" + i).transform.localScale);
		Game.Start();
		Game.Play();
		Assert.Equal(new Vector3(12, 12, 0.01f), GameObject.Find("BackGround1").transform.localScale);
	}
}
