// Daily and hidden achievements, characters, piano, store and coins, services through the
// stand-ins, and the menu screens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test loads a named scene with Start and drives it with Do commands (click, wait, call,
/// mouse, show). It then asserts on scene objects, PlayerPrefs and store balances. Most tests end
/// with NoErrors so that a logged error fails them.
/// </summary>
public class MenuTests : Harness
{
    static List<ListItemAchievements> DailyRows()
    {
        // Cast is needed because Transform is only a plain IEnumerable. The rows come back in
        // child order, so index 3 is the force field row used later. A child without the component
        // gives a null entry.
        return Find("AchievementsList").transform.Cast<Transform>().Select(t => t.GetComponent<ListItemAchievements>()).ToList();
    }

    static List<MelodyItemList> MelodyRows()
    {
        // Rows are matched by their clone name across every scene object rather than under a
        // parent. The order therefore comes from Engine.SceneObjects, and the tests take rows[0]
        // to be Gamma.
        return Engine.SceneObjects.Where(g => g.name == "MelodyRow(Clone)").Select(g => g.GetComponent<MelodyItemList>()).ToList();
    }

    static void AssertColor(Color expected, Color actual)
    {
        // Both colours are compared through their three-decimal text. A channel off by float
        // rounding, such as 0.5200001f against 0.52f, still matches, where the exact Color ==
        // would fail.
        Assert.Equal(expected.ToString(), actual.ToString());
    }

    /// <summary>Back to the menu (level 1), as the game does from a finished run.</summary>
    void BackToMenu()
    {
        // Level index 1 is asserted to be the menu. The 0.1 s wait lets the asynchronous load
        // finish before the scene name is read.
        Application.LoadLevelAsync(1);
        Do("wait 0.1");
        Assert.Equal("menu", Engine.CurrentScene);
    }

    // ---- Daily achievements ----

    [Fact]
    public void DailiesAreListedWithRewardsAndEachPaysOnce()
    {
        Start("menu");
        DailyAchievements dailies = Get<DailyAchievements>("DailyAchievements");
        // Opening the screen swaps MainMenu out for DailyAchievementsMenu, and the next two
        // asserts check both sides of that swap.
        Do("click Achievements");
        Assert.NotNull(Find("DailyAchievementsMenu"));
        Assert.Null(Find("MainMenu"));
        List<ListItemAchievements> rows = DailyRows();
        Assert.Equal(new[] { "Invite a friend", "Share your score", "Use a shield", "Use a force field", "Beat your highscore" }, rows.Select(r => r.description.text));
        Assert.Equal(new[] { "1 gem", "2000 coins", "100 coins", "100 coins", "1 gem" }, rows.Select(r => r.rewardText.text));
        // Before any action, every row shows its dark background and no tick.
        Assert.All(rows, r => Assert.True(r.darkBG.activeSelf && !r.tickMark.activeSelf));

        // Each action is sent twice, and the balances prove the second send pays nothing. The
        // shield gives 100 coins rather than 200, and the highscore gives 1 gem rather than 2.
        dailies.CheckAchievements(DailyAchievementActionType.USE_SHIELD);
        dailies.CheckAchievements(DailyAchievementActionType.USE_SHIELD);
        dailies.CheckAchievements(DailyAchievementActionType.BEAT_HIGHSCORE);
        dailies.CheckAchievements(DailyAchievementActionType.BEAT_HIGHSCORE);
        Assert.Equal(100, Balance("currency_coin"));
        Assert.Equal(1, Balance("currency_gem"));

        Do("click AchievementsBack");
        Assert.NotNull(Find("MainMenu"));
        // The asserts below read the row list taken before closing. They pass only if reopening
        // refreshes those same row objects.
        Do("click Achievements");
        // Rows 2 and 4, the shield and the highscore, are the ones paid above. They are ticked and
        // no longer dark, while the other three stay as they were.
        Assert.Equal(new[] { false, false, true, false, true }, rows.Select(r => r.tickMark.activeSelf));
        Assert.Equal(new[] { true, true, false, true, false }, rows.Select(r => r.darkBG.activeSelf));
        NoErrors();
    }

    [Fact]
    public void DailiesLockAgainOnlyWhenTheScreenOpensOnANewDay()
    {
        Start("menu");
        DailyAchievements dailies = Get<DailyAchievements>("DailyAchievements");
        // This is the achievement behind row 3 of the list, which is checked again below.
        BasicAchievement forceField = AchievementManager.GetAchievement("daily_use_force_field");
        dailies.CheckAchievements(DailyAchievementActionType.USE_FORCE_FIELD);

        // No date saved yet, then the date saved today: nothing locks.
        Do("click Achievements", "click AchievementsBack", "click Achievements", "click AchievementsBack");
        Assert.False(forceField.IsLocked);

        // Saving yesterday's date locks nothing by itself. The lock happens only when the screen
        // opens and finds a saved date before today.
        PlayerPrefs.SetString("DailyAchievementsDate", Yesterday());
        Assert.False(forceField.IsLocked);
        Do("click Achievements");
        Assert.True(forceField.IsLocked);
        Assert.True(DailyRows()[3].darkBG.activeSelf);
        // The date is stored as the text of DateTime.ToBinary. Opening the screen rewrites it with
        // today, so a second opening the same day locks nothing.
        Assert.Equal(DateTime.Today, DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("DailyAchievementsDate"))).Date);

        // Locked again, it pays again.
        dailies.CheckAchievements(DailyAchievementActionType.USE_FORCE_FIELD);
        // The first call paid 100 coins and this call after the relock pays another 100, giving
        // 200.
        Assert.Equal(200, Balance("currency_coin"));
        NoErrors();
    }

    // ---- Hidden achievements ----

    [Fact]
    public void ChoosingSloopyThenKittyShowsTheHiddenPopupAndItsRewardPaysOnce()
    {
        Start("menu");
        // Both paid characters are marked as bought so that Select can start the game with either
        // of them.
        PlayerPrefs.SetInt("isPlayer1Purchased", 1);
        PlayerPrefs.SetInt("isPlayer2Purchased", 1);
        // One Next selects Sloopy and two select Kitty. The popup is absent after the first run
        // and appears after the second, once both have been chosen.
        Do("click Play", "click Next", "click Select", "wait 0.2");
        Assert.Equal("gameplay", Engine.CurrentScene);
        BackToMenu();
        Assert.Null(Find("HiddenPopUp"));

        Do("click Play", "click Next", "click Next", "click Select", "wait 0.2");
        BackToMenu();
        Assert.NotNull(Find("HiddenPopUp"));
        Assert.Equal("Like a cat and dog!", TextOf("HiddenTitle"));
        Assert.Equal("You chose Sloopy and Kitty", TextOf("HiddenDescription"));
        Assert.Equal("reward: 300 coins", TextOf("HiddenReward"));

        // The reward button pays the 300 coins and closes the popup within 0.5 s. It also leaves
        // the hidden achievement unlocked, meaning no longer locked.
        Do("click HiddenRewardButton", "wait 0.5");
        Assert.Null(Find("HiddenPopUp"));
        Assert.Equal(300, Balance("currency_coin"));
        Assert.False(AchievementManager.GetAchievement("hidden_sloopy_kitty").IsLocked);
        NoErrors();
    }

    // ---- Characters ----

    [Fact]
    public void SelectionShowsEachBonusTextAndTheFreeCharacterStartsTheGame()
    {
        Start("menu");
        Do("click Play");
        // The first character shown after Play is the free one, whose bonuses are one magnet and
        // one shield.
        Assert.Equal("Magnet x1\nShield x1", TextOf("BonusDescription"));
        Do("click Next");
        Assert.Equal("Shurrikens put the\n fire out\nMagnet x2", TextOf("BonusDescription"));
        // From the second character, two Previous land on Chicky. Only the shown character's
        // object exists, so Chicky is found and Ninja is not.
        Do("click Previous", "click Previous");
        Assert.Equal("Force field x2\nCoin in pot \nprobability = 35%\nCarpet bonus time x 1.5", TextOf("BonusDescription"));
        Assert.NotNull(Find("Chicky"));
        Assert.Null(Find("Ninja"));

        // Next from Chicky returns to the free character, which needs no purchase. Select passes
        // through the loading scene to gameplay within 0.2 s, carrying its one magnet and one
        // shield.
        Do("click Next", "click Select");
        Assert.Equal("loading", Engine.CurrentScene);
        Do("wait 0.2");
        Assert.Equal("gameplay", Engine.CurrentScene);
        Assert.Equal("1", TextOf("MagnetCount"));
        Assert.Equal("1", TextOf("ShieldCount"));
        Assert.Equal("0", TextOf("ForceFieldCount"));
        // The barrel probability is 15 here and 25 after choosing Kitty in the next test, so it
        // follows the chosen character.
        Assert.Equal(15, GameController.coinInBarrelProbability);
        NoErrors();
    }

    [Fact]
    public void ALockedCharacterIsRefusedAndOnceUnlockedGivesItsOwnBonuses()
    {
        Start("menu");
        PlayerPrefs.SetInt("isPlayer1Purchased", 1);
        // Only player 1 is bought, so Select on Kitty, two Nexts away, keeps the menu loaded and
        // grants no multiplier.
        Do("click Play", "click Next", "click Next", "click Select", "wait 0.2");
        Assert.Equal("menu", Engine.CurrentScene);
        Assert.NotNull(Find("Kitty"));
        Assert.Equal(0, InGamePowerUpsManager.MultiplierCount);

        // Once player 2 is bought, the same Select goes through without moving off Kitty. The
        // bonuses are read while the scene is still loading, so they are applied on Select and not
        // in gameplay.
        PlayerPrefs.SetInt("isPlayer2Purchased", 1);
        Do("click Select");
        Assert.Equal("loading", Engine.CurrentScene);
        Assert.Equal(2, InGamePowerUpsManager.MultiplierCount);
        Assert.Equal(0, InGamePowerUpsManager.MagnetCount);
        Assert.Equal(25, GameController.coinInBarrelProbability);
        Assert.Equal(15, GameController.coinInPotProbability);
        Assert.Equal(0.5f, ProgressBar.magnetBonus);
        Assert.Equal(1, PlayerController.StartingShieldCount);
        Assert.False(GameController.isFireDestroyer);
        NoErrors();
    }

    // ---- Piano ----

    [Fact]
    public void PianoMelodyScoresTheHeldKeyAndSavesAndListsTheBestScore()
    {
        Start("piano");
        List<MelodyItemList> rows = MelodyRows();
        // Eight melodies are listed with Gamma first, and none has a saved best yet.
        Assert.Equal(8, rows.Count);
        Assert.Equal("Gamma", rows[0].nameText.text);
        Assert.All(rows, r => Assert.Equal("Best score: 0%", r.descriptionText.text));

        // At 1.5 s the countdown still shows 3 and Retry is disabled. By 5.1 s in all the melody
        // has begun: Retry is enabled and key 1 is shaded grey as the key to hold.
        Do("click Practice", "wait 1.5");
        Assert.Equal("Gamma", TextOf("MelodyNameText"));
        Assert.Equal("3", TextOf("CountdownText"));
        Assert.False(Get<Button>("Retry").interactable);

        Do("wait 3.6");
        Assert.True(Get<Button>("Retry").interactable);
        AssertColor(new Color(0.52f, 0.52f, 0.52f), Get<Image>("Key1").color);
        Do("show");
        // Replace drops the carriage returns so that the match holds with either line ending in
        // the printed state.
        Assert.Contains("  key 1 lit\n", Output.ToString().Replace("\r", ""));
        // Key 1 is held for 0.6 s. Pressing key 5, which is not lit, turns it red and shows one of
        // two error messages.
        Do("call Piano KeyDown 1", "wait 0.6", "call Piano KeyUp 1", "wait 0.4", "call Piano KeyDown 5");
        AssertColor(Color.red, Get<Image>("Key5").color);
        Assert.Contains(TextOf("MessageText"), new[] { "Oops!", "Wrong key!" });
        Do("call Piano KeyUp 5", "wait 8");

        string shown = TextOf("MessageText");
        Assert.Matches(@"^Score: \d+%$", shown);
        // Substring(7, Length - 8) skips the seven characters of the prefix and drops the percent
        // sign, so "Score: 9%" gives 9.
        int score = int.Parse(shown.Substring(7, shown.Length - 8));
        // A 0.6 s hold earns only part of the melody, between 5 and 12 percent. The score is saved
        // as the best under the melody's name.
        Assert.InRange(score, 5, 12);
        Assert.Equal(score, PlayerPrefs.GetInt("Gamma"));

        Do("click BackToList");
        Assert.Equal("Best score: " + score + "%", MelodyRows()[0].descriptionText.text);
        // Going back to the list refreshes row 0 with the saved best and fires the Show trigger on
        // the PianoMenu animator.
        Assert.Equal("Show", Get<Animator>("PianoMenu").lastTrigger);

        // Free play: no melody, a key sounds, and Exit goes back to the menu.
        Do("click JustPlay", "call Piano KeyDown 3", "call Piano KeyUp 3");
        Assert.True(Get<AudioSource>("C").isPlaying);
        Do("click Exit");
        Assert.Equal("menu", Engine.CurrentScene);
        NoErrors();
    }

    [Fact]
    public void PianoKeepsTheBestOverAWorseScoreAndAnIdleStopChangesNothing()
    {
        Start("piano");
        // Stop with no melody running writes no message and saves no score.
        Do("call Piano Stop");
        Assert.Equal("", TextOf("MessageText"));
        Assert.False(PlayerPrefs.HasKey("Gamma"));

        // A saved best of 90 is above anything the short 0.3 s hold can reach. The nonzero score
        // that follows therefore leaves 90 in place.
        PlayerPrefs.SetInt("Gamma", 90);
        Do("click Practice", "wait 5.2", "call Piano KeyDown 1", "wait 0.3", "call Piano KeyUp 1", "wait 8.5");
        string shown = TextOf("MessageText");
        Assert.StartsWith("Score: ", shown);
        Assert.NotEqual("Score: 0%", shown);
        Assert.Equal(90, PlayerPrefs.GetInt("Gamma"));

        // Retry plays the same melody again after the countdown.
        Do("click Retry");
        // Retry clears the message at once. After 4.2 s the same melody is running again with key
        // 1 lit.
        Assert.Equal("", TextOf("MessageText"));
        Do("wait 4.2");
        Assert.Equal("Gamma", TextOf("MelodyNameText"));
        AssertColor(new Color(0.52f, 0.52f, 0.52f), Get<Image>("Key1").color);

        Do("click BackToList");
        Assert.Equal("Best score: 90%", MelodyRows()[0].descriptionText.text);
        Assert.Equal(90, PlayerPrefs.GetInt("Gamma"));
        NoErrors();
    }

    // ---- Store and coins ----

    [Fact]
    public void CoinsAreShownAndAddedRatingPaysAndTheTierSetsTheSpawnMultiplier()
    {
        Start("menu");
        // Not a pro build and the debug switches off: nothing given.
        Assert.Equal("0", TextOf("Coins"));
        Assert.Equal(0, Balance("currency_gem"));
        Assert.False(PlayerPrefs.HasKey("WasProBonusGiven"));

        // AddCoins updates the Coins text. Adding 300 for RateYes gives 550 and 100 more for
        // RateNo gives 650, each showing its own award object.
        Do("call TotalCoins AddCoins 250");
        Assert.Equal("250", TextOf("Coins"));
        Do("click RateYes");
        Assert.Equal(550, Balance("currency_coin"));
        Assert.NotNull(Find("RateYesAward"));
        Do("click RateNo");
        Assert.Equal(650, Balance("currency_coin"));
        Assert.NotNull(Find("RateNoAward"));
        Assert.Equal(1, PlayerPrefs.GetInt("Rated"));

        // One item of each tier is owned before the run, and the multiplier read in gameplay is
        // then 0.7. Play followed by Select uses the free character, so no purchase is needed.
        StoreInventory.GiveItem("power_up_20", 1);
        StoreInventory.GiveItem("power_up_40", 1);
        Do("click Play", "click Select", "wait 0.2");
        Assert.Equal(0.7f, GameController.Static.powerUpMultiplier);
        NoErrors();
    }

    [Fact]
    public void TheCatalogueKnowsEveryIdTheScriptsUseAndAnUnknownIdThrows()
    {
        Start("menu");
        // Every id the scripts use starts at 0. An unknown id throws KeyNotFoundException both
        // when given and when read, and the failed give leaves the coin balance at 0.
        foreach (string id in new[] { "currency_coin", "currency_gem", "head_start", "multiplier", "multiplier_daily_item", "headstart_daily_item",
            "power_up_20", "power_up_40", "power_up_100", "huge_swig", "double_burger", "chocolate_donut", "pizza" })
            Assert.Equal(0, Balance(id));
        Assert.Throws<KeyNotFoundException>(() => StoreInventory.GiveItem("no_such_item", 1));
        Assert.Throws<KeyNotFoundException>(() => Balance("no_such_item"));
        Assert.Equal(0, Balance("currency_coin"));
    }

    // ---- Services through stand-ins ----

    [Fact]
    public void AdsAnalyticsNotificationsAndTheFacebookSceneRunThroughTheStandIns()
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try { Start("menu"); }
        finally { Console.SetOut(console); }
        Assert.Contains("[analytics] session started", printed.ToString());

        GoogleMobileAds.Api.BannerView banner = DisplayBanner.bannerView;
        Assert.NotNull(banner.LastRequest);
        Assert.NotNull(DisplayBanner.interstitial.LastRequest);
        // Ten notifications are scheduled at start. Entry 8 fires in 30 days, or 2592000 s, and
        // the last, id 999, fires in 37 days (3196800 s) and then repeats every 7 days (604800 s).
        Assert.Equal(10, LocalNotification.Scheduled.Count);
        Assert.StartsWith("id 8: in " + 30 * 86400 + " s: ", LocalNotification.Scheduled[8]);
        Assert.StartsWith("id 999: in " + 37 * 86400 + " s, every " + 7 * 86400 + " s: ", LocalNotification.Scheduled[9]);

        Do("click ShowAd");
        Do("call Missions GetRewarded");
        Assert.Contains("Missions/Level up//0", GoogleAnalyticsV4.LoggedEvents);

        // The wait popup shows until the Facebook scene (level 2) comes.
        Get<Button>("FacebookButton").Press();
        // The wait popup is checked before the 0.1 s wait in which level 2 loads.
        Assert.NotNull(Find("WaitFB"));
        Do("wait 0.1");
        Assert.Equal("facebook", Engine.CurrentScene);
        // The invite panel appears only after FB reports a login and a further 0.1 s passes. The
        // share panel stays absent throughout.
        Assert.Null(Find("InviteFriendsPanel"));
        Facebook.Unity.FB.IsLoggedIn = true;
        Do("wait 0.1");
        Assert.NotNull(Find("InviteFriendsPanel"));
        Assert.Null(Find("ShareScorePanel"));

        // Back in the menu: the same banner shown, no new notifications, no info panel.
        Do("click BackToMenu", "wait 0.1");
        Assert.Equal("menu", Engine.CurrentScene);
        // Returning keeps the same BannerView, still shown. The count stays at 10, so the
        // notifications are not scheduled again, and the info panel does not return within the
        // same launch.
        Assert.Same(banner, DisplayBanner.bannerView);
        Assert.True(banner.IsShown);
        Assert.Equal(10, LocalNotification.Scheduled.Count);
        Assert.Null(Find("InfoPanel"));
        Do("click HideBanner");
        Assert.False(banner.IsShown);
        Do("click ShowBanner");
        // ShowBanner after HideBanner makes a new BannerView rather than showing the old one
        // again.
        Assert.NotSame(banner, DisplayBanner.bannerView);
        NoErrors();
    }

    // ---- Menu screens ----

    [Fact]
    public void FirstLaunchInfoLinksAndOkOpensSelectionThenStartsTheGame()
    {
        Start("menu");
        Assert.NotNull(Find("InfoPanel"));
        Do("click InfoLink");
        // The link button's page is read back through Application.LastOpenedURL.
        Assert.Equal("https://social.example/game-page", Application.LastOpenedURL);

        // OK closes the panel and opens player selection, and the game then starts on its own. The
        // scene is still the menu at 0.9 s and gameplay by 1.2 s.
        Do("click InfoOk");
        Assert.Null(Find("InfoPanel"));
        Assert.Null(Find("MainMenu"));
        Assert.NotNull(Find("PlayerSelection"));
        Assert.Null(Find("Logo"));
        Assert.Equal("menu", Engine.CurrentScene);
        Do("wait 0.9");
        Assert.Equal("menu", Engine.CurrentScene);
        Do("wait 0.3");
        Assert.Equal("gameplay", Engine.CurrentScene);
        NoErrors();
    }

    [Fact]
    public void TheInfoPanelShowsOnlyOnTheFirstLaunchOfAnInstall()
    {
        Start("menu");
        Assert.NotNull(Find("InfoPanel"));
        // A new process on the same install: its prefs stay.
        Relaunch("menu");
        Assert.Null(Find("InfoPanel"));
        // InfoLaunchCount counts launches of the install: 1 after Start and 2 after Relaunch. The
        // panel shows only on the first.
        Assert.Equal(2, PlayerPrefs.GetInt("InfoLaunchCount"));
        NoErrors();
    }

    [Fact]
    public void SplashFadesThenTheInAppListSlidesWithTheMouseAndTheBuyPopupHides()
    {
        Start("menu");
        Assert.Null(Find("AchievementHolder"));
        Do("wait 2.1");
        // The splash fades towards a near-zero alpha rather than to 0. The achievement holder is
        // still absent at 2.1 s and exists by 3.6 s.
        Assert.Equal(0.0001f, Get<Image>("Splash").crossFadeAlpha);
        Assert.Null(Find("AchievementHolder"));
        Do("wait 1.5");
        Assert.NotNull(Find("AchievementHolder"));

        // Too few coins for a task: the in-app screen, with the buy popup over it.
        Do("click BuyTask1", "click ConfirmBuy", "click InsufficientOk");
        // Too few coins for the task leads to the in-app menu. It replaces Missions but keeps the
        // Logo, and the buy popup shows over it.
        Assert.NotNull(Find("InAppMenu"));
        Assert.Null(Find("Missions"));
        Assert.NotNull(Find("Logo"));
        Assert.NotNull(Find("BuyWhatYouNeed"));
        Do("click HideBuy");
        Assert.Null(Find("BuyWhatYouNeed"));

        GameObject item = Find("InAppItem2");
        float y = item.transform.position.y;
        // Dragging works only while Mouse0 is held. The first move at 100 only sets the start
        // point. With the button held, 100 to 350 raises the item by 250, and after release a move
        // to 900 leaves it where it was.
        Do("mouse 0 100");
        Input.SetKey(KeyCode.Mouse0, true);
        Do("mouse 0 100", "mouse 0 350");
        Assert.Equal(y + 250f, item.transform.position.y);
        Input.SetKey(KeyCode.Mouse0, false);
        Do("mouse 0 350", "mouse 0 900");
        Assert.Equal(y + 250f, item.transform.position.y);
        NoErrors();
    }
}
