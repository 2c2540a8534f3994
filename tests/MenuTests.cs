/*
 * Drives the main menu through scripted input to Game and checks the screen text that Game.Run
 * returns. Each line of that text names a texture with its rectangle, a GUI text, a platform call
 * with its argument and the answer it got, or the loaded scene. The tests all read and write the
 * same static state: PlayerPrefs, AudioListener.volume, Engine.quit and the device's purchase
 * answers. For that reason the assembly attribute turns off parallel runs, and every test calls
 * Game.Start before acting. Coin balances are checked both in the drawn guitext and in the
 * PlayerPrefs key CoinPurchaged.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	/// <summary>
	/// Screen points of the four coin packs in the shop, all on the row at y 200.
	/// </summary>
	const string kPack1 = "click 240 200", kPack2 = "click 380 200", kPack3 = "click 510 200", kPack4 = "click 650 200";
	/// <summary>
	/// Screen points of the shop's invisibility buy button, its slow-motion buy button and its back
	/// button.
	/// </summary>
	const string kBuyInvisibility = "click 600 440", kBuySlowMotion = "click 700 620", kShopBack = "click 80 710";

	/// <summary>
	/// Moving the pointer to 0,0 only steps one frame, so the screen shows the menu as first drawn.
	/// That means every button, a zero balance, the full-screen ad hidden and the bottom banner
	/// requested.
	/// </summary>
	[Fact]
	public void MenuShowsItsButtonsAndBalanceAndAsksForTheBanner()
	{
		Game.Start();
		string screen = Game.Run("move 0 0");
		foreach (string button in new[] { "MainMenuBackGround", "Play", "Help", "HighScore", "Achievement", "shop", "coin", "RemoveAdd", "TuitorialOff", "SoundOn" })
			Assert.Contains("texture " + button + "(Clone) ", screen);
		Assert.Contains("text guitext(Clone) \"0\"", screen);
		Assert.Contains("platform Hide_FullScreen_Ads \"\" true", screen);
		Assert.Contains("platform Show_Banner_Bottom_Ads \"\" true", screen);
	}

	/// <summary>
	/// Clicking Play first shows the loading texture across the whole 1024 by 768 screen while
	/// MainMenuScene is still the loaded scene. Only the next frame reports the Runner scene.
	/// </summary>
	[Fact]
	public void PlayShowsTheLoadingScreenAndLoadsTheRun()
	{
		Game.Start();
		string screen = Game.Run("click 560 530");
		Assert.Contains("scene MainMenuScene", screen);
		Assert.Contains("texture Loading(Clone) 0 0 1024 768", screen);
		Assert.Contains("scene Runner", Game.Run("move 0 0"));
	}

	/// <summary>
	/// The help page replaces the menu buttons. Both its back button (drawn at 912,654 and hit here
	/// at 950,700) and Escape bring the menu back. Neither sets Engine.quit, unlike Escape on the
	/// menu itself.
	/// </summary>
	[Fact]
	public void HelpShowsItsPageAndBackReturnsByClickOrEscape()
	{
		Game.Start();
		string help = Game.Run("click 500 400");
		Assert.Contains("texture HelpPage(Clone) 0 0 1024 768", help);
		Assert.Contains("texture BackButton(Clone) 912 654 84 84", help);
		Assert.DoesNotContain("Play(Clone)", help);
		string back = Game.Run("click 950 700");
		Assert.DoesNotContain("HelpPage", back);
		Assert.Contains("texture Play(Clone)", back);
		// The balance text has to be redrawn on return, not only the buttons.
		Assert.Contains("text guitext(Clone) \"0\"", back);
		Game.Run("click 500 400");
		Assert.Contains("texture Play(Clone)", Game.Run("press escape"));
		Assert.False(Engine.quit);
	}

	/// <summary>
	/// The same point toggles the sound. The first click sets AudioListener.volume to 0 and shows
	/// SoundOff, and the second sets it back to 1 and shows SoundOn. Only one of the two textures
	/// is ever on screen.
	/// </summary>
	[Fact]
	public void SoundButtonSwitchesTheVolumeOffAndOn()
	{
		Game.Start();
		string off = Game.Run("click 80 680");
		Assert.Equal(0, AudioListener.volume);
		Assert.Contains("texture SoundOff(Clone) 12 609 139 139", off);
		Assert.DoesNotContain("SoundOn", off);
		string on = Game.Run("click 80 680");
		Assert.Equal(1, AudioListener.volume);
		Assert.Contains("texture SoundOn(Clone)", on);
		Assert.DoesNotContain("SoundOff", on);
	}

	/// <summary>
	/// The tutorial setting is stored under TUITORIALON as 1 or 0. The button at 837,334 shows
	/// TuitorialOn while the stored value is 1.
	/// </summary>
	[Fact]
	public void TutorialButtonSwapsAndStoresTheSetting()
	{
		Game.Start();
		Assert.Contains("texture TuitorialOn(Clone) 837 334 180 60", Game.Run("click 900 360"));
		Assert.Equal(1, PlayerPrefs.GetInt("TUITORIALON"));
		Assert.Contains("texture TuitorialOff(Clone)", Game.Run("click 900 360"));
		Assert.Equal(0, PlayerPrefs.GetInt("TUITORIALON"));
	}

	/// <summary>
	/// Both buttons only hand off to the device: Show_Score with no argument, and Show_Achievement
	/// with the argument Test_Displayed.
	/// </summary>
	[Fact]
	public void HighScoresAndAchievementsAskTheDevice()
	{
		Game.Start();
		Assert.Contains("platform Show_Score \"\" true", Game.Run("click 400 150"));
		Assert.Contains("platform Show_Achievement \"Test_Displayed\" true", Game.Run("click 920 520"));
	}

	/// <summary>
	/// Without AnswerPurchasesPaid, the device answers false. The button then stays on screen and
	/// RemoveAdd stays 0 in PlayerPrefs.
	/// </summary>
	[Fact]
	public void RemoveAdsUnpaidChangesNothing()
	{
		Game.Start();
		string screen = Game.Run("click 100 500");
		Assert.Contains("platform InAppNonConsumable \"1\" false", screen);
		Assert.Contains("texture RemoveAdd(Clone)", screen);
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAdd"));
	}

	/// <summary>
	/// A paid non-consumable removes the button, credits 1500 coins and stores RemoveAdd as 1.
	/// Loading level 0 again shows that the removal outlasts a fresh load of the menu scene.
	/// </summary>
	[Fact]
	public void RemoveAdsPaidRemovesTheButtonForGoodAndAddsCoins()
	{
		Game.Start();
		Platform.Device.AnswerPurchasesPaid();
		string screen = Game.Run("click 100 500");
		Assert.Contains("platform InAppNonConsumable \"1\" true", screen);
		Assert.DoesNotContain("RemoveAdd", screen);
		Assert.Contains("text guitext(Clone) \"1500\"", screen);
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAdd"));
		Application.LoadLevel(0);
		Assert.DoesNotContain("RemoveAdd", Game.Run("move 0 0"));
	}

	/// <summary>
	/// Clicking shop and stepping a frame brings up the full-screen bg and takes down the menu.
	/// Unpaid answers to all four packs leave CoinPurchaged at 0. Paid packs add 1500, then 6500 to
	/// reach 8000, then 25000 to reach 33000, then 52000 to reach 85000.
	/// </summary>
	[Fact]
	public void CoinPacksAddCoinsOnlyWhenPaid()
	{
		Game.Start();
		string shop = Game.Run("click 450 280", "move 0 0");
		Assert.Contains("texture bg(Clone) 0 0 1024 768", shop);
		Assert.DoesNotContain("Play(Clone)", shop);
		string unpaid = Game.Run(kPack1, kPack2, kPack3, kPack4);
		for (int pack = 1; pack <= 4; pack++)
			Assert.Contains("platform InAppConsumable \"" + pack + "\" false", unpaid);
		Assert.Equal(0, PlayerPrefs.GetInt("CoinPurchaged"));
		Platform.Device.AnswerPurchasesPaid();
		Assert.Contains("text guitext(Clone) \"1500\"", Game.Run(kPack1));
		Assert.Contains("text guitext(Clone) \"8000\"", Game.Run(kPack2));
		Assert.Contains("text guitext(Clone) \"33000\"", Game.Run(kPack3));
		Assert.Contains("text guitext(Clone) \"85000\"", Game.Run(kPack4));
		Assert.Equal(85000, PlayerPrefs.GetInt("CoinPurchaged"));
	}

	/// <summary>
	/// After BuyCoins(kPack2), six invisibility clicks and one slow-motion click leave 3500. Only
	/// five invisibility uses are sold, at 500 each, plus one slow motion at 500, so 3000 is spent
	/// from 6500. The fifth invisibility slot is filled at x 702 and the first slow-motion slot at
	/// 572,655.
	/// </summary>
	[Fact]
	public void PowerUpsCost500CoinsEachUpToFive()
	{
		Game.Start();
		Game.BuyCoins(kPack2);
		string screen = Game.Run(kBuyInvisibility, kBuyInvisibility, kBuyInvisibility, kBuyInvisibility, kBuyInvisibility, kBuyInvisibility, kBuySlowMotion);
		Assert.Equal(5, PlayerPrefs.GetInt("lifeleft"));
		Assert.Equal(1, PlayerPrefs.GetInt("SlowMotionlifeleft"));
		Assert.Equal(3500, PlayerPrefs.GetInt("CoinPurchaged"));
		Assert.Contains("texture powerupfilled(Clone) 702 470 55 23", screen);
		Assert.Contains("texture powerupfilled(Clone) 572 655 55 23", screen);
		Assert.Contains("text guitext(Clone) \"3500\"", screen);
	}

	/// <summary>
	/// BuyCoins with no pack leaves too few coins for a 500 purchase, so both buys are refused. No
	/// slot is filled and neither count rises from 0.
	/// </summary>
	[Fact]
	public void PowerUpsAreRefusedBelow500Coins()
	{
		Game.Start();
		Game.BuyCoins();
		string screen = Game.Run(kBuyInvisibility, kBuySlowMotion);
		Assert.DoesNotContain("powerupfilled", screen);
		Assert.Equal(0, PlayerPrefs.GetInt("lifeleft"));
		Assert.Equal(0, PlayerPrefs.GetInt("SlowMotionlifeleft"));
	}

	/// <summary>
	/// With 1500 coins, one use of each power-up leaves 500, which the menu shows after Back.
	/// Reopening the shop shows the owned slots again: the first invisibility slot at 472,470 and
	/// the first slow-motion slot at 572,655. Escape from the shop returns to the menu rather than
	/// quitting.
	/// </summary>
	[Fact]
	public void ShopShowsOwnedSlotsAndBackReturnsByClickOrEscapeWithTheBalance()
	{
		Game.Start();
		Game.BuyCoins(kPack1);
		Game.Run(kBuyInvisibility, kBuySlowMotion);
		string menu = Game.Run(kShopBack);
		Assert.Contains("texture Play(Clone)", menu);
		Assert.Contains("text guitext(Clone) \"500\"", menu);
		Assert.DoesNotContain("powerupfilled", menu);
		string shop = Game.Run("click 450 280", "move 0 0");
		Assert.Contains("texture powerupfilled(Clone) 472 470 55 23", shop);
		Assert.Contains("texture powerupfilled(Clone) 572 655 55 23", shop);
		string back = Game.Run("press escape");
		Assert.Contains("texture Play(Clone)", back);
		Assert.DoesNotContain("powerupfilled", back);
		Assert.False(Engine.quit);
	}

	/// <summary>
	/// Escape on the menu sets Engine.quit, and the screen carries no ApplicationQuit line.
	/// </summary>
	[Fact]
	public void EscapeOnTheMenuQuits()
	{
		Game.Start();
		string screen = Game.Run("press escape");
		Assert.True(Engine.quit);
		Assert.DoesNotContain("ApplicationQuit", screen);
	}
}
