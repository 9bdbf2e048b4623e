/*
 * Plays the achievements, missions, coin shop, bike shop, scene button and mouse look scripts as
 * command scripts, then checks what show and prefs print. A test seeds prefs, adds a controller
 * with an object line, and runs frames with wait, key or click. Objects the controller refers to
 * but the script never declares are still printed, because Wire makes them as roots named after
 * the fields. Assertions on Play.More output depend on the objects and prefs left by the
 * Play.Scene call before it.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class AchievementsTests
{
	/// <summary>
	/// The inactive lines can name undeclared objects because the first of them wires the
	/// controller first, creating each referenced object under its field's name. Find then matches
	/// that name as a root path.
	/// </summary>
	const string Menu = "object Achievements AchievementsMenuController\ninactive ShieldCollector1\ninactive ShieldCollector2\ninactive ShieldCollector5\n";

	[Fact]
	public void CountersShowTheirGoalClaimButtonAndNextGoal ()
	{
		var shown = Play.Scene ("pref TotalShieldsUsedInGame 9\npref ScoreBoosterUsed 10\npref MegaHeadStartUsed 20\n" + Menu
			+ "inactive ScoreBoosterCollector1\ninactive MegaHeadStartCollector2\nwait 0\nclick ScoreBoosterPearlCollector1OnClick\nshow\nprefs");

		// 9 shields used is below the first goal of 10, so that goal's claim button stays hidden.
		Assert.Contains ("ShieldNumbers active text=\"Use 10 Shields\"", shown);
		Assert.Contains ("ShieldCollector1 inactive", shown);
		Assert.Contains ("MegaHeadStartCollector2 active", shown);
		Assert.Contains ("ScoreBoosterCollector1 inactive", shown);
		Assert.Contains ("ScoreBoosterNumbers active text=\"Use 20 ScoreBooster\"", shown);
		Assert.Contains ("ScoreBoosterNumberOfPearls active text=\"2\"", shown);
		Assert.Contains ("TotalPearls=1", shown);
	}

	/// <summary>
	/// The rows sit at goal edges. 19 and 49, with the tier below claimed, expect the next goal. 20
	/// and 50 expect the tier 2 and tier 5 claim buttons. 50 with tier 5 claimed expects every
	/// achievement unlocked.
	/// </summary>
	[Theory]
	[InlineData ("pref TotalShieldsUsedInGame 19\npref ShieldPearlCollector1 1\n", "ShieldNumbers active text=\"Use 20 Shields\"", "ShieldCollector1 inactive")]
	[InlineData ("pref TotalShieldsUsedInGame 20\n", "ShieldCollector2 active", "ShieldPearlCostObject inactive")]
	[InlineData ("pref TotalShieldsUsedInGame 49\npref ShieldPearlCollector2 1\n", "ShieldNumbers active text=\"Use 50 Shields\"", "ShieldNumberOfPearls active text=\"5\"")]
	[InlineData ("pref TotalShieldsUsedInGame 50\n", "ShieldCollector5 active", "ShieldPearlCostObject inactive")]
	[InlineData ("pref TotalShieldsUsedInGame 50\npref ShieldPearlCollector5 1\n", "ShieldNumbers active text=\"Unlocked All Achievements\"", "ShieldCollector5 inactive")]
	public void TierEdges (string prefs, string expected, string alsoExpected)
	{
		var shown = Play.Scene (prefs + Menu + "wait 0\nshow");

		Assert.Contains (expected, shown);
		Assert.Contains (alsoExpected, shown);
	}

	[Fact]
	public void YAddsOneToEveryCounterMissionsIncludedAndRResetsThem ()
	{
		// Y is held for the frame the key command runs. MissionNumber 9 becomes 10, 25 shields
		// become 26, and ScoringInOneRunUsed appears at 1, while CompletedMissionsUsed is never
		// written.
		var counted = Play.Scene ("pref TotalShieldsUsedInGame 25\npref ShieldPearlCollector2 1\npref TotalPearls 7\npref MissionNumber 9\n" + Menu
			+ "inactive CompletedMissionsCollector1\nkey Y\nshow\nprefs");

		Assert.Contains ("MissionNumber=10", counted);
		Assert.Contains ("CompletedMissionsCollector1 active", counted);
		Assert.Contains ("TotalShieldsUsedInGame=26", counted);
		Assert.Contains ("ScoringInOneRunUsed=1", counted);
		Assert.DoesNotContain ("CompletedMissionsUsed", counted);

		// R is expected to zero the counters and claim flags and set MissionNumber back to 1,
		// while TotalPearls keeps its 7.
		var reset = Play.More ("key R\nshow\nprefs");

		Assert.Contains ("ShieldNumbers active text=\"Use 10 Shields\"", reset);
		Assert.Contains ("TotalShieldsUsedInGame=0", reset);
		Assert.Contains ("ShieldPearlCollector2=0", reset);
		Assert.Contains ("MissionNumber=1", reset);
		Assert.Contains ("TotalPearls=7", reset);
	}

	[Fact]
	public void BackShowsTheLoadingTextThenLoadsTheMainMenuAfterASecond ()
	{
		// The click is followed by one frame. The next 0.9 s of frames must not load yet, and 0.2
		// s more must, which brackets a one second delay.
		var loading = Play.Scene (Menu + "inactive loadingtext\nwait 0\nclick onpressback\nwait 0.9\nshow");

		Assert.Contains ("achmenu inactive", loading);
		Assert.Contains ("loadingtext active", loading);
		Assert.DoesNotContain ("LoadLevel", loading);
		Assert.Contains ("LoadLevel \"MainMenu\"", Play.More ("wait 0.2"));
		// BackButtonOnClick loads at once: a fresh script with only the click's frame already
		// prints the request.
		Assert.Contains ("LoadLevel \"MainMenu\"", Play.Scene (Menu + "click BackButtonOnClick"));
	}
}

public class MissionsTests
{
	const string Menu = "object Missions MissionsMenuControllerScript\ninactive TaskTick1\ninactive TaskTick2\ninactive TaskTick3\n";

	[Fact]
	public void PurchaseTotalsSetTaskFlagsThatTheCurrentMissionTicks ()
	{
		// wait 0.1 runs at least four frames of 1/32 s. One gift box bought sets mission 4's third
		// task, which the current mission 4 shows ticked.
		var shown = Play.Scene ("pref TotalPurchasedGiftBoxes 1\npref MissionNumber 4\n" + Menu + "wait 0.1\nshow\nprefs");

		Assert.Contains ("MissionNumberText active text=\"Mission 4\"", shown);
		Assert.Contains ("TaskField3 active text=\"Buy a gift box\"", shown);
		Assert.Contains ("TaskTick1 inactive", shown);
		Assert.Contains ("TaskTick3 active", shown);
		Assert.Contains ("Mission4Task3=1", shown);
		Assert.Contains ("MissionNumber=4", shown);
	}

	[Fact]
	public void KeyChordsFinishMissionsOneAndTwo ()
	{
		// Each key line presses both keys for one frame. A with Q, W and E is expected to finish
		// mission 1. S with Z and X should tick a task of mission 2, and S with C should finish
		// it.
		var shown = Play.Scene (Menu + "key A Q\nkey A W\nkey A E\nwait 0\nkey S Z\nkey S X\nshow\nkey S C\nwait 0\nshow\nprefs");
		// "Missions active" starts the controller object's line in each show, so the text from its
		// last occurrence covers the second show and the prefs.
		var last = shown.Substring (shown.LastIndexOf ("Missions active"));

		Assert.Contains ("MissionNumberText active text=\"Mission 2\"", shown);
		Assert.Contains ("TaskTick2 active", shown);
		Assert.Contains ("MissionNumberText active text=\"Mission 3\"", last);
		Assert.Contains ("TaskTick1 inactive", last);
		Assert.Contains ("Mission2Task3=1", last);
		Assert.Contains ("MissionNumber=3", last);
	}

	[Fact]
	public void APurchaseTotalSetsTheFlagOfEveryCountItHasReached ()
	{
		var prefs = Play.Scene ("pref TotalPurchasedGiftBoxes 2\npref TotalPurchasedShields 2\npref TotalPurchasedMegaHeadStarts 2\n" + Menu + "wait 0\nprefs");

		Assert.Contains ("Mission4Task3=1", prefs);
		Assert.Contains ("Mission6Task3=1", prefs);
		Assert.Contains ("Mission9Task3=1", prefs);
		Assert.Contains ("Mission10Task1=1", prefs);
		Assert.Contains ("Mission12Task2=1", prefs);
		Assert.DoesNotContain ("Mission10Task2", prefs);
	}

	[Fact]
	public void TheLastMissionDoneShowsCompletionOnEveryVisit ()
	{
		// With mission 29 fully done, the number stays 29, and a new scene over the same prefs
		// shows completion again.
		var done = Play.Scene ("pref MissionNumber 29\npref Mission29Task1 1\npref Mission29Task2 1\npref Mission29Task3 1\n" + Menu + "wait 0.1\nshow\nprefs");

		Assert.Contains ("MissionNumberText active text=\"Missions Completed\"", done);
		Assert.Contains ("TaskField1 active text=\"All Missions Completed\"", done);
		Assert.Contains ("MissionNumber=29", done);
		Assert.Contains ("MissionNumberText active text=\"Missions Completed\"", Play.More ("scene\n" + Menu + "wait 0\nshow"));
	}
}

public class ShopTests
{
	const string Shop = "object Shop CoinsPurchaseScript\nwait 0.1\n";
	const string Insufficient = "Message active text=\"Insufficient\" color=(1, 0, 0, 1)";

	[Fact]
	public void PearlsBuyCoinsAndDrinksUntilTheyRunShort ()
	{
		// 16 pearls end at 1, so the first two purchases cost 15 together and the third, another
		// coin purchase, is refused.
		var shown = Play.Scene ("pref TotalPearls 16\n" + Shop + "click Buy100000Coins\nclick Buy5RedBulls\nclick Buy100000Coins\nshow\nprefs");

		Assert.Contains (Insufficient, shown);
		Assert.Contains ("TotalCoins=100000", shown);
		Assert.Contains ("TotalRedbulls=5", shown);
		Assert.Contains ("TotalPearls=1", shown);
		Assert.Contains ("Message inactive", Play.More ("wait 1.1\nshow"));
	}

	[Fact]
	public void CoinsBuyAShieldABoosterAndAHeadStartThenTheMessageResets ()
	{
		// 3500 coins end at 500, so the three buys cost 3000 together. The message shows the last
		// award in green.
		var shown = Play.Scene ("pref TotalCoins 3500\n" + Shop + "click Buy1Shield\nclick Buy1ScoreBoster\nclick Buy1MegaStart\nshow\nprefs");

		Assert.Contains ("Message active text=\"1 MegaHeadStart Awarded\" color=(0, 1, 0, 1)", shown);
		Assert.Contains ("TotalShields=1", shown);
		Assert.Contains ("Mission10Task1=1", shown);
		Assert.Contains ("ScoreBoost=1", shown);
		Assert.Contains ("HeadStart=1", shown);
		Assert.Contains ("Mission9Task3=1", shown);
		Assert.Contains ("TotalCoins=500", shown);

		// With 500 left, a fourth shield is refused. 1.1 s later the message is hidden but keeps
		// its red Insufficient text.
		var later = Play.More ("click Buy1Shield\nwait 1.1\nshow\nprefs");

		Assert.Contains ("Message inactive text=\"Insufficient\" color=(1, 0, 0, 1)", later);
		Assert.Contains ("TotalCoins=500", later);
	}

	[Fact]
	public void AGiftBoxRewardLandsInItsCounterAndItsMessage ()
	{
		// 2500 succeeds where the 2499 below fails, so with a coin reward TotalCoins is expected
		// to equal the reward alone.
		var shown = Play.Scene ("pref TotalCoins 2500\n" + Shop + "click Buy1GiftBox\nshow\nprefs");
		var reward = Regex.Match (shown, "Message active text=\"(\\d+) (.+) Awarded\"");
		var counter = new[] { "Coins:TotalCoins", "RedBulls:TotalRedbulls", "Pearls:TotalPearls", "Score boosters:ScoreBoost", "Shields:TotalShields", "Mega head starts:HeadStart" }
			.Single (c => c.StartsWith (reward.Groups [2].Value + ":")).Split (':') [1];

		// The newline keeps a count of 5 from matching 50. Carriage returns are removed first for
		// Windows line ends.
		Assert.Contains (counter + "=" + reward.Groups [1].Value + "\n", shown.Replace ("\r", ""));
		Assert.Contains ("giftframe active", shown);
		Assert.Contains ("TotalPurchasedGiftBoxes=1", shown);
		Assert.Contains ("Mission4Task3=1", shown);

		var later = Play.More ("wait 3.1\nshow");

		Assert.Contains ("Message inactive text=\"Insufficient\" color=(1, 0, 0, 1)", later);
		Assert.Contains ("giftframe inactive", later);
	}

	[Fact]
	public void AGiftBoxWithTooFewCoinsDoesNothing ()
	{
		var shown = Play.Scene ("pref TotalCoins 2499\n" + Shop + "click Buy1GiftBox\nshow\nprefs");

		Assert.Contains ("Message inactive", shown);
		Assert.Contains ("TotalCoins=2499", shown);
		Assert.DoesNotContain ("TotalPurchasedGiftBoxes", shown);
	}
}

public class BikeShopTests
{
	const string Shop = "object Bikes CycleSelectionControllerScript\ninactive Insufficient\nwait 0\n";

	[Fact]
	public void BikesBoughtWithCoinsOrPearlsSwapTheirButtonsAndOneIsUsed ()
	{
		// Worked totals: 700000 coins end at 50000 after the purple bike, 150 pearls end at 10
		// after the green one, and the already owned red bike becomes ActiveCycle 1.
		var shown = Play.Scene ("pref TotalCoins 700000\npref TotalPearls 150\npref RedCycleActive 1\n" + Shop
			+ "click BuyPurpleCycleByCoins\nclick BuyGreenCycleByPearls\nclick RedCycleUseButtonClick\nshow\nprefs");

		Assert.Contains ("UseButtonRedCycle active", shown);
		Assert.Contains ("BuyRedCycleWithCoins inactive", shown);
		Assert.Contains ("UseButtonPurpleCycle active", shown);
		Assert.Contains ("BuyPurpleCycleWithPearls inactive", shown);
		Assert.Contains ("UseButtonGreenCycle active", shown);
		Assert.Contains ("BuyGreenCycleWithCoins inactive", shown);
		Assert.Contains ("UseButtonX6Cycle inactive", shown);
		Assert.Contains ("BuyX6CycleWithCoins active", shown);
		Assert.Contains ("CycleRedObject active", shown);
		Assert.Contains ("CycleDefaultObject inactive", shown);
		Assert.Contains ("Insufficient inactive", shown);
		Assert.Contains ("ActiveCycle=1", shown);
		Assert.Contains ("TotalCoins=50000", shown);
		Assert.Contains ("TotalPearls=10", shown);
	}

	[Fact]
	public void TooLittleShowsTheWarningForASecond ()
	{
		// 7499999 coins are expected to be too few for the X10 bike, so nothing is spent or
		// unlocked.
		var shown = Play.Scene ("pref TotalCoins 7499999\n" + Shop + "click BuyX10CycleByCoins\nshow\nprefs");

		Assert.Contains ("Insufficient active", shown);
		Assert.Contains ("BuyX10CycleWithCoins active", shown);
		Assert.Contains ("TotalCoins=7499999", shown);
		Assert.DoesNotContain ("X10CycleActive", shown);
		Assert.Contains ("Insufficient inactive", Play.More ("wait 1.1\nshow"));
	}
}

public class SceneButtonTests
{
	[Fact]
	public void LoadNextSceneAsksForTheSceneSet ()
	{
		// set fills the public Scene field, then the click's LoadLevel prints the name it was
		// given.
		Assert.Contains ("LoadLevel \"Level1\"", Play.Scene ("object Play Button_LoadScene\nset Scene Level1\nclick LoadNextScene"));
	}
}

public class MouseLookTests
{
	[Fact]
	public void MouseAxesTurnTheCamera ()
	{
		// One frame with Mouse X 2 and Mouse Y 1 gives a yaw of 30 and a pitch of -15. Transform
		// reads the pitch back in the 0..360 range as 345.
		Assert.Contains ("Camera active euler=(345, 30, 0)", Play.Scene ("object Camera MouseLook\naxis Mouse X 2\naxis Mouse Y 1\nwait 0\nshow"));
	}

	/// <summary>
	/// set axes takes the enum member name. The expected 300 is -60 read back in the 0..360 range,
	/// and wait 0.05 runs at least two frames.
	/// </summary>
	[Theory]
	[InlineData ("MouseXAndY", "axis Mouse X 0\naxis Mouse Y 3\nwait 0.05", "euler=(300, 0, 0)")]
	[InlineData ("MouseX", "axis Mouse X 2\naxis Mouse Y 3\nwait 0", "euler=(0, 30, 0)")]
	[InlineData ("MouseY", "axis Mouse X 2\naxis Mouse Y -5\nwait 0", "euler=(60, 0, 0)")]
	public void EachModeTurnsItsAxesAndPitchStopsAtItsLimits (string axes, string input, string expected)
	{
		Assert.Contains ("Camera active " + expected, Play.Scene ("object Camera MouseLook\nset axes " + axes + "\n" + input + "\nshow"));
	}
}
