/*
 * Plays the game through Program.Run text commands and Engine.Step frames, then finds scene
 * objects by name to check their text, visibility and positions, along with the lists of played
 * sounds, ad calls and play-service calls. The constructor resets the shared static state before
 * each test: a fresh PlayerPrefs file, the time scale, the item flags and the recorded call lists.
 * Each test calls Program.Start first, with true for the challenge mode, and then issues commands.
 * TapAt aims the hook before it taps, and WaitForHook blocks until the hook is back at rest.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one global state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes as a player would: typed commands, touches aimed at items.</summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this setup runs before each one and no test
    /// sees the saved data or recorded calls of another.
    /// </summary>
    public GameTests()
    {
        // A new Guid gives each test its own prefs file, so saved level, dollars, rubies and
        // language start empty.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "gold-digging-tests", Guid.NewGuid() + ".txt");
        // Resets the time scale, so a test that ends while paused does not leave the next test
        // running at a changed speed.
        Time.timeScale = 1;
        // Tests set Config item flags such as isItemTimer or isItemStrength directly, so they are
        // reset here before the next test.
        Config.resetItemEffect();
        // These recorders are static and would otherwise collect entries across tests, which would
        // break the exact-count and exact-sequence asserts.
        AudioSource.played.Clear();
        AdsManager.calls.Clear();
        MyGamePlayService.calls.Clear();
    }

    static void Run(params string[] commands)
    {
        // A non-null result from Program.Run fails the test at the command that produced it.
        foreach (string c in commands) Assert.Null(Program.Run(c));
    }

    /// <summary>
    /// Returns null once no object with that name is left in the scene, which the tests use to
    /// check that an item was destroyed.
    /// </summary>
    static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name);
    /// <summary>
    /// Throws if the object is gone, so use Find or Shown to check for absence.
    /// </summary>
    static string Text(string name) => Find(name).GetComponent<Text>().text;
    /// <summary>
    /// Treats a missing object as not shown.
    /// </summary>
    static bool Shown(string name) => Find(name)?.activeInHierarchy == true;
    static Vector3 Hook => Pod.instance.hook.position;

    /// <summary>Waits until the swinging hook points where the item will be when the hook gets there, then taps.</summary>
    static void TapAt(string item)
    {
        // Gives up after 400 frames and taps anyway, so a badly aimed tap shows up as a failed
        // assert later rather than a hang.
        for (int i = 0; i < 400; i++) {
            Vector3 s = Pod.instance.startPoint.position, p = Find(item).transform.position;
            var body = Find(item).GetComponent<Rigidbody2D>();
            // Leads a moving item by its velocity times the hook's travel time (distance /
            // shootSpeed). For example, distance 5, shootSpeed 10 and velocity (2,0) give 0.5 s,
            // so the aim point moves 1 unit along x.
            if (body != null) p = p + (Vector3)(body.velocity * (MathF.Sqrt((p.x - s.x) * (p.x - s.x) + (p.y - s.y) * (p.y - s.y)) / Pod.instance.shootSpeed));
            // Atan2(dx, s.y - p.y) is 0 degrees for an item straight below the start point and 45
            // for one equally below and to the right, which matches the angle getAngle returns.
            // The tap fires when the two are within 1.8 degrees.
            if (MathF.Abs(Pod.instance.getAngle() - MathF.Atan2(p.x - s.x, s.y - p.y) * 180 / MathF.PI) < 1.8f) break;
            Engine.Step(Program.Frame);
        }
        Run("tap");
    }

    /// <summary>Steps until the hook is back at rest.</summary>
    static void WaitForHook()
    {
        // While the hook is lower than its rest point (with a 0.01 tolerance), it is still out or
        // returning. This steps up to 300 frames, then runs three more seconds of game time before
        // returning.
        for (int i = 0; i < 300 && Hook.y < Pod.instance.startPoint.position.y - Pod.instance.restLength - .01f; i++) Engine.Step(Program.Frame);
        Run("wait 3");
    }

    /// <summary>
    /// The timer item adds 15 seconds, so one tick leaves 59 of 60 without it and 74 of 75 with it.
    /// </summary>
    [Theory]
    [InlineData(false, 59)]
    [InlineData(true, 74)]
    public void LevelSceneOpensWithIntroThenRunsTheTimer(bool timerItem, int secondsLeftAfterOneTick)
    {
        Config.isItemTimer = timerItem;
        Program.Start(false);
        Assert.Equal("1", Text("txtTargetGUILevel"));
        Assert.Equal("$   500", Text("txtTargetGUIGoal"));
        Assert.True(Shown("blurGUI"));
        Run("wait 3");
        // After the intro, the hook rests straight below the start point at restLength.
        Assert.Equal(Pod.instance.startPoint.position + Vector3.down * Pod.instance.restLength, Hook);
        // 1.1 s crosses one timer tick, and by then the hook has started swinging away from
        // straight down.
        Run("wait 1.1");
        Assert.Equal(secondsLeftAfterOneTick.ToString(), Text("txtTimer"));
        Assert.False(Shown("txtTargetGUILevel"));
        Assert.Contains("bgMusic (loop)", AudioSource.played);
        Assert.NotEqual(Pod.instance.startPoint.position + Vector3.down * Pod.instance.restLength, Hook);
    }

    [Fact]
    public void LangTakesTheSavedCodeElseTheMachinesLanguage()
    {
        // The process environment is shared, so the three values are saved here and restored in
        // finally.
        string lang = Environment.GetEnvironmentVariable("LANG"), all = Environment.GetEnvironmentVariable("LC_ALL"), messages = Environment.GetEnvironmentVariable("LC_MESSAGES");
        try {
            // LC_ALL and LC_MESSAGES are cleared because they take precedence over LANG in the
            // usual POSIX locale lookup, which leaves LANG alone to pick the machine language.
            Environment.SetEnvironmentVariable("LC_ALL", null);
            Environment.SetEnvironmentVariable("LC_MESSAGES", null);
            Environment.SetEnvironmentVariable("LANG", "ru_RU.UTF-8");
            // A saved lang_code beats the machine language, so German is used even though LANG is
            // Russian.
            PlayerPrefs.SetString("lang_code", "de");
            Program.Start(false);
            Assert.Equal("de", Lang.instance.getLangCode());
            Assert.Equal("TREFFER", Text("targetGUIGoal"));

            // With the prefs cleared, the language falls back to the Russian from LANG.
            PlayerPrefs.DeleteAll();
            Program.Start(false);
            Run("wait 4", "pauseGame");
            Assert.Equal("УРОВЕНЬ 1", Text("pausedTxtLevel0"));
            // A key with no entry returns the text "Unknown".
            Assert.Equal("Unknown", Lang.instance.getText("no_such_key"));
        } finally {
            Environment.SetEnvironmentVariable("LANG", lang);
            Environment.SetEnvironmentVariable("LC_ALL", all);
            Environment.SetEnvironmentVariable("LC_MESSAGES", messages);
        }
    }

    [Fact]
    public void ClawCatchesAnItemAndItsDollarsCountIntoTheTotal()
    {
        Program.Start(false);
        Run("wait 4");
        TapAt("diamond");
        Run("wait .5");
        var rope = Find("rope").GetComponent<LineRenderer>();
        // The rope runs from the start point to the current hook position.
        Assert.Equal(Hook, rope.positions[1]);
        Assert.Equal(Pod.instance.startPoint.position, rope.positions[0]);
        WaitForHook();
        Assert.Null(Find("diamond"));
        // The diamond is worth 600, which passes the level goal of 500.
        Assert.Equal("$ 600", Text("txtDollarShowUp1"));
        Assert.Equal("600", Text("txtDollar"));
        // Reaching the goal of 500 shows the reached effect, and only once.
        Assert.Equal(1, AudioSource.played.Count(p => p == "collectDiamond"));
        // A second catch adds 100, but the goal sound stays at one play.
        TapAt("smallGold");
        WaitForHook();
        Assert.Equal("700", Text("txtDollar"));
        Assert.Equal(1, AudioSource.played.Count(p => p == "collectDiamond"));
    }

    /// <summary>
    /// Taps at the item, then steps until isAvailableToFlyBoom reports that an item is being pulled
    /// back, and measures how far the hook moves in 0.2 s.
    /// </summary>
    static float PullSpeed(string item)
    {
        TapAt(item);
        while (!Pod.instance.isAvailableToFlyBoom()) Engine.Step(Program.Frame);
        Vector3 from = Hook;
        Run("wait .2");
        // Converts distance to units per second. For example, 0.4 units in 0.2 s gives 2.0.
        return MathF.Sqrt((Hook.x - from.x) * (Hook.x - from.x) + (Hook.y - from.y) * (Hook.y - from.y)) / .2f;
    }

    [Fact]
    public void HeavyItemComesBackSlowerUnlessSuperStrong()
    {
        Program.Start(false);
        Run("wait 4");
        float heavy = PullSpeed("bigGold");
        WaitForHook();
        float light = PullSpeed("smallGold");
        // Big gold comes back at about 2 units/s and small gold at about 7.
        Assert.InRange(heavy, 1.8f, 2.2f);
        Assert.InRange(light, 6.8f, 7.2f);

        // With the strength flag, big gold comes back at the small-gold speed.
        Config.isItemStrength = true;
        Program.Start(false);
        Run("wait 4");
        Assert.InRange(PullSpeed("bigGold"), 6.8f, 7.2f);
    }

    [Fact]
    public void WinningMovesToTheNextLevelWithTheDollarsKept()
    {
        Program.Start(false);
        // The status Text is taken now because the round ends by asking for the ItemShop scene,
        // after which Find can no longer reach it.
        Text status = GameManager.instance.txtEndGameStatus;
        Run("wait 4");
        TapAt("diamond");
        WaitForHook();
        // Waits out the timer. With 600 against a goal of 500, the round ends as a win.
        Run("wait 60");
        // Engine.missingScene holds the name of the scene the game asked to load.
        Assert.Equal("ItemShop", Engine.missingScene);
        Assert.Equal(2, Config.getCurrentLevel());
        Assert.Equal(600, Config.getCurrentDollar());
        Assert.Equal(new[] { "score reported: 600", "achievement 1" }, MyGamePlayService.calls);
        Assert.Equal(new[] { "ad shown" }, AdsManager.calls);
        Assert.Equal("YOU WON!", status.text);

        // Restarting loads level 2, which has a goal of 1000 and keeps the 600 dollars.
        Program.Start(false);
        Assert.Equal("2", Text("txtLevel"));
        Assert.Equal("1000", Text("txtTarget"));
        Assert.Equal("600", Text("txtDollar"));
    }

    [Fact]
    public void LosingOffersSaveMeThenGameOverCountingOnePlay()
    {
        Program.Start(false);
        // 64 s covers the intro and the 60-second timer without reaching the goal.
        Run("wait 64");
        Assert.True(Shown("saveMePanel"));
        Assert.False(Shown("txtEndGameStatus"));
        Run("closeSaveMePanel");
        Assert.False(Shown("saveMePanel"));
        Assert.Equal("GAME OVER!", Text("txtEndGameStatus"));
        Assert.True(Shown("gameOverBtnPanel"));
        Assert.Equal(1, Config.getNumOfPlay());
        Assert.Equal(new[] { "ad shown" }, AdsManager.calls);
    }

    [Fact]
    public void SaveMeGivesTenSecondsOnceAndEveryThirdPlayOffersTheGift()
    {
        // Two earlier plays make this the third, which is the play that sets rate_gift_available.
        Config.addNumberOfPlay(2);
        Program.Start(false);
        // continueWithMoreTime adds 10 s. After 9 s the timer reads 1, and 1.1 s more ends the
        // round without a second offer.
        Run("wait 64", "continueWithMoreTime");
        Assert.False(Shown("saveMePanel"));
        Run("wait 9");
        Assert.Equal("1", Text("txtTimer"));
        Run("wait 1.1");
        Assert.False(Shown("saveMePanel"));
        Assert.Equal("GAME OVER!", Text("txtEndGameStatus"));
        Assert.Equal(3, Config.getNumOfPlay());
        Assert.Equal(1, PlayerPrefs.GetInt("rate_gift_available"));
    }

    [Fact]
    public void BuyingMoreRubiesReloadsTheLevelOrAddsTime()
    {
        Config.addRuby(15);
        Program.Start(false);
        // Option 1 costs 5 rubies and adds time: 15 becomes 10, and the timer shows 9 after one
        // second.
        Run("wait 64", "showBuyMoreRuby 1");
        Assert.True(Shown("buyMoreRubyPanel"));
        Run("continueAfterBuyMoreRuby", "wait 1");
        Assert.Equal("10", Text("txtRuby"));
        Assert.Equal("9", Text("txtTimer"));

        GameManager before = GameManager.instance;
        // Option 0 costs the last 10 rubies and reloads the level, so a new GameManager replaces
        // the old one.
        Run("showBuyMoreRuby 0", "continueAfterBuyMoreRuby");
        Assert.NotSame(before, GameManager.instance);
        // Unity's overloaded == makes a destroyed object compare equal to null, which is why == is
        // used here instead of Assert.Null.
        Assert.True(before == null);
        Assert.Equal("0", Text("txtRuby"));

        // Option 2, chosen while paused, resumes the game: the time scale is back to 1 and a tap
        // sends the hook out.
        Run("wait 4", "pauseGame", "showBuyMoreRuby 2", "continueAfterBuyMoreRuby", "tap", "wait .5");
        Assert.Equal(1, Time.timeScale);
        Assert.NotEqual(Pod.instance.startPoint.position + Vector3.down * Pod.instance.restLength, Hook);
    }

    [Fact]
    public void PowerUpsCostRubiesAndRefundWhenNothingIsThere()
    {
        Config.addRuby(4);
        Program.Start(false);
        // With 4 rubies, destroyAllRock leaves the rubies and the rock untouched and plays
        // catchedRock.
        Run("wait 4", "destroyAllRock");
        Assert.Equal("4", Text("txtRuby"));
        Assert.NotNull(Find("rock"));
        Assert.Contains("catchedRock", AudioSource.played);

        // With 5 rubies and the rock boost, all rocks are removed for 62 dollars and the rubies
        // drop to 0.
        Config.addRuby(1);
        Config.isItemBoostRock = true;
        Run("destroyAllRock");
        Assert.Null(Find("rock"));
        Assert.Null(Find("smallRock"));
        Assert.Equal(62, GameManager.instance.getCurrentDollar());
        Assert.Equal("0", Text("txtRuby"));

        Config.addRuby(5);
        // With no rocks left, the 5 rubies are still there afterwards.
        Run("destroyAllRock");
        Assert.Equal("5", Text("txtRuby"));
    }

    [Fact]
    public void CollectAllGoldAndDiamondsWithTheirBoosts()
    {
        Config.addRuby(20);
        Config.isItemBoostGold = true;
        Program.Start(false);
        // With the gold boost, collecting all gold is worth 1275 and leaves the diamond in place.
        Run("wait 4", "collectAllGold");
        Assert.Null(Find("bigGold"));
        Assert.NotNull(Find("diamond"));
        Assert.Equal(1275, GameManager.instance.getCurrentDollar());
        // Collecting all diamonds adds 1250 and takes the mouse's diamond but not the mouse.
        // Together the two power-ups use up all 20 rubies.
        Run("collectAllDiamond");
        Assert.Null(Find("mouseDiamond"));
        Assert.NotNull(Find("mouse"));
        Assert.Equal(1275 + 1250, GameManager.instance.getCurrentDollar());
        Assert.Equal("0", Text("txtRuby"));
    }

    [Fact]
    public void BombThrownDownTheRopeDestroysThePulledItem()
    {
        Program.Start(false);
        Run("wait 4");
        // The returned speed is not used; the call only leaves the hook pulling bigGold.
        PullSpeed("bigGold");
        // With no bombs, nothing is thrown and only the touch sound plays.
        Run("processItemBomb");
        Assert.Null(Find("bombFly(Clone)"));
        Assert.Contains("touch", AudioSource.played);

        // With one bomb, the pulled item is destroyed, the hook comes back empty and no dollars
        // are earned.
        Config.addItemQuantityBomb(1);
        Run("processItemBomb");
        Assert.Equal("0", Text("txtBombNumber"));
        Run("wait .5");
        Assert.Null(Find("bigGold"));
        Assert.Null(Find("bombFly(Clone)"));
        Assert.False(Pod.instance.isAvailableToFlyBoom());
        Assert.Contains("bomb", AudioSource.played);
        WaitForHook();
        Assert.Equal("0", Text("txtDollar"));
    }

    [Fact]
    public void CaughtTntBlastsItsNeighboursAndTheNextTnt()
    {
        Program.Start(false);
        Run("wait 4");
        // The caught tnt blows up the nearby midGold and the next tnt, while the diamond farther
        // away survives.
        TapAt("tnt");
        Run("wait 1");
        Assert.Null(Find("tnt"));
        Assert.Null(Find("tnt2"));
        Assert.Null(Find("midGold"));
        Assert.NotNull(Find("diamond"));
        Assert.False(Pod.instance.isAvailableToFlyBoom());
    }

    [Fact]
    public void MysteryBagGivesDollarsBombsOrStrength()
    {
        Program.Start(false);
        Run("wait 4");
        TapAt("mysteryBag");
        WaitForHook();
        Assert.Null(Find("mysteryBag"));
        // The XOR of three values is true when an odd number of them hold, so any single outcome
        // from the bag passes.
        Assert.True(GameManager.instance.getCurrentDollar() == 300 ^ Config.getItemQuantityBomb() > 0 ^ GameManager.instance.isSuperStrong);
    }

    [Fact]
    public void MousePatrolsAndStopsWhenCaught()
    {
        Program.Start(false);
        // min starts at 0 and max at -9, so the mouse's negative x positions replace both after a
        // few frames.
        float min = 0, max = -9;
        for (int i = 0; i < 150; i++) {
            Engine.Step(Program.Frame);
            min = MathF.Min(min, Find("mouse").transform.position.x);
            max = MathF.Max(max, Find("mouse").transform.position.x);
        }
        // The mouse patrols between x = -4 and x = -1.
        Assert.Equal(-4f, min, .05f);
        Assert.Equal(-1f, max, .05f);

        // A moving mouse can be missed, so this taps up to five times and brings the hook back
        // after each miss.
        for (int tries = 0; tries < 5 && !Pod.instance.isAvailableToFlyBoom(); tries++) {
            TapAt("mouse");
            for (int i = 0; i < 40 && !Pod.instance.isAvailableToFlyBoom(); i++) Engine.Step(Program.Frame);
            if (!Pod.instance.isAvailableToFlyBoom()) WaitForHook();
        }
        Run("wait .2");
        // Once caught, the mouse stops its own motion and rides at the hook position.
        Assert.Equal(0f, Find("mouse").GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(Hook, Find("mouse").transform.position);
    }

    [Fact]
    public void ItemsMoveOnNarrowScreens()
    {
        Program.Start(false);
        Func<string, bool> build = Engine.buildScene;
        // Wraps buildScene so that the camera aspect is set to 4:3 after each build. The
        // assignment sits inside the expression, and > 0 keeps the result a bool.
        Engine.buildScene = name => build(name) && (Camera.main.aspect = 4f / 3) > 0;
        Engine.Load("Level1");
        Engine.Step(Program.Frame);
        // On the 4:3 screen, bigGold's x shifts to -4.1199.
        Assert.Equal(-4.1199f, Find("bigGold").transform.position.x, .001f);
    }

    [Fact]
    public void ClearingTheFieldEndsTheRound()
    {
        Program.Start(false);
        Run("wait 4");
        // ToList copies the matches before the loop so that destroying them does not change the
        // sequence being enumerated. Every Rod item except smallGold is removed.
        foreach (var item in Engine.scene.Where(o => o.GetComponent<Rod>() != null && o.name != "smallGold").ToList()) UnityEngine.Object.Destroy(item);
        TapAt("smallGold");
        WaitForHook();
        // Catching the last item ends the round early, and with the goal unmet the save-me panel
        // appears.
        Assert.True(Shown("saveMePanel"));
    }

    [Fact]
    public void PauseStopsTimeUntilContinue()
    {
        Program.Start(false);
        // At 5.5 s the timer shows 58. It stays there for 5 paused seconds, and one more second
        // after continuing brings it to 57.
        Run("wait 5.5", "pauseGame", "wait 5");
        Assert.True(Shown("pausedPanel"));
        Assert.Equal("LEVEL 1", Text("pausedTxtLevel1"));
        Assert.Equal("58", Text("txtTimer"));
        Run("continueGame", "wait 1");
        Assert.False(Shown("pausedPanel"));
        Assert.Equal("57", Text("txtTimer"));
    }

    [Fact]
    public void ChallengeStartsFromZeroAndWinSetsMaxLevel()
    {
        // The saved 700 dollars are ignored, because the challenge shows 0.
        Config.setCurrentDollar(700);
        Config.addRuby(10);
        Program.Start(true);
        Assert.True(Shown("ChallengeGUIStart"));
        Assert.Equal("Collect 1000 coins in 45 seconds", Text("txtChallengeGoal"));
        Assert.Equal("0", Text("txtDollar"));
        Run("wait 5");
        // The timer text stays empty until _initGame starts the challenge.
        Assert.Equal("", Text("txtTimer"));
        Run("_initGame", "wait 1.1");
        Assert.Equal("44", Text("txtTimer"));
        // 1250 from the diamonds passes the 1000 goal, so waiting out 45 s clears the level and
        // opens level 2.
        Run("collectAllDiamond", "wait 45");
        Assert.Equal("LEVEL CLEARED!", Text("txtChallengeResult"));
        Assert.Equal("You got 1250 coins in 45 seconds", Text("txtChallengeDetail"));
        Assert.Equal(2, Config.maxLevel);
        Assert.Equal(1, Config.getNumOfPlay());
        Assert.Equal(new[] { "ad shown" }, AdsManager.calls);

        // A win on a lower level keeps the higher level that is open.
        Config.maxLevel = 3;
        Config.addRuby(10);
        Program.Start(true);
        Run("_initGame", "collectAllDiamond", "wait 46");
        Assert.Equal("LEVEL CLEARED!", Text("txtChallengeResult"));
        Assert.Equal(3, Config.maxLevel);
    }

    [Fact]
    public void ChallengeFailSaysWhatIsMissing()
    {
        Program.Start(true);
        Run("_initGame");
        // Small gold is worth 100, so 1000 - 100 leaves the 900 shown as missing. A challenge does
        // not offer save-me.
        TapAt("smallGold");
        Run("wait 46");
        Assert.False(Shown("saveMePanel"));
        Assert.Equal("LEVEL FAIL!", Text("txtChallengeResult"));
        Assert.Equal("You need 900 coins more to get over this level", Text("txtChallengeDetail"));
        Assert.Equal(1, Config.maxLevel);
        Assert.Equal(1, Config.getNumOfPlay());
    }

    [Fact]
    public void ProgressResetsAndDollarsTurnIntoRubies()
    {
        Config.setCurrentLevel(3);
        Config.setCurrentDollar(1250);
        Program.Start(false);
        // 1250 dollars give 12 rubies, and resetStage sets the level back to 1 and the dollars to
        // 0.
        Run("updateDollarsForRuby", "showFreeRubyPanel", "resetStage");
        Assert.Equal(12, Config.getRuby());
        Assert.True(Shown("freeRubyPanel"));
        Assert.Equal(1, Config.getCurrentLevel());
        Assert.Equal(0, Config.getCurrentDollar());
    }
}
