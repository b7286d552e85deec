// The boss battle, the daily word challenge and the missions: one test through the scene for
// each, then the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Derives from Harness, whose scene driving it uses throughout: Start, Relaunch, Do, Until,
/// TextOf, Find, Balance and Laid. Each group of tests plays the scene first, then pins the
/// separate rules that the play relies on.
/// </summary>
public class ProgressionTests : Harness
{
    // ---- Boss battle ----

    [Fact]
    public void BossComesAfterAMinuteAndTappingItsCirclesKillsItForAReward()
    {
        Start("gameplay");
        Relaunch("gameplay", "Last Rewarded Mission", 36); // level 38: collect 1000 coins, kill 3 bosses
        // At 59 s the boss has not started. The following Until allows up to 30 s more for it to
        // become ready, which puts its arrival at about a minute.
        Do("wait 59");
        Assert.False(BossSystemManager.isBossActive);
        Until(() => BossSystemManager.isBossReady, 30, "the boss to be ready");
        Assert.Equal("Tap the circles", TextOf("Instruction"));
        // Five hits kill the first boss. The two seconds of waiting afterwards let the reward and
        // the end of the battle settle before the checks.
        TapCircles(5);
        Do("wait 2");
        // The balance starts at 0, so all 200 coins are the boss reward.
        Assert.Equal(200, Balance("currency_coin"));
        Assert.Equal("200", TextOf("BossReward"));
        Assert.Contains("Gameplay/Boss/Boss killed/0", GoogleAnalyticsV4.LoggedEvents);
        // The boss reward counts towards the coin task, so progress is 200 of 1000. The kill also
        // counts as one of the three bosses.
        Assert.Equal(new Vector2(200, 1000), AllMissions.currentMission.GetProgresses()[0]);
        Assert.Equal(new Vector2(1, 3), AllMissions.currentMission.GetProgresses()[1]);
        Do("wait 3");
        // Obstacles lie ahead of the player again, so laying resumes once the battle is over.
        Assert.Contains(Engine.SceneObjects, g => g.name.StartsWith("Obstacle") && g.transform.position.z > PlayerController.thisPosition.z);

        // The next boss: more reward, more damage, more hits to kill.
        Until(() => BossSystemManager.isBossReady, 120, "the second boss to be ready");
        Assert.Equal(1, BossSystemManager.bossNumber);
        Assert.Equal(400, BossSystemManager.Reward);
        Assert.Equal(500, BossSystemManager.Damage);
        // Eight hits leave the second boss alive and the balance still at 200. The ninth hit kills
        // it and pays 400, for 600 in all.
        TapCircles(8);
        Assert.Equal(200, Balance("currency_coin"));
        TapCircles(1);
        Do("wait 2");
        Assert.Equal(600, Balance("currency_coin"));
        Assert.Contains("Gameplay/Boss/Boss killed/1", GoogleAnalyticsV4.LoggedEvents);
        NoErrors();
    }

    [Fact]
    public void TooManyMissesEndTheBattleWithoutReward()
    {
        Start("gameplay");
        Relaunch("gameplay", "Last Rewarded Mission", 36); // level 38: collect 1000 coins, kill 3 bosses
        Until(() => BossSystemManager.isBossReady, 80, "the boss to be ready");

        // No taps: each missed circle costs 250 points; the third miss in a row ends the battle.
        Until(() => !BossSystemManager.isBossActive, 10, "the battle to end");
        // Score and distance are compared as whole numbers, and the gap is taken as the points
        // lost to missed circles. The check at the end needs at least 3 × 250 = 750.
        int lost = (int)PlayerController.thisPosition.z - int.Parse(TextOf("Score"));
        Assert.Equal(0, Balance("currency_coin"));

        // The next boss: two misses, a hit, two misses, a hit, two misses: the sixth miss in all ends it.
        Until(() => BossSystemManager.isBossReady, 120, "the second boss to be ready");
        foreach (char circle in "..H..H..")
        {
            // This is checked before each circle, so a battle that ends early fails here with a
            // message instead of at the final wait.
            Assert.True(BossSystemManager.isBossReady, "the battle ended too early");
            // A dot only waits for the circle to change. An H also clicks the circle shown after
            // that change.
            NextCircle();
            if (circle == 'H') Do("click Circle");
        }
        Until(() => !BossSystemManager.isBossActive, 3, "the battle to end at the sixth miss");

        Assert.Equal(0, Balance("currency_coin"));
        // Any event under this prefix would mean a boss was counted as killed, so checking the
        // whole prefix covers both battles.
        Assert.DoesNotContain(GoogleAnalyticsV4.LoggedEvents, e => e.StartsWith("Gameplay/Boss"));
        Assert.True(lost >= 750); // at least the three misses of the first battle
        NoErrors();
    }

    // ---- Daily word challenge ----

    [Fact]
    public void DailyWordLettersComeInOrderAndTheFullWordPays()
    {
        Start("gameplay");
        // Lower-cased because the letter objects are named in lower case, as Letter_x(Clone).
        string word = TextOf("Word").ToLower();
        Until(() => Laid("Letter_").Any(), 15, "a letter to be laid");
        // Every letter laid so far must be the word's first letter, so no later letter appears
        // before it.
        Assert.All(Laid("Letter_"), g => Assert.Equal("Letter_" + word[0] + "(Clone)", g.name));

        Do("touch Letter_" + word[0] + "(Clone)");
        // Collected letters are stored in PlayerPrefs as an int array of upper-case character
        // codes.
        Assert.Equal(new int[] { char.ToUpper(word[0]) }, PlayerPrefsX.GetIntArray("Collected Letters"));
        Until(() => Laid("Letter_" + word[1]).Any(), 15, "the second letter to be laid");

        // One letter has been touched, so four more finish the five-letter word. The word pays 500
        // coins, the first rung, and no gems.
        CollectLetters(4);
        Assert.Equal(500, Balance("currency_coin"));
        Assert.Equal(0, Balance("currency_gem"));
        NoErrors();
    }

    [Fact]
    public void DailyRewardIsPaidOnceADayAndANewDayDrawsANewWord()
    {
        Start("gameplay");
        string first = TextOf("Word");
        CollectLetters(5);
        Assert.Equal(500, Balance("currency_coin"));
        // A second bonus check after the payment must leave the balance at 500.
        Do("call DailyChallenge CheckForBonus");
        Assert.Equal(500, Balance("currency_coin"));

        // The same day again: the word done, one tick, the time to midnight, and no second reward.
        Relaunch("gameplay");
        // After a relaunch on the same day, the finished word shows as collected and nothing is
        // left to collect.
        Assert.Equal(first, TextOf("WordCollected"));
        Assert.Equal("", TextOf("Word").Trim());
        Assert.NotNull(Find("DayTick1"));
        Assert.Null(Find("DayTick2"));
        Assert.NotNull(Find("TimeLeft"));
        Assert.Null(Find("TryToCollect"));
        // Hours is the countdown to midnight, so it must read 0 to 23.
        int hours = int.Parse(TextOf("Hours"));
        Assert.InRange(hours, 0, 23);
        Do("call DailyChallenge CheckForBonus");
        Assert.Equal(500, Balance("currency_coin"));

        // A new day: a fresh word with nothing collected, paid by the next reward of the ladder.
        Relaunch("gameplay", "DailyChallengeDate", Yesterday());
        Assert.Equal(TextOf("WordCollected"), TextOf("Word"));
        Assert.NotNull(Find("TryToCollect"));
        CollectLetters(5);
        // The second rung pays 1000 on top of the first 500, giving 1500.
        Assert.Equal(1500, Balance("currency_coin"));

        NoErrors();
    }

    [Fact]
    public void DailyRewardLadderPaysCoinsOverAHundredElseGemsAndRepeatsItsLast()
    {
        // The scene's ladder: 500, 1000, 5, 2000, 10. An install whose last paid day was the second.
        Start("gameplay");
        // The stored index 1 marks the second rung as the last one paid. The next day therefore
        // pays the third rung: 5 is not over a hundred, so it pays 5 gems.
        PlayerPrefs.SetInt("Last Day Rewarded", 1);
        // Five days in turn pay the ladder's rungs 5, 2000 and 10, then the last rung of 10 twice
        // more.
        int[] coins = { 0, 2000, 0, 0, 0 }, gems = { 5, 0, 10, 10, 10 };
        for (int day = 0; day < coins.Length; day++)
        {
            // Each day's payment is measured as a difference from the balance before it, so
            // earlier payments do not affect the check.
            int coinsBefore = Balance("currency_coin"), gemsBefore = Balance("currency_gem");
            Relaunch("gameplay", "DailyChallengeDate", Yesterday());
            CollectLetters(5);
            Assert.Equal(coins[day], Balance("currency_coin") - coinsBefore);
            Assert.Equal(gems[day], Balance("currency_gem") - gemsBefore);
        }
        Relaunch("gameplay");
        // The relaunch keeps the date, so the ticks show the paid days. Six of them are present.
        Assert.Equal(6, Enumerable.Range(1, 6).Count(i => Find("DayTick" + i) != null));
        NoErrors();
    }

    [Fact]
    public void AFinishedWordLaysNoMoreLettersAndTheRunGoesOn()
    {
        // An install that collected today's word in an earlier run.
        Start("gameplay");
        CollectLetters(5);
        Relaunch("gameplay");
        float from = PlayerController.thisPosition.z;
        Do("wait 55");
        // Over 55 s the run covers more than 1000 units, well past the 15 s in which a letter is
        // laid otherwise. Yet no letter appears.
        Assert.Empty(Laid("Letter_"));
        Assert.True(PlayerController.thisPosition.z - from > 1000);
        NoErrors();
    }

    // ---- Missions ----

    [Fact]
    public void MissionsScreenBuysTasksAndPaysTheLevelRewardIntoTheGame()
    {
        Start("menu");
        Assert.Equal("Level 0", TextOf("MissionsLevel"));
        Assert.Equal("Collect 20 coins", TextOf("Task1"));
        Assert.Equal("0/20", TextOf("TaskProgress1"));
        // 15000 coins are exactly enough to buy all three tasks at 5000 each, which leaves the
        // balance at 0.
        Do("call TotalCoins AddCoins 15000");
        for (int task = 1; task <= 3; task++) Do("click BuyTask" + task, "click ConfirmBuy");
        Do("wait 1");
        Assert.Equal(0, Balance("currency_coin"));
        Assert.All(new[] { "TaskTick1", "TaskTick2", "TaskTick3", "GetReward" }, name => Assert.NotNull(Find(name)));

        Do("click GetRewardButton", "wait 1");
        // Level 0's reward is 1000 coins, paid into a balance that was emptied by the purchases.
        Assert.Equal(1000, Balance("currency_coin"));
        Assert.Equal("Level 1", TextOf("MissionsLevel"));
        Assert.Equal("Lvl 1", TextOf("MissionLevel"));
        Assert.Equal("Collect 50 coins", TextOf("Task1"));
        Assert.Equal("0/50", TextOf("TaskProgress1"));
        Assert.Null(Find("TaskTick1"));
        Assert.NotNull(Find("TaskDark1"));
        Assert.Null(Find("GetReward"));
        Assert.Contains("Missions/Level up//0", GoogleAnalyticsV4.LoggedEvents);

        // The raised multiplier doubles the score of the next run.
        Do("click Play", "click Select", "wait 3");
        int score = int.Parse(TextOf("Score"));
        // The score may trail twice the whole distance by up to 4. At z 100, for example, 196 to
        // 200 passes.
        Assert.InRange(score, 2 * (int)PlayerController.thisPosition.z - 4, 2 * (int)PlayerController.thisPosition.z);
        NoErrors();
    }

    [Fact]
    public void SingleRunTasksResetAtRunEndUnlessFinished()
    {
        // Level 16: collect 50 coins in one run, destroy 15 barrels, jump 200 times in one run.
        Start("gameplay");
        Relaunch("gameplay", "Last Rewarded Mission", 14);
        // Thirty coins are reported straight to the mission, and the broken barrel counts as one
        // towards the barrel task.
        AllMissions.currentMission.CheckAchievements(MissionActionType.COIN_COLLECTED, 30);
        Do("call GameController GenerateBrokenBarrel");
        Assert.Equal(new Vector2(30, 50), AllMissions.currentMission.GetProgresses()[0]);
        EndRun();
        // Ending the run resets the unfinished single-run coin task to 0. The barrel count is not
        // tied to one run, so it stays at 1.
        Assert.Equal(new Vector2(0, 50), AllMissions.currentMission.GetProgresses()[0]);
        Assert.Equal(new Vector2(1, 15), AllMissions.currentMission.GetProgresses()[1]);

        // Loading the scene again starts a new run, in which 50 coins finish the single-run task.
        // Once finished, it keeps 50/50 past the run's end.
        Engine.LoadScene("gameplay");
        AllMissions.currentMission.CheckAchievements(MissionActionType.COIN_COLLECTED, 50);
        EndRun();
        Assert.Equal(new[] { true, false, false }, AllMissions.currentMission.GetFinished());
        Assert.Equal(new Vector2(50, 50), AllMissions.currentMission.GetProgresses()[0]);

        // Levels 21 and 28 both ask for 200 coins in one run, each as its own task.
        Level(21);
        // At level 21, 200 coins finish the second task.
        AllMissions.currentMission.CheckAchievements(MissionActionType.COIN_COLLECTED, 200);
        Assert.True(AllMissions.currentMission.GetFinished()[1]);
        Level(28);
        // Level 28's task with the same goal starts unfinished, so the level 21 progress does not
        // carry over to it.
        Assert.False(AllMissions.currentMission.GetFinished()[0]);
        NoErrors();
    }

    [Fact]
    public void BuyingATaskTakes5000CoinsAndTooFewLeadToTheInAppScreen()
    {
        Start("menu");
        // Exactly 5000 coins buy a task, and the balance drops to 0.
        Do("call TotalCoins AddCoins 5000", "click BuyTask2", "click ConfirmBuy");
        Assert.Equal(0, Balance("currency_coin"));
        Assert.NotNull(Find("TaskTick2"));
        Do("click BuyTask2");
        Assert.Null(Find("BuyTaskPopUp")); // a finished task is not sold again

        // 4999 coins are one short. Nothing is paid, the task stays open and the confirm popup
        // gives way to the insufficient-coins panel.
        Do("call TotalCoins AddCoins 4999", "click BuyTask1", "click ConfirmBuy");
        Assert.Equal(4999, Balance("currency_coin"));
        Assert.False(AllMissions.currentMission.GetFinished()[0]);
        Assert.Null(Find("BuyTaskPopUp"));
        Assert.NotNull(Find("InsufficientCoins"));

        // Dismissing the panel leaves the missions screen for the in-app purchase menu.
        Do("click InsufficientOk");
        Assert.Null(Find("InsufficientCoins"));
        Assert.Null(Find("Missions"));
        Assert.NotNull(Find("BuyWhatYouNeed"));
        Assert.NotNull(Find("InAppMenu"));
        Assert.Equal(MainMenuScreens.MenuScreens.InnAppmenu, MainMenuScreens.currentScreen);
        NoErrors();
    }

    [Fact]
    public void TheLastLevelPaysThenNoMoreMissions()
    {
        // Level 39 pays 1000 + 100 x 38; level 40 is the last: its tasks done pay nothing.
        Start("menu");
        Relaunch("menu", "Last Rewarded Mission", 37);
        // The multiplier count is set to 5 so that the level-up's increment can be seen as 6.
        PlayerPrefs.SetInt("MultiplierCount_Ingame", 5);
        FinishLevel();
        Assert.Equal(4800, Balance("currency_coin"));
        Assert.Equal(6, PlayerPrefs.GetInt("MultiplierCount_Ingame"));
        Assert.Null(Find("NoMoreMissions"));

        // Finishing the last level changes neither coins nor multiplier. The screen shows Level 40
        // with the no-more-missions notice and no reward button.
        FinishLevel();
        Assert.Equal(4800, Balance("currency_coin"));
        Assert.Equal(6, PlayerPrefs.GetInt("MultiplierCount_Ingame"));
        Assert.Equal("Level 40", TextOf("MissionsLevel"));
        Assert.NotNull(Find("NoMoreMissions"));
        Do("wait 1");
        Assert.Null(Find("GetReward"));
        NoErrors();
    }

    // ---- helpers ----

    /// <summary>Touches each next letter of the word once it is laid.</summary>
    void CollectLetters(int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Indexed by the number already collected, so it always picks the next letter of the
            // word, wherever the word stands.
            string letter = "Letter_" + DailyChallenge.lettersToCollect[DailyChallenge.lettersCollected.Count] + "(Clone)";
            // Each letter gets up to 15 s to be laid before Until gives up with its name.
            Until(() => Find(letter) != null, 15, letter);
            Do("touch " + letter);
        }
    }

    void TapCircles(int hits)
    {
        for (int i = 0; i < hits; i++)
        {
            // Waits for a circle that has not yet been clicked, so each loop pass lands exactly
            // one hit on a fresh circle.
            Until(() => Find("Circle") != null && !SpawnCircles.wasClicked, 5, "a circle to tap");
            Do("click Circle");
        }
    }

    void NextCircle()
    {
        // NextCircle allows 1 s for a circle to show, then up to 3 s for it to vanish or move. A
        // new position marks the next circle, even though the object name stays the same.
        Until(() => Find("Circle") != null, 1, "the circles");
        Vector3 at = Find("Circle").transform.position;
        Until(() => Find("Circle") == null || !Find("Circle").transform.position.Equals(at), 3, "the next circle");
    }

    void EndRun()
    {
        // Killing the player is the shared way to end a run. The end panel within 2 s shows that
        // the run-end handling has happened.
        Do("call BossSystem KillPlayer", "wait 2");
        Assert.NotNull(Find("EndPanel"));
    }

    void FinishLevel()
    {
        // Marks all three tasks as finished, then refreshes the missions screen so the reward
        // button is there to click.
        for (int task = 1; task <= 3; task++) AllMissions.currentMission.FinishTask(task);
        Do("call Missions Refresh", "click GetRewardButton", "wait 1");
    }
}
