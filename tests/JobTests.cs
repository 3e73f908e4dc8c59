using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, through the scene as a player drives it.
/// </summary>
public class JobTests : SceneTest
{
	[Fact]
	public void LaunchRestoresProgressAndBuildsTheLevel()
	{
		// A fresh launch is level 1: five circles of 7 each make the slider's 35.
		Assert.Equal("LVL 1, slider 0/35", Screen("level"));
		Relaunch(("LEVEL", 3), ("COINS", 500), ("GOLDENCOINS", 2), ("BALLLEVEL", 2), ("BALLDAMAGE", 1), ("TENNISLEVEL", 1), ("TENNISDAMAGE", 32));
		// Level 3 is five circles of 15, so the slider ends at 5 × 15 = 75.
		Assert.Equal("LVL 3, slider 0/75", Screen("level"));
		Assert.Equal("500", Screen("coins"));
		Assert.Equal("2", Screen("golden coins"));
		Assert.Equal(5, Circles.childCount);
		Assert.All(Enumerable.Range(0, 5), i => Assert.StartsWith("15 ", Screen("circle " + i)));
		Assert.Equal("Ball 1, Tennis 1", Screen("balls"));
		// The saved BALLDAMAGE of 1 is shown as it was saved, not worked out again from level 2.
		Assert.StartsWith("LVL 2, damage 1, price 11,", Screen("Ball"));
		Assert.Equal("BALLS_CG", Screen("panel"));
		Assert.Contains("ads: banner shown", Printed());
	}

	[Fact]
	public void TappingACircleWearsItDownAndPays()
	{
		Player.Tap(0);
		Engine.Run(1);
		// A tap takes the circle from 7 to 6, pays one coin and moves the slider by the same one.
		Assert.Equal("6 (255,109,0)", Screen("circle 0"));
		Assert.Equal("1", Screen("collectable coins"));
		Assert.Equal("LVL 1, slider 1/35", Screen("level"));
		Assert.Equal(new[] { "sound: TapSound", "particles: TapCirclePrefab play" }, Printed());
	}

	[Fact]
	public void ABallHitPaysHalfItsDamageRoundedUp()
	{
		Relaunch(("LEVEL", 5), ("TENNISLEVEL", 1), ("TENNISDAMAGE", 33));
		Player.Hit(0, 0);
		Frame();
		Assert.StartsWith("1 ", Screen("circle 0"));
		// A hit of 33 damage pays 17, which is 16.5 rounded up.
		Assert.Equal("17", Screen("collectable coins"));
	}

	[Fact]
	public void AWornOutCircleExplodesAndGoesHalfASecondLater()
	{
		// A level-1 circle starts at 7, so seven taps wear it out.
		for (int i = 0; i < 7; i++)
		{
			Player.Tap(0);
		}
		string[] printed = Printed();
		Assert.Contains("sound: TapCircleExplodedSound", printed);
		Assert.Equal("particles: Explosion play", printed.Last());
		Assert.Equal("exploded", Screen("circle 0"));
		Assert.Equal("", Circles.GetChild(0).GetChild(0).GetComponent<TextMesh>().text);
		// An exploded circle no longer answers taps, so nothing is printed.
		Player.Tap(0);
		Assert.Empty(Printed());
		// The circle is still there at 0.4 s and gone by 0.6 s.
		Engine.Run(0.4f);
		Assert.Equal(5, Circles.childCount);
		Engine.Run(0.2f);
		Assert.Equal(4, Circles.childCount);
	}

	[Fact]
	public void AnEmptyContainerMovesToTheNextLevel()
	{
		TapOutEveryCircle();
		// Level 2 is five circles of 10, so the slider ends at 50, and the new level is saved to
		// LEVEL.
		Engine.Run(1.1f);
		Assert.Equal("LVL 2, slider 0/50", Screen("level"));
		Assert.Equal(2, PlayerPrefs.GetInt("LEVEL"));
		Assert.Equal(5, Circles.childCount);
		Assert.All(Enumerable.Range(0, 5), i => Assert.StartsWith("10 ", Screen("circle " + i)));
	}

	[Fact]
	public void CollectingMovesTheCoinsToTheBalance()
	{
		Player.Tap(0);
		Player.Tap(1);
		Player.Tap(2);
		// Clears the tap output so that only the collect sound is left to check.
		Printed();
		Player.Click("CollectButton");
		Frame();
		Assert.Equal("3", Screen("coins"));
		Assert.Equal("0", Screen("collectable coins"));
		Assert.Equal(3, PlayerPrefs.GetInt("COINS"));
		Assert.Equal(new[] { "sound: CollectCoinsSound" }, Printed());

		// COINS 3 is still saved from the collect above. At level 200 one tap reaches the balance
		// within a frame with no click on CollectButton: 3 + 600000000.
		Relaunch(("LEVEL", 200), ("TAPLEVEL", 2), ("TAPDAMAGE", 600000000));
		Player.Tap(0);
		Frame();
		Assert.Equal(600000003, Game_Controller.COINS);
		Assert.Equal("0", Screen("collectable coins"));
	}

	[Fact]
	public void EachBillionCoinsTurnsIntoAGoldenCoin()
	{
		// 999999000 + 1000 collected makes exactly one billion, which becomes one golden coin and
		// a zero balance.
		Relaunch(("COINS", 999999000), ("LEVEL", 14), ("TAPLEVEL", 1), ("TAPDAMAGE", 1000));
		Player.Tap(0);
		Player.Click("CollectButton");
		Frame();
		Assert.Equal("1", Screen("golden coins"));
		Assert.Equal("0", Screen("coins"));
		// The upgrade breaks the golden coin back into a billion and takes the price out:
		// 1000000000 − 999999700 leaves 300 spent, and the new balance is saved.
		Player.Click("TennisUpgradeButton");
		Frame();
		Assert.Equal(0, Game_Controller.GOLDENCOINS);
		Assert.Equal(999999700, Game_Controller.COINS);
		Assert.Equal(999999700, PlayerPrefs.GetInt("COINS"));
		Assert.Equal("Tennis 1", Screen("balls"));

		// Banked past two billion, each billion turns golden.
		Relaunch(("COINS", 900000000), ("GOLDENCOINS", 0), ("LEVEL", 200), ("TAPLEVEL", 1), ("TAPDAMAGE", 1200000000));
		// 900000000 + 1200000000 = 2100000000 gives 2 golden coins and 100000000 left over.
		Player.Tap(0);
		Frame();
		Assert.Equal((2, 100000000), (Game_Controller.GOLDENCOINS, Game_Controller.COINS));
	}

	[Fact]
	public void EachItemIsBoughtAndUpgradedOnlyWhenAffordable()
	{
		foreach (string name in MainScene.Items)
		{
			// Each name in MainScene.Items is a static Item field on Upgrades_Manager, read here
			// by reflection.
			var item = (Item)typeof(Upgrades_Manager).GetField(name).GetValue(null);
			int level = item.currentLevel, price = item.currentPrice;
			// At half the price the click must leave both the level and the balance as they were.
			Game_Controller.COINS = price / 2;
			Player.Click(name + "UpgradeButton");
			Assert.Equal(level, item.currentLevel);
			Assert.Equal(price / 2, Game_Controller.COINS);

			for (int purchase = 1; purchase <= 2; purchase++)
			{
				// Exactly the current price each time, so each purchase should bring the balance
				// down to about zero.
				Game_Controller.COINS = item.currentPrice;
				Player.Click(name + "UpgradeButton");
				Assert.Equal(level + purchase, item.currentLevel);
				// Prices are compared and spent as floats, so one past 2^24 can leave a few coins.
				Assert.InRange(Game_Controller.COINS, 0, 64);
				// Each purchase saves the level and damage under the upper-case name followed by
				// LEVEL and DAMAGE.
				Assert.Equal(item.currentLevel, PlayerPrefs.GetInt(name.ToUpper() + "LEVEL"));
				Assert.Equal(item.currentDamage, PlayerPrefs.GetInt(name.ToUpper() + "DAMAGE"));
				Assert.StartsWith("LVL " + item.currentLevel + ", damage ", Screen(name));
			}
			// Every item except Tap puts exactly one ball into the container, tagged with its
			// name.
			if (name != "Tap") Assert.Single(Enumerable.Range(0, Balls.childCount), i => Balls.GetChild(i).tag == name);
		}
		Assert.Equal("LVL 3, damage 1, price 12, button (75,75,75)", Screen("Tap"));
		Assert.Equal("LVL 2, damage 18.33m, price 767.15m, button (75,75,75)", Screen("Volcano"));

		// With Volcano saved at level 5, the click changes nothing, even with five golden coins in
		// hand.
		Relaunch(("VOLCANOLEVEL", 5), ("VOLCANODAMAGE", 1));
		Game_Controller.GOLDENCOINS = 5;
		Player.Click("VolcanoUpgradeButton");
		Assert.Equal(5, Upgrades_Manager.Volcano.currentLevel);
		Assert.Equal(5, Game_Controller.GOLDENCOINS);
	}

	[Fact]
	public void UpgradeButtonsShowWhatCanBeBought()
	{
		// Runs three seconds so the buttons refresh. With no coins, Tap shows its (75,75,75)
		// state.
		Engine.Run(3);
		Assert.EndsWith("button (75,75,75)", Screen("Tap"));
		// 11 coins pays the level-1 Tap price of 11 but not Tennis, and Volcano at level 5 hides
		// both its button and its second child.
		Relaunch(("COINS", 11), ("VOLCANOLEVEL", 5), ("VOLCANODAMAGE", 1));
		Engine.Run(3);
		Assert.EndsWith("button (0,255,0)", Screen("Tap"));
		Assert.EndsWith("button (75,75,75)", Screen("Tennis"));
		Assert.EndsWith("button hidden", Screen("Volcano"));
		Assert.False(GameObject.Find("VolcanoUpgradeButton").transform.GetChild(1).gameObject.activeSelf);
		Player.Click("TapUpgradeButton");
		// After buying Tap the balance is 0, so its button goes back to (75,75,75).
		Assert.EndsWith("button (75,75,75)", Screen("Tap"));
	}

	[Fact]
	public void ATabShowsItsPanelAlone()
	{
		Player.Click("BoostersButton");
		Assert.Equal("BOOSTERS_CG", Screen("panel"));
		// Only the chosen tab gets (75,75,75). The others get (52,52,52), and the hidden panel's
		// alpha drops to 0.
		Assert.Equal("BallsButton (52,52,52), BoostersButton (75,75,75), SettingsButton (52,52,52)", Screen("tabs"));
		Assert.Equal(0, GameObject.Find("BALLS_CG").GetComponent<CanvasGroup>().alpha);
		Assert.Equal(new[] { "sound: SwitchTabSound" }, Printed());
		Player.Click("SettingsButton");
		Assert.Equal("BallsButton (52,52,52), BoostersButton (52,52,52), SettingsButton (75,75,75)", Screen("tabs"));
		Assert.False(GameObject.Find("BOOSTERS_CG").GetComponent<CanvasGroup>().interactable);
		Player.Click("BallsButton");
		Assert.Equal("BALLS_CG", Screen("panel"));
	}

	[Fact]
	public void TenTapMultipliesTheTapFor20Seconds()
	{
		Relaunch(("LEVEL", 3));
		// The reward needs a frame to take effect before the taps.
		Player.Click("TenTapButton");
		Frame();
		Player.Tap(0);
		Frame();
		// A tap worth 10 takes the level-3 circle from 15 to 5 and pays 10.
		Assert.StartsWith("5 ", Screen("circle 0"));
		Assert.Equal("10", Screen("collectable coins"));
		Player.Tap(0);
		Frame();
		// The second tap pays only the 5 the circle had left: 10 + 5 = 15.
		Assert.Equal("15", Screen("collectable coins"));
		Engine.Run(20);
		Player.Tap(1);
		// After 20 seconds a tap is worth 1 again: 15 becomes 14.
		Assert.StartsWith("14 ", Screen("circle 1"));

		// A second video requests the next one as the first did, once on the reward and once on closing.
		Player.Click("TenTapButton");
		Printed();
		Frame();
		Assert.Equal(2, Printed().Count(p => p.EndsWith(" loaded")));
	}

	[Fact]
	public void DoubleBallsCopiesEachBallFor60Seconds()
	{
		// One saved Ball level gives one ball. The copy takes two frames to appear and moves at
		// speed 8.
		Relaunch(("BALLLEVEL", 1), ("BALLDAMAGE", 1));
		Player.Click("DoubleBallsButton");
		Frame();
		Frame();
		Assert.Equal("Ball 2", Screen("balls"));
		Assert.Equal(8, Balls.GetChild(1).GetComponent<Rigidbody2D>().velocity.magnitude, 3);
		// Still two balls at 59.8 s, one again by 60 s.
		Engine.Run(59.8f);
		Assert.Equal("Ball 2", Screen("balls"));
		Engine.Run(0.2f);
		Assert.Equal("Ball 1", Screen("balls"));
	}

	[Fact]
	public void DoubleRevenueDoublesWhatTapsAndBallsPayFor4Hours()
	{
		Relaunch(("LEVEL", 5), ("TENNISLEVEL", 1), ("TENNISDAMAGE", 33));
		Player.Click("DoubleRevenueButton");
		Frame();
		Player.Tap(0);
		Player.Hit(0, 1);
		// The doubled tap pays 2, and the doubled hit pays the whole 33 damage rather than twice
		// the rounded 17.
		Assert.Equal(2 + 33, Game_Controller.COLLECTABLE_COINS);
		// 14399.9 s is just under four hours, so the tap still pays 2.
		Engine.Run(14399.9f);
		Player.Tap(2);
		Assert.Equal(35 + 2, Game_Controller.COLLECTABLE_COINS);
		Engine.Run(0.2f);
		Player.Tap(2);
		Player.Hit(0, 3);
		// After four hours the tap pays 1 and the hit pays 17 again.
		Assert.Equal(37 + 1 + 17, Game_Controller.COLLECTABLE_COINS);
	}

	[Fact]
	public void ABoosterClickedWhileNoVideoIsLoadedShowsOneHalfASecondLater()
	{
		Player.Click("TenTapButton");
		// The first click uses the video loaded at launch. The second finds none loaded, so its
		// video comes only between 0.4 and 0.6 s later.
		Player.Click("TenTapButton");
		Assert.Single(Printed(), "ads: rewarded video shown");
		Engine.Run(0.4f);
		Assert.DoesNotContain("ads: rewarded video shown", Printed());
		Engine.Run(0.2f);
		Assert.Contains("ads: rewarded video shown", Printed());
		Assert.True(Boosters_Manager.tenTapActive);

		// Offline, a click retries a few times and stops, and a video loaded later waits for the next click.
		RewardBasedVideoAd.offline = true;
		Player.Click("TenTapButton");
		Frame();
		Player.Click("TenTapButton");
		Printed();
		// Over ten seconds offline, the retries print exactly one failed-load line.
		Engine.Run(10);
		Assert.Single(Printed(), p => p.EndsWith(" failed to load"));
		RewardBasedVideoAd.offline = false;
		// Back online, ten seconds pass with nothing shown until the next click.
		Engine.Run(10);
		Assert.Empty(Printed());
		Player.Click("TenTapButton");
		Engine.Run(2);
		Assert.Contains("ads: rewarded video shown", Printed());
	}

	[Fact]
	public void TheBannerShowsAndTheInterstitialComesOnALaterTick()
	{
		Manager<AdManager>().HideBanner();
		Manager<AdManager>().ShowBanner();
		Assert.Equal(new[] { "ads: banner hidden", "ads: banner shown" }, Printed());
		// The interstitial loads at 60 seconds and shows 180 seconds after that.
		Engine.Run(59.9f);
		Assert.DoesNotContain(Printed(), p => p.Contains("interstitial"));
		Engine.Run(0.2f);
		Assert.Equal(new[] { "ads: interstitial interstitial-unit loaded" }, Printed());
		Engine.Run(180);
		Assert.Equal(new[] { "ads: interstitial shown" }, Printed());
	}

	[Fact]
	public void SoundSwitchesOffAndOn()
	{
		Player.Click("SettingsButton");
		Player.Click("SoundButton");
		// With sound off, neither a tap nor a tab switch prints a sound line. Switching it on
		// brings them back.
		Assert.Equal("SoundOFFSprite", Screen("sound"));
		Printed();
		Player.Tap(0);
		Player.Click("BallsButton");
		Assert.DoesNotContain(Printed(), p => p.StartsWith("sound:"));
		Player.Click("SoundButton");
		Player.Tap(0);
		Assert.Contains("sound: TapSound", Printed());
	}

	[Fact]
	public void ResetProgressAsksFirstThenClearsAllAndReloads()
	{
		Player.Click("SettingsButton");
		Player.Click("ResetButton");
		Assert.Equal("shown", Screen("really reset"));
		Player.Click("CancelResetButton");
		Assert.Equal("hidden", Screen("really reset"));

		Relaunch(("LEVEL", 4), ("COINS", 300), ("GOLDENCOINS", 1), ("TAPLEVEL", 5), ("TAPDAMAGE", 1));
		Player.Tap(0);
		// Confirming zeroes the saved values at once. The reload comes within 1.1 s, back to level
		// 1 with empty balances.
		Player.Click("ConfirmResetButton");
		Assert.Equal(0, PlayerPrefs.GetInt("LEVEL"));
		Assert.Equal(0, PlayerPrefs.GetInt("TAPLEVEL"));
		Engine.Run(1.1f);
		Assert.Equal("LVL 1, slider 0/35", Screen("level"));
		Assert.Equal("0", Screen("coins"));
		Assert.Equal("0", Screen("golden coins"));
		Assert.Equal("0", Screen("collectable coins"));
		Assert.StartsWith("LVL 1, damage 1, price 11", Screen("Tap"));
		// Nothing is saved again after the reset, so a new launch still shows zero coins.
		Relaunch();
		Assert.Equal("0", Screen("coins"));
	}

	[Fact]
	public void RateOpensTheStoreAndItsButtonPopsUpAfter30Seconds()
	{
		Player.Click("RateButton");
		Assert.Equal(new[] { "open URL: https://play.google.com/store/apps/details?id=com.example.idletapper" }, Printed());
		// The rate button is still hidden at 29.9 s, shown at 30.9 s with scale 0.98, and hidden
		// again by 51.9 s.
		Engine.Run(29.9f);
		Assert.Equal("hidden", Screen("rate button"));
		Engine.Run(1);
		Assert.Equal("shown, scale 0.98", Screen("rate button"));
		Engine.Run(21);
		Assert.Equal("hidden", Screen("rate button"));
	}

	[Fact]
	public void SharingShowsTheBallsPanelTakesAScreenshotAndOffersItForAWhile()
	{
		// Sharing from the Boosters tab switches back to BALLS_CG before the screenshot.
		Player.Click("BoostersButton");
		Printed();
		Player.Click("ShareButton");
		Assert.Equal("BALLS_CG", Screen("panel"));
		Assert.Equal(new[] { "share: screenshot taken" }, Printed());
		Engine.Run(1.02f);
		Assert.Equal("isIcon", Screen("share button"));
		Engine.Run(5);
		Assert.Equal("isClosed", Screen("share button"));
	}

	[Fact]
	public void BallsRelaunchWhenTheLevelChangesAndTheDecorationTurns()
	{
		Relaunch(("BALLLEVEL", 1), ("BALLDAMAGE", 1));
		Rigidbody2D ball = Balls.GetChild(0).GetComponent<Rigidbody2D>();
		ball.velocity = new Vector2(100, 0);
		Frame();
		// A ball at 100 keeps its speed through a frame.
		Assert.Equal(100, ball.velocity.magnitude);
		TapOutEveryCircle();
		Engine.Run(1.1f);
		// The level change sends the ball off again at 8, and after that a ball slowed to 1 is
		// brought back to 8 within a frame.
		Assert.Equal(8, ball.velocity.magnitude, 3);
		ball.velocity = new Vector2(1, 0);
		Frame();
		Assert.Equal(8, ball.velocity.magnitude, 3);

		float angle = GameObject.Find("Decoration").transform.eulerAngles.z;
		Engine.Run(1);
		// The decoration turns 50 degrees a second.
		Assert.Equal(angle + 50, GameObject.Find("Decoration").transform.eulerAngles.z, 3);
	}
}
