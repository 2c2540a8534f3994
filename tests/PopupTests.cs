/*
 * Exercises the pause and game-over popups during a run, and the shop opened from each, by reading
 * Game's screen text after scripted clicks, key presses and waits. Game.Play starts a run. Die
 * runs into the first block and waits for the game-over popup. Game.Last narrows an assertion to
 * the end of a screen string, so earlier frames in the same string cannot satisfy it. A timescale
 * line reports Time.timeScale, which the tests expect to be 0 once a popup is in place and 1 while
 * running.
 */
using UnityEngine;
using Xunit;

public class PopupTests
{
	/// <summary>
	/// Click points of the pause button during a run and of the pause popup's Resume, Restart, Main
	/// Menu and Shop buttons. Each falls inside the rectangle the tests read, such as Resume at
	/// 452,384.
	/// </summary>
	const string kPause = "click 990 620", kResume = "click 510 440", kRestart = "click 360 290", kMenu = "click 660 290", kPauseShop = "click 510 290";
	/// <summary>
	/// Click points of the game-over popup's Restart, Main Menu, Revive and Shop buttons.
	/// </summary>
	const string kOverRestart = "click 340 210", kOverMenu = "click 680 210", kRevive = "click 510 350", kOverShop = "click 510 210";
	/// <summary>
	/// Menu-shop points: the first coin pack, the invisibility buy button and the back button.
	/// </summary>
	const string kPack1 = "click 240 200", kBuyInvisibility = "click 600 440", kShopBack = "click 80 710";

	// Runs into the first block and waits for the game-over popup to be in place.
	static string Die() { return Game.RunTo(15.9f) + Game.Run("wait 2"); }

	/// <summary>
	/// Pausing sends the score, 0 here, and shows the bottom banner, while time is still 1 in the
	/// frame of the click. A second later the popup has slid in, time is 0, the full-screen ad is
	/// hidden and the runner's x no longer changes. By then the run buttons, power-ups, high-score
	/// texture and labels must all be gone.
	/// </summary>
	[Fact]
	public void PauseStopsTheRunSlidesTheButtonsAwayAndStopsTimeOnceThePopupIsIn()
	{
		Game.Start();
		Game.Play();
		string paused = Game.Run("wait 0.5", kPause);
		Assert.Contains("platform Send_Score \"0\" true", paused);
		Assert.Contains("platform Show_Banner_Bottom_Ads \"\" true", paused);
		Assert.Contains("timescale 1", Game.Last(paused));
		float x = Game.Runner.transform.position.x;
		string still = Game.Run("wait 1");
		Assert.Contains("timescale 0", still);
		Assert.Contains("platform Hide_FullScreen_Ads", still);
		Assert.Equal(x, Game.Runner.transform.position.x);
		Assert.Contains("runner 6.31 0.02 none", still);
		foreach (string popup in new[] { "pausePopup(Clone) 256 128", "Resume(Clone) 452 384", "Restart(Clone) 302 234", "MainMenu(Clone) 602 234", "shop(Clone) 452 234" })
			Assert.Contains("texture " + popup, still);
		foreach (string button in new[] { "pause(Clone)", "jump_slide", "flipsise", "InvisiblePowerUp", "SlowMotionPowerUp", "HighScore(Clone)", "label" })
			Assert.DoesNotContain(button, still);
	}

	/// <summary>
	/// Escape and sending the app to the background each pause the run, checked by the score being
	/// sent and by time stopping a second later. Game.Start runs again between the two cases so the
	/// second starts from a fresh run.
	/// </summary>
	[Fact]
	public void EscapeOrSendingTheGameToTheBackgroundAlsoPauses()
	{
		Game.Start();
		Game.Play();
		Assert.Contains("Send_Score", Game.Run("press escape"));
		Assert.Contains("timescale 0", Game.Run("wait 1"));
		Game.Start();
		Game.Play();
		Assert.Contains("Send_Score", Game.Run("background"));
		Assert.Contains("timescale 0", Game.Run("wait 1"));
	}

	/// <summary>
	/// Resume sets time back to 1 and redraws the run buttons in their places, including a new
	/// pause button at 957,584. It also shows the top banner, and the runner, still at 6.31,
	/// returns to its Run clip.
	/// </summary>
	[Fact]
	public void ResumeBringsTheRunAndItsButtonsBackWithANewPauseButton()
	{
		Game.Start();
		Game.Play();
		Game.Run(kPause, "wait 1");
		string resumed = Game.Run(kResume, "wait 0.5");
		Assert.Contains("timescale 1", resumed);
		foreach (string button in new[] { "pause(Clone) 957 584 70 70", "jump_slide(Clone) 807 14", "flipsise(Clone) 32 14", "InvisiblePowerUp(Clone) 232 14", "HighScore(Clone) 747 584" })
			Assert.Contains("texture " + button, resumed);
		Assert.DoesNotContain("pausePopup", resumed);
		Assert.Contains("runner 6.31 0.02 Run", resumed);
		Assert.Contains("Show_Banner_Top_Ads", resumed);
	}

	/// <summary>
	/// Restart from either popup shows the loading screen and then a run from the start, with the
	/// runner back at x 3.21. Time is already 1 in the last frame of the restart.
	/// </summary>
	[Fact]
	public void RestartFromPauseOrGameOverLoadsANewRun()
	{
		Game.Start();
		Game.Play();
		Game.Run("wait 1", kPause, "wait 1");
		string restarted = Game.Run(kRestart, "wait 0.1");
		Assert.Contains("texture Loading(Clone) 0 0 1024 768", restarted);
		Assert.Contains("runner 3.21 0.02 Run", Game.Run("move 500 100"));
		Assert.Contains("timescale 1", Game.Last(restarted));
		Die();
		Game.Run(kOverRestart, "wait 0.1");
		string again = Game.Run("move 500 100");
		Assert.Contains("runner 3.21 0.02 Run", again);
		Assert.DoesNotContain("GameoverMenu", again);
	}

	/// <summary>
	/// Pressing down flips gravity upward and the pause stops time. Main Menu from the pause popup
	/// must still leave gravity at -9.81 and time at 1. The game-over route is also checked to
	/// reach the menu.
	/// </summary>
	[Fact]
	public void MenuFromPauseOrGameOverPutsGravityDownAndTimeBackAndLoadsTheMenu()
	{
		Game.Start();
		Game.Play();
		Game.Run("press down", kPause, "wait 1");
		Assert.True(Physics.gravity.y > 0);
		Assert.Contains("scene MainMenuScene", Game.Run(kMenu, "move 0 0"));
		Assert.Equal(-9.81f, Physics.gravity.y);
		Assert.Equal(1, Time.timeScale);
		Game.Play();
		Die();
		Assert.Contains("texture Play(Clone)", Game.Run(kOverMenu, "move 0 0"));
	}

	/// <summary>
	/// A death at the first block scores 1289, with 20 coins collected, a balance of 0 and a revive
	/// price of 100, and 1289 is saved as the high score. With 5000 stored instead, the next death
	/// sends 5000 and leaves it unchanged, since 1289 does not beat it.
	/// </summary>
	[Fact]
	public void GameOverShowsBalanceCoinsCollectedScoreAndRevivePriceAndSavesABeatenHighScore()
	{
		Game.Start();
		Game.Play();
		string over = Die();
		Assert.Contains("platform Send_Score \"1289\" true", over);
		over = Game.Last(over);
		Assert.Contains("timescale 0", over);
		Assert.Contains("texture GameoverMenu(Clone) 209 78 606 612", over);
		Assert.Contains("texture Revive(Clone) 422 304 178 88", over);
		foreach (string text in new[] { "guitext(Clone) \"0\"", "guitext(Clone) \"20\"", "guitext(Clone) \"1289\"", "ReviveText(Clone) \"100\"" })
			Assert.Contains("text " + text, over);
		Assert.Equal(1289, PlayerPrefs.GetInt("HighScore"));
		PlayerPrefs.SetInt("HighScore", 5000);
		Game.Run(kOverRestart, "wait 0.1");
		Assert.Contains("platform Send_Score \"5000\" true", Die());
		Assert.Equal(5000, PlayerPrefs.GetInt("HighScore"));
	}

	/// <summary>
	/// With a zero balance, Revive cannot pay 100 and opens the shop instead. The runner stays dead
	/// at x 16.
	/// </summary>
	[Fact]
	public void ReviveWithTooFewCoinsOpensTheShop()
	{
		Game.Start();
		Game.Play();
		Die();
		string shop = Game.Run(kRevive, "wait 0.2");
		Assert.Contains("texture bg(Clone) 0 0 1024 768", shop);
		Assert.DoesNotContain("GameoverMenu", Game.Last(shop));
		Assert.Contains("runner 16 0.02 Death", Game.Last(shop));
	}

	/// <summary>
	/// From 1500 coins a revive costs 100, leaving 1400. The runner restarts upright at x 6.1 with
	/// the run buttons back. The block it hit is put back at 16.5,0.32 with its collider on, and
	/// the next death asks 200.
	/// </summary>
	[Fact]
	public void RevivePaysAndStartsAgainAtTheLastRestartPointWithTheObstacleBackAndThePriceDoubled()
	{
		Game.Start();
		Game.BuyCoins(kPack1);
		Game.Run(kShopBack);
		Game.Play();
		GameObject block = GameObject.Find("Block");
		Die();
		string revived = Game.Last(Game.Run(kRevive, "wait 0.2"));
		Assert.Equal(1400, PlayerPrefs.GetInt("CoinPurchaged"));
		Assert.Contains("runner 6.1 0.02 Run", revived);
		Assert.Equal(0, Game.Runner.transform.eulerAngles.x, 3);
		Assert.Equal(16.5f, block.transform.position.x, 3);
		Assert.Equal(0.32f, block.transform.position.y, 3);
		Assert.True(block.collider.enabled);
		foreach (string button in new[] { "pause(Clone)", "jump_slide(Clone)", "flipsise(Clone)", "InvisiblePowerUp(Clone)", "Score(Clone)" })
			Assert.Contains("texture " + button, revived);
		Assert.DoesNotContain("GameoverMenu", revived);
		Assert.Contains("text ReviveText(Clone) \"200\"", Game.Last(Die()));
	}

	/// <summary>
	/// Buying in the game-over shop works as in the menu: 1500 coins, less 500 for an invisibility
	/// use, leaves 1000. Escape returns to a freshly built game-over popup showing 1000, with no
	/// shop textures or slots left and time still 0.
	/// </summary>
	[Fact]
	public void GameOverShopBuysOnlyWhenPaidAndItsBackRebuildsTheGameOverPopup()
	{
		Game.Start();
		Game.Play();
		Die();
		Game.Run(kOverShop, "wait 0.2");
		Assert.Contains("platform InAppConsumable \"1\" false", Game.Run(kPack1));
		Platform.Device.AnswerPurchasesPaid();
		Assert.Contains("text guitext(Clone) \"1500\"", Game.Run(kPack1));
		string bought = Game.Run(kBuyInvisibility);
		Assert.Contains("texture powerupfilled(Clone) 472 470 55 23", bought);
		Assert.Contains("text guitext(Clone) \"1000\"", bought);
		Assert.Equal(1, PlayerPrefs.GetInt("lifeleft"));
		string back = Game.Last(Game.Run("press escape", "wait 1"));
		Assert.Contains("texture GameoverMenu(Clone) 209 78 606 612", back);
		Assert.Contains("text guitext(Clone) \"1000\"", back);
		Assert.DoesNotContain("powerupfilled", back);
		Assert.DoesNotContain("bg(Clone)", back);
		Assert.Contains("timescale 0", back);
	}

	/// <summary>
	/// The pause shop shows the 1500 stored by the earlier menu purchase. Its back button rebuilds
	/// the pause popup with Resume at 452,364 rather than 452,384, and time stays 0. After leaving
	/// the shop by Escape, a click at 510,420 resumes and sets time to 1.
	/// </summary>
	[Fact]
	public void PauseShopReadsTheStoredBalanceAndItsBackRebuildsThePausePopupInPlace()
	{
		Game.Start();
		Game.BuyCoins(kPack1);
		Game.Run(kShopBack);
		Game.Play();
		string shop = Game.Run(kPause, "wait 1", kPauseShop);
		Assert.Contains("texture bg(Clone) 0 0 1024 768", shop);
		Assert.Contains("text guitext(Clone) \"1500\"", Game.Last(shop));
		Assert.DoesNotContain("pausePopup", Game.Last(shop));
		string back = Game.Last(Game.Run(kShopBack, "wait 0.1"));
		foreach (string popup in new[] { "pausePopup(Clone) 256 128", "Resume(Clone) 452 364", "Restart(Clone) 302 234", "MainMenu(Clone) 602 234", "shop(Clone) 452 234" })
			Assert.Contains("texture " + popup, back);
		Assert.DoesNotContain("bg(Clone)", back);
		Assert.Contains("timescale 0", back);
		Game.Run(kPauseShop, "press escape");
		Assert.Contains("timescale 1", Game.Run("click 510 420"));
	}
}
