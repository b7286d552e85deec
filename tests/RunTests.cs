/*
 * Drives the runner scene through the Harness with waits, swipes, touches, clicks and keys. The
 * tests check the player's position, the score, the objects laid ahead and behind, and the pause
 * and end panels. FirstBatch rebuilds from an easy road template the cells its opening rows should
 * lay, and Cell turns each object into a text key of name and rounded position. The two are
 * compared with the scene as sets of strings. Ahead counts laid objects beyond the player's z.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests : Harness
{
    [Fact]
    public void RunLaysObstaclesAheadAndEndsWithTheEndPanel()
    {
        Start("gameplay");
        // The multiplier that nineteen finished mission levels would have raised to 20.
        Get<Ace_IngameUiControl>("UI").multiplierValue = 20;
        Do("wait 10");
        float z = PlayerController.thisPosition.z;
        // At ×20, a score of 4000 needs about 200 units run, so both the distance and the score
        // show that the multiplier took effect.
        Assert.True(z > 150);
        Assert.Contains(Engine.SceneObjects, g => g.name.StartsWith("Obstacle") && g.transform.position.z > z);
        int score = int.Parse(TextOf("Score"));
        Assert.True(score >= 4000, "score " + score);
        // Recorded so the check after death can show that nothing more is laid once the run ends.
        int ahead = Ahead("Obstacle");

        Do("call BossSystem KillPlayer", "wait 2");
        Assert.NotNull(Find("EndPanel"));
        Assert.Equal(score.ToString(), TextOf("EndScore"));
        // After the end the player no longer moves, and the score on the end panel equals the last
        // in-game score.
        Assert.Equal(z, PlayerController.thisPosition.z);
        Assert.Equal(ahead, Ahead("Obstacle"));
        // RUN_ENDED with the score reaches level 1's "score 4000 points"; the highscore is kept.
        Assert.False(AchievementManager.GetAchievement("score_300_points").IsLocked);
        Assert.Equal(score, PlayerPrefs.GetInt("Highscore", 0));
        // A new highscore unlocks the daily beat-highscore achievement, which the pause test shows
        // staying locked otherwise.
        Assert.False(AchievementManager.GetAchievement("daily_beat_highscore").IsLocked);
        NoErrors();
    }

    [Fact]
    public void SwipesMoveAndJumpACoinCountsTheShieldTakesAHitAndAnObstacleEndsTheRunBackToTheMenu()
    {
        Start("menu");
        ToGameplay(); // the ninja: a magnet and a shield
        Do("wait 5", "swipe left");
        // The lanes stand at x -2, 0 and 2. One swipe left from the middle reaches -2, and three
        // swipes right stop at the right lane, 2.
        Assert.Equal(-2f, PlayerController.thisPosition.x);
        Do("swipe right", "swipe right", "swipe right");
        Assert.Equal(2f, PlayerController.thisPosition.x);
        Do("swipe up");
        Assert.Equal(5f, PlayerController.thisPosition.y);
        // A jump rises to y 5 and counts once towards the jump task.
        Assert.Equal(1f, Task("jump_15_times").Progress.x);
        Do("wait 1");
        Assert.Equal(0f, PlayerController.thisPosition.y);
        Do("swipe up", "swipe down"); // a roll brings the player down at once
        Assert.Equal(0f, PlayerController.thisPosition.y);

        int coins = Balance("currency_coin");
        Do("touch Coins(Clone)");
        Assert.Equal(coins + 1, Balance("currency_coin"));
        Assert.Equal(1f, Task("collect_20_coins").Progress.x);

        // The shield takes one hit and is spent; the next obstacle catches the player.
        Do("click LaunchShield");
        GameObject first = Nearest("Obstacle");
        Do("touch " + first.name);
        // The shield destroys the obstacle it hits, so Unity's boolean conversion of the destroyed
        // object is false and the run goes on.
        Assert.False(first);
        Assert.Null(Find("EndPanel"));
        Do("touch " + Nearest("Obstacle").name, "wait 2");
        Assert.NotNull(Find("EndPanel"));
        // Once the run is over, swipes no longer move the player.
        Do("swipe left");
        Assert.Equal(2f, PlayerController.thisPosition.x);

        Do("click BackToMenu", "wait 0.1");
        Assert.Equal("menu", Engine.CurrentScene);
        // A new run from the menu starts without the end panel and lays obstacles ahead again.
        ToGameplay();
        Do("wait 5");
        Assert.Null(Find("EndPanel"));
        Assert.True(PlayerController.thisPosition.z > 80);
        Assert.True(Ahead("Obstacle") > 0);
        NoErrors();
    }

    [Fact]
    public void PauseHoldsTheRunTheBackKeyResumesItAndALowerScoreKeepsTheHighscore()
    {
        Start("gameplay");
        // Paused just before the next rows would be laid.
        Do("wait 5.9", "click Pause");
        float z = PlayerController.thisPosition.z;
        string score = TextOf("Score");
        int ahead = Ahead("");
        Do("wait 3");
        Assert.NotNull(Find("PausePanel"));
        // While paused, the position, the score and the number of laid objects ahead all stay the
        // same for three seconds.
        Assert.Equal(z, PlayerController.thisPosition.z);
        Assert.Equal(score, TextOf("Score"));
        Assert.Equal(ahead, Ahead(""));

        Do("key Escape");
        Assert.Null(Find("PausePanel"));
        Do("wait 2");
        // After resuming, the player covers more than 30 units in two seconds.
        Assert.True(PlayerController.thisPosition.z > z + 30);
        Assert.NotEqual(score, TextOf("Score"));

        // A highscore set far above this run's score must be kept, and the daily achievement stays
        // locked.
        PlayerPrefs.SetInt("Highscore", 1000000);
        Do("call BossSystem KillPlayer", "wait 2");
        Assert.NotNull(Find("EndPanel"));
        Assert.Equal(1000000, PlayerPrefs.GetInt("Highscore", 0));
        Assert.True(AchievementManager.GetAchievement("daily_beat_highscore").IsLocked);
        NoErrors();
    }

    [Fact]
    public void TheFirstBatchIsTheLastEightRowsOfAnEasyTemplateFromZ80()
    {
        Start("gameplay");
        Do("wait 0.2");
        // Each clone becomes a name-and-position key, so the set comparison ignores order and
        // float noise beyond one decimal.
        var laid = new HashSet<string>(Engine.SceneObjects.Where(g => g.name.EndsWith("(Clone)"))
            .Select(g => Cell(g.name, g.transform.position)));
        Assert.NotEmpty(laid);
        // At least one easy template must produce exactly the laid set. The message lists what was
        // laid.
        Assert.True(RoadTemplates.easyTemplates.Any(t => FirstBatch(t).SetEquals(laid)), string.Join("; ", laid));
    }

    // Obstacle ids index obstaclesSet from 1 and stand in their lane (ids of 25 and up at x 0);
    // 100 added lays coins, at 8 over an obstacle of 13 or less, else at 1.5.
    static HashSet<string> FirstBatch(int[,] template)
    {
        float[] lanes = { -2f, 0f, 2f };
        var cells = new HashSet<string>();
        // Rows are read backwards from the template's last row. That row lands at z 80, and each
        // earlier row 15 further on, so the eighth lands at z 185.
        int last = template.GetLength(0) - 1;
        for (int row = 0; row < 8; row++)
            for (int lane = 0; lane < 3; lane++)
            {
                // A cell of 105, for example, gives id 5: coins at y 8 over Obstacle5 in that
                // lane. A cell of 100 gives only coins at y 1.5. A cell of 30 gives Obstacle30 at
                // x 0.
                int cell = template[last - row, lane], id = cell % 100;
                float z = 80 + 15 * row;
                if (cell >= 100) cells.Add(Cell("Coins(Clone)", new Vector3(lanes[lane], id > 0 && id <= 13 ? 8f : 1.5f, z)));
                if (id > 0) cells.Add(Cell("Obstacle" + id + "(Clone)", new Vector3(id >= 25 ? 0f : lanes[lane], 0f, z)));
            }
        return cells;
    }

    static string Cell(string name, Vector3 p)
    {
        // Invariant culture keeps the decimal point a dot in every locale, so the keys built here
        // and from the scene always match.
        return string.Format(CultureInfo.InvariantCulture, "{0} {1:F1} {2:F1} {3:F1}", name, p.x, p.y, p.z);
    }

    [Fact]
    public void GroundEvery30UnitsWorldsSwitchAndWhatIsLeftBehindGoes()
    {
        Start("gameplay");
        // For each ground z, this records the second it was first seen and the piece's name, which
        // the world checks below rely on.
        var firstSeen = new Dictionary<float, KeyValuePair<int, string>>();
        float z = 0f;
        for (int second = 1; second <= 40; second++)
        {
            Do("wait 1");
            z = PlayerController.thisPosition.z;
            foreach (GameObject g in Engine.SceneObjects.Where(g => g.name.StartsWith("Ground")))
                if (!firstSeen.ContainsKey(g.transform.position.z))
                    firstSeen[g.transform.position.z] = new KeyValuePair<int, string>(second, g.name);
            // Checked once a second: nothing laid stays much more than 100 units behind.
            Assert.DoesNotContain(Engine.SceneObjects, g => g.name.EndsWith("(Clone)") && g.transform.position.z < z - 130);
        }
        // What is less than 100 units behind stays: three pieces at least, 30 units apart.
        Assert.True(Engine.SceneObjects.Count(g => g.name.StartsWith("Ground") && g.transform.position.z < z) >= 3);

        List<float> zs = firstSeen.Keys.OrderBy(k => k).ToList();
        // The first ground piece is at z 240, and the following pieces are spaced 30 apart to
        // within two decimals.
        Assert.Equal(240f, zs[0]);
        Assert.All(zs.Zip(zs.Skip(1), (a, b) => b - a), step => Assert.Equal(30f, step, 2));
        // Ground is always laid more than 200 units ahead of the player.
        Assert.True(zs.Last() > z + 200);
        // The first world until 20 s, the second until 35 s, then the first again.
        string[] first = { "GroundCity(Clone)", "GroundBridge(Clone)" };
        // Seconds 20–21 and 35–36 are left out as the margins of the switch. Outside them, each
        // world's pieces are checked by when they first appeared.
        Assert.All(firstSeen.Values.Where(v => v.Key <= 19 || v.Key >= 37), v => Assert.Contains(v.Value, first));
        Assert.All(firstSeen.Values.Where(v => v.Key >= 22 && v.Key <= 34), v => Assert.DoesNotContain(v.Value, first));
        Assert.Contains(firstSeen.Values, v => v.Key >= 22 && v.Key <= 34);
        Assert.Contains(firstSeen.Values, v => v.Key >= 37);
        NoErrors();
    }

    static int Ahead(string prefix)
    {
        return Laid(prefix).Count(g => g.transform.position.z > PlayerController.thisPosition.z);
    }
}
