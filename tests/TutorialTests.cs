/*
 * Drives the tutorial run end to end through the Game harness, whose Run calls return the drawn
 * output as text that the tests search for runner state, textures, sounds and time scale. Each
 * test enables the tutorial with the menu click at 900 360, then moves the runner to each stop by
 * its x position and supplies that stop's input. PlayerPrefs keys show the tutorial flag and the
 * power-up counts before and after.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
	// Turns the tutorial on in the menu and plays.
	static string PlayTutorial()
	{
		Game.Start();
		Game.Run("click 900 360");
		return Game.Play();
	}

	// Runs to a stop and checks that the runner and camera wait there with the prompt and the bobbing arrow.
	static void Stop(float x, string runner, string prompt, string arrow)
	{
		Game.RunTo(x);
		// Two samples a second apart: anything that must hold still is compared between them, and
		// the arrow is expected to differ.
		string first = Game.Run("wait 0.1"), later = Game.Run("wait 1");
		Assert.Contains(runner + " none", later);
		// The third line of the first sample's last frame must reappear later, so that tracked
		// line has not changed while waiting.
		Assert.Contains(Game.Last(first).Split('\n')[2], later);
		Assert.Contains("drawtexture " + prompt, later);
		Assert.Contains("drawtexture Arrow " + arrow, later);
		// Only the Arrow line is compared, so a difference means the arrow moved while the rest
		// stayed.
		Assert.NotEqual(first.Substring(first.IndexOf("Arrow")).Split('\n')[0], later.Substring(later.IndexOf("Arrow")).Split('\n')[0]);
	}

	[Fact]
	public void TheRunStopsAtFourPlacesWithTheirPromptsAndEachIsReleasedByItsInput()
	{
		Assert.DoesNotContain("pause(Clone)", PlayTutorial());
		Stop(14, "runner 14.01 0.02", "PressHereToJump 675 500 228 59", "870 425 75");
		Assert.Contains("sound jump", Game.Run("press space"));
		// After the jump is released, the runner must be above y 1 within 0.3 seconds.
		Assert.True(Game.Run("wait 0.3").Contains(" none") && Game.Runner.transform.position.y > 1);
		Stop(37, "runner 37.08 0.02", "PressHereToFlipDown 170 500 228 59", "100 425 75");
		Game.Run("press down", "wait 0.1");
		Assert.Equal(-0.02f, Game.Runner.transform.position.y, 3);
		Stop(46, "runner 46.08 -0.02", "PressHereToSlide 675 500 159 56", "870 425 75");
		Assert.Contains(" slide", Game.Run("press space"));
		Stop(68, "runner 68.08 -0.02", "PressHereToFlipUp 170 500 175 57", "100 425 75");
		string up = Game.Run("press down", "wait 0.1");
		Assert.Equal(0.02f, Game.Runner.transform.position.y, 3);
		Assert.Contains(" Run", Game.Last(up));
		Assert.DoesNotContain("PressHere", Game.Last(up));
	}

	[Fact]
	public void PastTheLastStopTheReadyBannerSlidesByAndTheTutorialTurnsOff()
	{
		PlayTutorial();
		Game.RunTo(14);
		Game.Run("press space");
		Game.RunTo(37);
		Game.Run("press down");
		Game.RunTo(46);
		Game.Run("press space");
		Game.RunTo(68);
		Game.Run("press down");
		// The banner may first draw during the approach or the following second, so both outputs
		// are searched together.
		Assert.Contains("drawtexture YouAreReady 350 ", Game.RunTo(70.1f) + Game.Run("wait 1"));
		Assert.Equal(1, PlayerPrefs.GetInt("TUITORIALON"));
		string done = Game.Run("wait 1.6");
		Assert.Equal(0, PlayerPrefs.GetInt("TUITORIALON"));
		Assert.Contains("texture pause(Clone) 957 584 70 70", done);
		Assert.DoesNotContain("YouAreReady", Game.Run("wait 0.1"));
	}

	[Fact]
	public void DuringTheTutorialPowerUpsAndEscapeDoNothingAndGameOverOffersNoRevive()
	{
		Game.Start();
		Game.BuyCoins("click 240 200");
		Game.Run("click 600 440", "click 700 620", "click 80 710", "click 900 360");
		Game.Play();
		string screen = Game.Run("wait 0.5", "click 300 100", "click 700 100", "press escape", "background", "wait 0.2");
		// Both counts stay at 1 after the taps at 300 100 and 700 100, so nothing was spent.
		Assert.Equal(1, PlayerPrefs.GetInt("lifeleft"));
		Assert.Equal(1, PlayerPrefs.GetInt("SlowMotionlifeleft"));
		Assert.Contains("timescale 1", Game.Last(screen));
		Assert.DoesNotContain("Send_Score", screen);
		Assert.Null(GameObject.Find("halo(Clone)"));
		Game.RunTo(14);
		Game.Run("press space");
		Game.RunTo(37);
		// Space at the flip-down stop is the wrong input, so the run ends within three seconds.
		string over = Game.Last(Game.Run("press space", "wait 3"));
		Assert.Contains("texture GameoverMenu(Clone) 209 78 606 612", over);
		Assert.Contains("text ReviveText(Clone) \"\"", over);
		Assert.DoesNotContain("Revive(Clone)", over);
	}
}
