/*
 * Each test plays the game through the shared harness and checks what it did. A test starts a
 * scene, sets the store, prefs or mission level it needs, and then issues typed commands: `wait`
 * steps time, while `touch`, `click`, `call` and `mouse` act on objects by name. Its asserts read
 * the scene's objects, store balances, prefs, achievements and logged analytics events. Most tests
 * end with NoErrors, so an exception logged by any game code also fails the test. Start puts the
 * game's plain static fields back, so statics assigned here do not carry into the next test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class GameplayTests : Harness
{
    // ---- Items in a run ----

    [Fact]
    public void ACollectedItemRaisesItsBalanceAndTellsTheMission()
    {
        Start("gameplay");
        // Level(30) sets lastRewardedMission to 28 and then asks AllMissions to pick the current
        // mission from that.
        Level(30); // "pick up a huge swig"
        Do("wait 10");
        // The item must already lie ahead of the player, or the touch below would find nothing to
        // pick up.
        Assert.Contains(Engine.SceneObjects, g => g.name == "HugeSwigItem(Clone)" && g.transform.position.z > PlayerController.thisPosition.z);
        // The count is taken before touching, so a drop of exactly two shows that each touch
        // removed one copy.
        int laid = Laid("HugeSwigItem", "MultiplierItem").Length;
        Do("touch HugeSwigItem(Clone)", "touch MultiplierItem(Clone)");
        Assert.Equal(laid - 2, Laid("HugeSwigItem", "MultiplierItem").Length);
        Assert.Equal(1, Balance("huge_swig"));
        Assert.Equal(1, Balance("multiplier"));
        Assert.False(Task("pick_up_1_huge_swig").IsLocked);
        // One huge swig is far short of the 30 that unlock Sloopy, so her purchase flag must stay
        // unset.
        Assert.Equal(0, PlayerPrefs.GetInt("isPlayer1Purchased", 0)); // 30 unlock Sloopy
        NoErrors();
    }

    [Fact]
    public void ItemsArePlacedByTheirFrequenciesInTheRowsLaidAhead()
    {
        Start("gameplay");
        Do("wait 10");
        // Eleven lay calls (0.1 s, then every second), one item kind each at most: a start-up on
        // the 7th, unlocking items on the 5th and 10th, letters on the 3rd, 6th and 9th, power-ups
        // on the 2nd, 4th and 8th. Batches are laid on the 1st, 4th, 7th and 10th, each with one
        // of a kind: the power-ups of the 2nd and 4th make one.
        Assert.Single(Laid("HeadStartItem", "MultiplierItem"));
        // The 5th and 10th calls lay one unlocking item each, which gives two.
        Assert.Equal(2, Laid("HugeSwigItem", "DoubleBurgerItem", "ChocolateDonutItem", "PizzaItem").Length);
        Assert.Equal(3, Laid("Letter_").Length);
        // There are three power-up calls, but the 2nd and 4th share a batch, which leaves two
        // power-ups.
        Assert.Equal(2, Laid("MagnetPowerUp", "ShieldPowerUp", "ForceFieldPowerUp").Length);
        // Each in a lane, in the middle of a row after the first batch (which ends at z 200).
        Assert.All(Laid("HeadStartItem", "MultiplierItem", "HugeSwigItem", "DoubleBurgerItem", "ChocolateDonutItem", "PizzaItem", "Letter_", "MagnetPowerUp", "ShieldPowerUp", "ForceFieldPowerUp"), g =>
        {
            Vector3 p = g.transform.position;
            Assert.Contains(p.x, new[] { -2f, 0f, 2f });
            // Rows are 15 units apart from an offset of 87.5: 222.5 passes, since 135 is 9 × 15,
            // while 215 fails with a remainder of 7.5.
            Assert.True(p.z > 200 && (p.z - 87.5f) % 15 == 0, g.name + " at " + p.z);
        });
        NoErrors();
    }

    [Fact]
    public void EnoughUnlockingItemsUnlockTheirCharacter()
    {
        Start("gameplay");
        Level(7); // "unlock 3 new characters"
        // With 29 in the store and the one touched below, the balance reaches exactly 30.
        StoreInventory.GiveItem("huge_swig", 29); // collected in earlier runs; 30 unlock Sloopy
        Do("wait 10", "touch HugeSwigItem(Clone)");
        Assert.Equal(30, Balance("huge_swig"));
        Assert.Equal(1, PlayerPrefs.GetInt("isPlayer1Purchased", 0));
        Assert.Equal(1f, Task("unlock_3_new_characters").Progress.x);
        // Exactly one analytics event shows the unlock was reported once and not on every later
        // frame.
        Assert.Equal(1, Unlocks());
        // From then on her item is no longer laid, while the other characters' items still are.
        string[] unlocking = { "HugeSwigItem", "DoubleBurgerItem", "ChocolateDonutItem", "PizzaItem" };
        // The set starts with the items already laid, and HashSet.Add returns false for those, so
        // the Where keeps only copies laid during the 40 one-second waits.
        var seen = new HashSet<GameObject>(Laid(unlocking));
        var laid = new List<string>();
        for (int i = 0; i < 40; i++)
        {
            Do("wait 1");
            laid.AddRange(Laid(unlocking).Where(seen.Add).Select(g => g.name));
        }
        Assert.DoesNotContain("HugeSwigItem(Clone)", laid);
        // This guards against the check above passing only because nothing was laid at all.
        Assert.NotEmpty(laid);
        NoErrors();
    }

    static int Unlocks()
    {
        // Each unlock paid for with items logs this one event string, so counting the strings
        // counts the unlocks.
        return GoogleAnalyticsV4.LoggedEvents.Count(e => e == "Main menu/Animal purchased/Purchased with items/0");
    }

    // ---- Shurikens and breakables ----

    [Fact]
    public void SloopysShurikenIsThrownAheadCountsAndPutsOutEveryFire()
    {
        Start("menu");
        // The flag is set before the selection, so the Next button can move to Sloopy.
        PlayerPrefs.SetInt("isPlayer1Purchased", 1); // unlocked by her items
        ToGameplay("Next");
        Level(7); // "throw 50 shurikens"
        // This steps frame by frame for up to 60 seconds until something tagged Fire exists, and
        // it fails otherwise.
        Until(() => Fires() > 0, 60, "a fire");
        Do("click Throw");
        Assert.Equal(1f, Task("throw_50_shurrikens").Progress.x);
        // A single throw both counts once for the mission and leaves no fire anywhere in the
        // scene.
        Assert.Equal(0, Fires());
        // It flies ahead, faster than the player, and is gone after a while.
        float ahead = Find("Shuriken(Clone)").transform.position.z - PlayerController.thisPosition.z;
        Do("wait 1");
        // After one second it must have gained more than 15 units on the player.
        Assert.True(Find("Shuriken(Clone)").transform.position.z - PlayerController.thisPosition.z > ahead + 15);
        Do("wait 2.5");
        Assert.Null(Find("Shuriken(Clone)"));
        NoErrors();
    }

    [Fact]
    public void OnlyWhatAShurikenBreaksCountsAndMayHoldACoin()
    {
        Start("gameplay");
        Level(10); // "destroy 10 obstacles"
        Do("wait 18");
        int fires = Fires();
        Assert.True(fires > 0);
        // The field is assigned here, and the next test's Start restores it.
        GameController.coinInBarrelProbability = 101; // a coin every time

        // The player runs through a barrel: debris just ahead, no coin, no credit.
        GameObject barrel = Nearest("Barrel");
        Do("touch " + barrel.name);
        // A destroyed object converts to false, so this checks that the barrel is gone.
        Assert.False(barrel);
        Assert.InRange(Find("BrokenBarrel(Clone)").transform.position.z - PlayerController.thisPosition.z, 0f, 2f);
        Assert.False(PlayerController.isBarrelBroken);
        Assert.Null(Find("Coin(Clone)"));
        // Breaking a barrel by running into it gives the mission no progress.
        Assert.Equal(0f, Task("destroy_10_obstacles").Progress.x);

        // A shuriken meets one: debris and a coin where it stood, and the credit.
        Do("click Throw");
        Assert.Equal(fires, Fires()); // not a fire-destroying character
        barrel = Nearest("Barrel");
        Vector3 at = barrel.transform.position;
        Do("touch " + barrel.name + " Shuriken(Clone)");
        Assert.False(barrel);
        Assert.Null(Find("Shuriken(Clone)"));
        Assert.Contains(Engine.SceneObjects, g => g.name == "BrokenBarrel(Clone)" && g.transform.position.Equals(at));
        // The coin appears at the barrel's x and z, raised to a height of 1.2.
        Assert.Equal(new Vector3(at.x, 1.2f, at.z), Find("Coin(Clone)").transform.position);
        Assert.Equal(1f, Task("destroy_10_obstacles").Progress.x);

        // Debris goes after a second; a power-up it released stays.
        for (int i = 0; i < 12; i++) Do("call GameController GenerateBrokenPots");
        Do("wait 1.5");
        // After 1.5 s no debris copy is left, which covers the one-second lifetime.
        Assert.Empty(Laid("BrokenBarrel", "BrokenPot"));
        int released = Engine.SceneObjects.Count(g => g.name.StartsWith("Broken") && g.name.Contains("PowerUp"));
        Assert.True(released > 0);
        // Each released power-up adds one to the saved brokenCount.
        Assert.Equal(released, PlayerPrefs.GetInt("brokenCount", 0));
        NoErrors();
    }

    static int Fires()
    {
        return Engine.SceneObjects.Count(g => g.tag == "Fire");
    }

    // ---- Starting bonuses ----

    [Fact]
    public void StartingBonusesSpendOneAndGiveTheirBonus()
    {
        Start("menu");
        PlayerPrefs.SetInt("MultiplierCount_Ingame", 3); // two finished mission levels
        StoreInventory.GiveItem("head_start", 2);
        StoreInventory.GiveItem("multiplier", 1);
        ToGameplay();
        // The start counts show the store balances given above.
        Assert.Equal("2", TextOf("HeadStartCount"));
        Assert.Equal("1", TextOf("MultiplierStartCount"));
        // The bonus panel fades in because at least one bonus is owned.
        Assert.Equal("FadeIn", Get<Animator>("StartingBonuses").lastTrigger);

        Do("click HeadStartButton", "click MultiplierButton");
        Assert.Equal(1, Balance("head_start"));
        Assert.Equal(0, Balance("multiplier"));
        // A used bonus button leaves the scene, so it can't be pressed twice in a run.
        Assert.Null(Find("HeadStartButton"));
        Assert.Null(Find("MultiplierButton"));
        Assert.Equal(10, Ace_IngameUiControl.Static.multiplierValue);
        // The head start lifts the player to a height of 21.
        Assert.Equal(21f, PlayerController.thisPosition.y);

        Do("wait 5");
        // Coins for the flight are laid ahead at the flying height.
        Assert.Contains(Engine.SceneObjects, g => g.name.StartsWith("FlyCoins") && g.transform.position.y == 21f && g.transform.position.z > PlayerController.thisPosition.z);
        // A score that is a multiple of 10 fits the multiplier value of 10 set above.
        Assert.Equal(0, int.Parse(TextOf("Score")) % 10);
        Assert.Equal("FadeOut", Get<Animator>("StartingBonuses").lastTrigger);
        Assert.Equal("ShowInGamePowerUpsPanel", Get<Animator>("InGamePowerUps").lastTrigger);
        NoErrors();
    }

    [Fact]
    public void StartingBonusesWithNoneLeftDoNothing()
    {
        Start("gameplay");
        // With no balance, neither click spends anything, removes its button, starts flying or
        // changes the multiplier.
        Do("click HeadStartButton", "click MultiplierButton");
        Assert.NotNull(Find("HeadStartButton"));
        Assert.NotNull(Find("MultiplierButton"));
        Assert.False(Get<PlayerController>("Player").isFlyModeIndicator);
        Assert.Equal(1, Ace_IngameUiControl.Static.multiplierValue);
        NoErrors();
    }

    [Fact]
    public void AHeadStartHoldsObstaclesWhileFlyingAndLaysThemAfter()
    {
        Start("gameplay");
        StoreInventory.GiveItem("head_start", 1);
        Do("wait 4", "click HeadStartButton");
        PlayerController player = Get<PlayerController>("Player");
        // This is the farthest obstacle at the moment of launch; nothing may be laid past it while
        // the player flies.
        float before = Laid("Obstacle").Max(g => g.transform.position.z);
        Do("wait 26");
        Assert.True(player.isFlyModeIndicator);
        Assert.DoesNotContain(Laid("Obstacle"), g => g.transform.position.z > before);

        // This waits up to 5 seconds for the flight to end.
        Until(() => !player.isFlyModeIndicator, 5, "the landing");
        float landed = PlayerController.thisPosition.z;
        Do("wait 2");
        Assert.Equal(0f, PlayerController.thisPosition.y);
        GameObject[] after = Laid("Obstacle").Where(g => g.transform.position.z > before).ToArray();
        Assert.NotEmpty(after);
        // Obstacles laid after the landing start at least 158 units past the landing point.
        Assert.All(after, g => Assert.True(g.transform.position.z >= landed + 158f));
        NoErrors();
    }

    [Fact]
    public void DailyBonusesComeOncePerNewDayToOwnersOfTheDailyItems()
    {
        Start("menu");
        // Yesterday gives the DateTime.ToBinary form, so the game sees that the last play was on
        // an earlier day.
        PlayerPrefs.SetString("lastDatePlayed", Yesterday());
        StoreInventory.GiveItem("multiplier_daily_item", 1);
        ToGameplay();
        Assert.Equal(1, Balance("multiplier"));
        Assert.Equal(0, Balance("head_start"));
        Assert.Equal("1", TextOf("MultiplierStartCount"));

        // Back to the menu and into another run the same day, now owning the daily head start too.
        StoreInventory.GiveItem("headstart_daily_item", 1);
        // Level 1 is loaded to return to the menu, and the short wait lets the load finish before
        // the next selection.
        Application.LoadLevelAsync(1);
        Do("wait 0.1");
        ToGameplay();
        // The second run is on the same day, so neither daily item gives anything, not even the
        // newly owned head start.
        Assert.Equal(1, Balance("multiplier"));
        Assert.Equal(0, Balance("head_start"));
        NoErrors();
    }

    // ---- In-game power-ups ----

    [Fact]
    public void ThePowerUpsTheCharacterBroughtAreLaunchedAndNamedOneAtATime()
    {
        Start("menu");
        ToGameplay(); // the ninja: a magnet and a shield
        Assert.Equal("1", TextOf("ShieldCount"));
        Assert.Equal("1", TextOf("MagnetCount"));
        Assert.Equal("0", TextOf("ForceFieldCount"));
        // The not-active overlay is shown only for a power-up with a count of zero.
        Assert.Null(Find("ShieldNotActive"));
        Assert.NotNull(Find("ForceFieldNotActive"));
        int coins = Balance("currency_coin");

        Do("click LaunchShield", "click LaunchMagnet");
        // Right after both clicks only the shield is named, and the magnet waits its turn.
        Assert.Equal("Shield", TextOf("PowerUpName"));
        Do("wait 1");
        Assert.Equal("0", TextOf("ShieldCount"));
        Assert.Equal("0", TextOf("MagnetCount"));
        Assert.NotNull(Find("ShieldNotActive"));
        Assert.Equal("Shield", TextOf("PowerUpName"));
        Assert.False(Task("daily_use_shield").IsLocked);
        // The shield launch raises the coin balance by exactly 100.
        Assert.Equal(coins + 100, Balance("currency_coin"));
        Do("wait 1.5");
        // After another 1.5 seconds the name moves on to the second launch.
        Assert.Equal("Magnet", TextOf("PowerUpName"));
        NoErrors();
    }

    [Fact]
    public void PickedUpPowerUpsCountAndWhileOnTheyDoWhatTheirNamesSay()
    {
        Start("gameplay");
        Level(2); // "pick up 2 power-ups"
        Do("wait 10", "touch MagnetPowerUp(Clone)", "touch ForceFieldPowerUp(Clone)");
        Assert.Equal("1", TextOf("MagnetCount"));
        Assert.Equal("1", TextOf("ForceFieldCount"));
        Assert.False(Task("pick_up_2_powers_up").IsLocked);

        // The magnet picks up the coins near the player, in every lane.
        GameObject coin = Get<GameController>("GameController").coin;
        float z = PlayerController.thisPosition.z;
        // Test coins are placed in the left lane low down, in the right lane high up, and in the
        // middle lane 80 units ahead.
        GameObject left = UnityEngine.Object.Instantiate(coin, new Vector3(-2f, 1.5f, z + 5f), Quaternion.identity);
        GameObject right = UnityEngine.Object.Instantiate(coin, new Vector3(2f, 8f, z + 8f), Quaternion.identity);
        GameObject far = UnityEngine.Object.Instantiate(coin, new Vector3(0f, 1.5f, z + 80f), Quaternion.identity);
        int coins = Balance("currency_coin");
        Do("click LaunchMagnet");
        // A collected coin is destroyed, so a false conversion means the magnet took it.
        Assert.False(left);
        Assert.False(right);
        Assert.True(far);
        // The test checks for at least two, because the magnet may also take coins the game laid
        // nearby.
        Assert.True(Balance("currency_coin") >= coins + 2);

        // The multiplier doubles the score's growth.
        InGamePowerUpsManager.MultiplierCount = 1;
        int score = int.Parse(TextOf("Score"));
        Do("wait 1");
        int before = int.Parse(TextOf("Score")) - score;
        Do("click LaunchMultiplier");
        score = int.Parse(TextOf("Score"));
        Do("wait 1");
        // The ±3 margin allows for how frames fall within each one-second wait.
        Assert.InRange(int.Parse(TextOf("Score")) - score, 2 * before - 3, 2 * before + 3);

        // The force field blows up what the player meets, a fire burns too, and the run goes on.
        Do("wait 3");
        Assert.NotNull(Find("Fire1"));
        Do("click LaunchForceField", "touch Fire1");
        Assert.Null(Find("Fire1"));
        Assert.Null(Find("EndPanel"));
        // The force field's explosion must be playing and not only present.
        Assert.Contains(Engine.SceneObjects, g => g.name.StartsWith("Explosion") && g.GetComponent<ParticleSystem>().isPlaying);
        Assert.Contains(Engine.SceneObjects, g => g.name.StartsWith("Burning"));
        Assert.False(PlayerController.isPlayerDead);

        // With the 2X multiplier bought, a coin counts double.
        Relaunch("gameplay", "2XMultiplier", 1);
        coins = Balance("currency_coin");
        Do("wait 5", "touch Coins(Clone)");
        Assert.Equal(coins + 2, Balance("currency_coin"));
        NoErrors();
    }

    [Fact]
    public void ALaunchIsRefusedWhileTheSameOneIsOn()
    {
        Start("menu");
        PlayerPrefs.SetInt("isPlayer4Purchased", 1); // Chicky, unlocked by her items
        ToGameplay("Previous");
        Assert.Equal("2", TextOf("ForceFieldCount"));
        // The second click comes while the first force field is on, so the count drops by one and
        // not two.
        Do("click LaunchForceField", "click LaunchForceField", "wait 1");
        Assert.Equal("1", TextOf("ForceFieldCount"));
        Assert.Equal("Force field", TextOf("PowerUpName"));
        // A single trigger on the name animator shows that the refused launch did not show the
        // name again.
        Assert.Single(Get<Animator>("PowerUpName").triggers);
        Assert.False(Task("daily_use_force_field").IsLocked);

        Do("wait 10", "click LaunchForceField", "wait 1"); // the first has run out
        Assert.Equal("0", TextOf("ForceFieldCount"));
        NoErrors();
    }

    // ---- Moving parts ----

    [Fact]
    public void PartsMoveAsThePlayerNears()
    {
        Start("gameplay");
        Do("wait 1");
        Assert.NotNull(Find("StartingWorld")); // passed at once, it goes 3 s after it left the view
        Vector3 camera = Find("CameraTarget").transform.localPosition;
        // After one second the camera target has moved about 2 units from its start.
        Assert.InRange(camera.magnitude, 1.9f, 2.3f); // 2 units a second towards its place
        Do("wait 13");
        Assert.Null(Find("StartingWorld"));
        Assert.Equal(new Vector3(0f, 3f, -6f), Find("CameraTarget").transform.localPosition);
        // The fires of an obstacle at z 335 light when the player is 20 units from it.
        Assert.Null(Find("Fire1"));
        Do("wait 1");
        Assert.NotNull(Find("Fire1"));

        Do("call GameController GenerateWeapon");
        Quaternion spin = Find("Shuriken(Clone)").transform.rotation;
        Do("wait 0.1");
        // The rotation changes within 0.1 s, so the shuriken spins as it flies.
        Assert.NotEqual(spin, Find("Shuriken(Clone)").transform.rotation);

        Do("call FX Explode", "call FX Burn");
        Assert.Contains(Engine.SceneObjects, g => g.name.StartsWith("Explosion") && g.GetComponent<ParticleSystem>().isPlaying);
        Assert.Contains(Engine.SceneObjects, g => g.name.StartsWith("Burning"));
        Do("wait 1.1");
        // The burn effect is gone after 1.1 seconds.
        Assert.DoesNotContain(Engine.SceneObjects, g => g.name.StartsWith("Burning"));

        Until(() => Find("Wheels") != null, 100, "a cart");
        float wheels = Find("Wheels").transform.localRotation.eulerAngles.z;
        Do("wait 0.1");
        // The wheels turn 50 degrees per 0.1 s, wrapped at 360: for example, 340 becomes 30.
        Assert.Equal((wheels + 50f) % 360f, Find("Wheels").transform.localRotation.eulerAngles.z, 1);
        NoErrors();
    }

    [Fact]
    public void MovingObstaclesComeAtThePlayerOnlyOnceInView()
    {
        Start("gameplay");
        Do("wait 13");
        // The farthest copy of Obstacle6 is the one laid furthest ahead of the player.
        GameObject obstacle = Laid("Obstacle6").OrderBy(g => g.transform.position.z).Last();
        Do("wait 2");
        Assert.Equal(395f, obstacle.transform.position.z); // laid there, over 60 ahead: not seen yet
        Assert.True(395f - PlayerController.thisPosition.z > 60f);
        Do("wait 1.5");
        float z = obstacle.transform.position.z;
        Assert.True(z < 395f);
        Do("wait 1");
        // Once in view it comes at the player at 6 units a second.
        Assert.Equal(z - 6f, obstacle.transform.position.z, 1);

        // This waits up to 100 seconds for a cart to come within 50 units of the player.
        Until(() => Laid("Obstacle7").Any(g => g.transform.position.z - PlayerController.thisPosition.z < 50f), 100, "a cart in view");
        GameObject cart = Laid("Obstacle7").Single();
        z = cart.transform.position.z;
        Do("wait 1");
        // A cart comes at the player at 20 units a second.
        Assert.Equal(z - 20f, cart.transform.position.z, 1);
        NoErrors();
    }

    [Fact]
    public void VehiclesDriveAtThePlayerOnlyWhenNearAndWhileHeLives()
    {
        Start("gameplay");
        GameObject vehicle = Get<ObstacleGenerator>("ObstacleGenerator").obstaclesSet[4];
        GameObject near = UnityEngine.Object.Instantiate(vehicle, new Vector3(0f, 0f, 60f), Quaternion.identity);
        GameObject far = UnityEngine.Object.Instantiate(vehicle, new Vector3(2f, 0f, 200f), Quaternion.identity);
        Do("wait 1");
        // The near copy, 60 units ahead, moves 10 units in one second, while the far copy at 200
        // stays where it was laid.
        Assert.Equal(50f, near.transform.position.z, 1);
        Assert.Equal(200f, far.transform.position.z);
        Do("call BossSystem KillPlayer", "wait 1");
        // After the player dies the near vehicle stays at 50.
        Assert.Equal(50f, near.transform.position.z, 1);
        NoErrors();
    }

    [Fact]
    public void TheCharacterOnTheMenuTurnsWithTheMouse()
    {
        Start("menu");
        Do("click Play", "mouse 180 0");
        // A mouse x of 180 turns the character to 270 degrees, and a mouse x of 0 turns it back to
        // 180, so it follows the pointer both ways.
        Assert.Equal(270f, Find("Ninja").transform.localRotation.eulerAngles.y, 1);
        Do("mouse 0 0");
        Assert.Equal(180f, Find("Ninja").transform.localRotation.eulerAngles.y, 1);
        NoErrors();
    }
}
