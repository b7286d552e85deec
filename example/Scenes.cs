// The scenes, built as the engine's scene files would hold them: the game's own components on
// blank placeholders (a GameObject, a Text, an Image, a Button) with the field values an engine
// scene would set. Scenes: "menu" (level 1), "loading", "gameplay", "piano", "facebook" (level 2).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Scenes builds every scene in code. Start resets the engine and installs Build as the scene
/// builder and View as the per-frame hook. Build then picks a scene method by name, and that method
/// creates placeholders and wires components by assigning their fields directly.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// One simulated frame lasts 0.05 s, which is 20 frames a second; every step taken by Commands
    /// uses this value.
    /// </summary>
    public const float FrameTime = 0.05f;

    /// <summary>Names of the panels that "show" reports while they are active.</summary>
    public static readonly HashSet<string> Panels = new HashSet<string>();

    /// <summary>A fresh start of the program in the named scene, after its first frame.</summary>
    public static void Start(string scene)
    {
        // The engine and the panel names are reset before the hooks are set and the scene is
        // loaded. The single step afterwards lets the new scene run its first frame before any
        // command.
        Engine.Reset();
        Panels.Clear();
        Engine.SceneBuilder = Build;
        Engine.Frame = View;
        // The position in this array is the level number: 0 is "loading", 1 is "menu" and 2 is
        // "facebook". The Facebook scene's back button loads level 1 and so returns to the menu.
        Engine.Levels = new[] { "loading", "menu", "facebook" };
        Engine.LoadScene(scene);
        Engine.Step(FrameTime);
    }

    public static void Build(string scene)
    {
        switch (scene)
        {
            case "menu": Menu(); break;
            case "loading": Loading(); break;
            case "gameplay": Gameplay(); break;
            case "piano": Piano(); break;
            case "facebook": Facebook(); break;
            // An unknown scene name throws ArgumentException.
            default: throw new ArgumentException("no scene " + scene);
        }
    }

    // ---- placeholders ----

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // SetParent with false keeps the new object's local transform as is rather than its world
        // position.
        if (parent != null) go.transform.SetParent(parent.transform, false);
        // Objects are created active and switched off afterwards when asked.
        if (!active) go.SetActive(false);
        return go;
    }

    static GameObject Panel(string name, GameObject parent, bool active)
    {
        // The name is registered in Panels so that Show lists the panel. Because Panels is a set,
        // a name used twice is stored once.
        Panels.Add(name);
        return Obj(name, parent, active);
    }

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    static Button Tap(string name, GameObject parent, UnityAction onClick)
    {
        Button b = Add<Button>(name, parent);
        // Listeners are fixed here, and Commands' click reaches them through Button.Press.
        b.onClick.AddListener(onClick);
        return b;
    }

    static GameObject Prefab(string name, params Type[] components)
    {
        // These are templates. View and Show only pick out laid objects whose names end in
        // "(Clone)", so the templates themselves are never reported.
        GameObject p = Engine.NewPrefab(name);
        foreach (Type t in components) p.AddComponent(t);
        return p;
    }

    static GameObject[] Prefabs(string name, int count, params Type[] components)
    {
        // Numbering starts at 1, so Prefabs("Obstacle", 30) makes Obstacle1 to Obstacle30, and
        // array index 4 holds Obstacle5.
        return Enumerable.Range(1, count).Select(i => Prefab(name + i, components)).ToArray();
    }

    static GameObject[] Objs(string name, int count, GameObject parent, bool active)
    {
        return Enumerable.Range(1, count).Select(i => Obj(name + i, parent, active)).ToArray();
    }

    /// <summary>What can meet the player or a shuriken: a Collider, and the tag the scripts tell it by.</summary>
    static GameObject Solid(GameObject go, string tag)
    {
        go.AddComponent<Collider>();
        // Tags are what FindGameObjectWithTag in Commands and View look for, for example "Player".
        go.tag = tag;
        return go;
    }

    /// <summary>What the camera sees, reported each frame for the world (what is laid, and the starting
    /// world): an object comes into view when it is less than 60 ahead of the player, and leaves it
    /// once it is behind the camera, 6 behind the player.</summary>
    static void View()
    {
        // With no player nothing is seen or hidden.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player == null) return;
        float z = player.transform.position.z;
        foreach (GameObject go in Engine.SceneObjects.Where(g => g.name.EndsWith("(Clone)") || g.name == "StartingWorld"))
        {
            float at = go.transform.position.z;
            // With the player at z 100, an object at 93 is hidden because it is below 94, and one
            // at 150 is shown. One at 170 gets no report at all, so it keeps whatever it was last
            // told until it comes within 60.
            if (at < z - 6f) Engine.See(go, false);
            else if (at < z + 60f) Engine.See(go, true);
        }
    }

    // ---- what every scene has ----

    static void Services()
    {
        // Every scene gets the store and an analytics object. That object is tagged "Analytics" so
        // it can be found by tag, and it carries both analytics components.
        Add<StartStore>("Store");
        GameObject analytics = Obj("Analytics");
        analytics.tag = "Analytics";
        analytics.AddComponent<StartAnalytics>().googleAnalytics = analytics.AddComponent<GoogleAnalyticsV4>();
    }

    static void Sounds(params string[] names)
    {
        SoundController sound = Add<SoundController>("Sound");
        sound.bgSound = Add<AudioSource>("BackgroundMusic", sound.gameObject);
        // The sounds array keeps the order of the names, and each AudioSource is a child of
        // "Sound".
        sound.sounds = names.Select(n => Add<AudioSource>(n, sound.gameObject)).ToArray();
    }

    static AllMissions Missions() { return Add<AllMissions>("AllMissions"); }

    static DailyChallenge Challenge(GameObject parent)
    {
        DailyChallenge c = Add<DailyChallenge>("DailyChallenge", parent);
        c.wordText = Label("Word", c.gameObject);
        c.wordCollectedText = Label("WordCollected", c.gameObject);
        c.tryToCollect = Obj("TryToCollect", c.gameObject);
        // TryToCollect starts active with its hint text, while TimeLeft is a panel that starts
        // inactive.
        Label("TryToCollectLabel", c.tryToCollect, "Collect the letters in your runs");
        c.timeLeft = Panel("TimeLeft", c.gameObject, false);
        TimeLeft left = c.timeLeft.AddComponent<TimeLeft>();
        left.hoursText = Label("Hours", c.timeLeft);
        left.minutesText = Label("Minutes", c.timeLeft);
        left.secondsText = Label("Seconds", c.timeLeft);
        c.dailyRewards = new[] { 500, 1000, 5, 2000, 10 };
        // Five rewards give six ticks, DayTick1 to DayTick6, all inactive.
        c.ticks = Objs("DayTick", c.dailyRewards.Length + 1, c.gameObject, false);
        return c;
    }

    static DailyAchievements Dailies(GameObject menuPanel, GameObject totalCoins, GameObject parent)
    {
        // The achievements menu starts hidden. Each list row is a prefab whose labels and marks
        // are its children, and the finished component is handed over as the row template.
        GameObject panel = Panel("DailyAchievementsMenu", parent, false);
        DailyAchievements d = Add<DailyAchievements>("DailyAchievements", parent);
        d.achievementsMenuParent = panel;
        d.mainMenuParent = menuPanel;
        d.totalCoinsParent = totalCoins;
        d.listAchievementsContainer = Obj("AchievementsList", panel);
        GameObject row = Prefab("AchievementRow", typeof(ListItemAchievements));
        ListItemAchievements item = row.GetComponent<ListItemAchievements>();
        item.description = Label("Description", row);
        item.rewardText = Label("Reward", row);
        item.tickMark = Obj("Tick", row);
        item.darkBG = Obj("Dark", row);
        d.itemAchievementsPref = item;
        // The back button lives inside the hidden panel, so it is only reachable while that panel
        // is active.
        Tap("AchievementsBack", panel, () => d.OnButtonClick("Back"));
        return d;
    }

    // ---- menu (level 1) ----

    static void Menu()
    {
        Services();
        Sounds("Click");
        ProVersion pro = Add<ProVersion>("ProVersion");
        // Pro is off, and the coin and gem amounts are the values the component is given.
        pro.enablePro = false;
        pro.coinsNumber = 10000;
        pro.gemsNumber = 100;
        Add<DebugScript>("Debug");
        Missions();

        GameObject canvas = Obj("Canvas");
        GameObject menu = Panel("MainMenu", canvas, true);
        GameObject coins = Panel("TotalCoins", canvas, true);
        TotalCoins total = coins.AddComponent<TotalCoins>();
        total.coinsText = Label("Coins", coins);
        GameObject logo = Obj("Logo", canvas);
        // LogoController sits on the canvas and holds the logo and the coins panel.
        LogoController logoController = canvas.AddComponent<LogoController>();
        logoController.logo = logo;
        logoController.totalCoins = coins;

        // Characters: the first is free, the others are unlocked by their items.
        GameObject selection = Panel("PlayerSelection", canvas, false);
        Playerselection select = selection.AddComponent<Playerselection>();
        GameObject description = Obj("BonusDescription", selection);
        description.tag = "BonusDescription";
        description.AddComponent<Text>();
        // Prices rise from 0 for Ninja to 12000 for Chicky. Index 0 is the free character, and
        // indices 1 to 4 are the ones the gameplay unlocking items name.
        select.characters = new[] {
            Character("Ninja", selection, 0, new CharacterScript.Bonuses { magnetCount = 1, shieldCount = 1 }),
            Character("Sloopy", selection, 3000, new CharacterScript.Bonuses { isFireDestroyer = true, magnetCount = 2 }),
            Character("Kitty", selection, 5000, new CharacterScript.Bonuses { multiplierCount = 2, inBarrelCoinProb = 10, magnetTimeBonus = 0.5f }),
            Character("Eggish", selection, 8000, new CharacterScript.Bonuses { shieldCount = 2, shieldCollisionCount = 2, speedBonus = 0.3f }),
            Character("Chicky", selection, 12000, new CharacterScript.Bonuses { forceFieldCount = 2, inPotCoinProb = 20, carpetTimeBonus = 0.5f }) };
        // Only the first character can be rotated with the mouse.
        select.characters[0].gameObject.AddComponent<MouseRotationScript>();
        Tap("Next", selection, () => select.OnButtonClick("Next"));
        Tap("Previous", selection, () => select.OnButtonClick("Previous"));
        Tap("Select", selection, () => select.OnButtonClick("Select"));

        DailyAchievements dailies = Dailies(menu, coins, canvas);
        MainMenu mainMenu = canvas.AddComponent<MainMenu>();
        mainMenu.mainMenuParent = menu;
        mainMenu.playerSelectionParent = selection;
        mainMenu.achievementsMenuParent = dailies.achievementsMenuParent;
        mainMenu.totalCoinsParent = coins;
        mainMenu.playerSelection = select;
        // The method name OnButtunClick is used as the component defines it.
        Tap("Play", menu, () => mainMenu.OnButtunClick("Play"));
        Tap("Achievements", menu, () => mainMenu.OnButtunClick("Achievements"));

        // Missions of the current level, and buying a task.
        GameObject missions = Panel("Missions", menu, true);
        ShowMission show = missions.AddComponent<ShowMission>();
        show.levelTXT = Label("MissionsLevel", missions);
        // Each of the three tasks gets a label, a progress text, a bar, a dark background that
        // starts active and a tick that starts inactive.
        show.achievements = Enumerable.Range(1, 3).Select(i => Label("Task" + i, missions)).ToArray();
        show.progresses = Enumerable.Range(1, 3).Select(i => Label("TaskProgress" + i, missions)).ToArray();
        show.progressBars = Enumerable.Range(1, 3).Select(i => Add<Image>("TaskBar" + i, missions)).ToArray();
        show.darkBG = Objs("TaskDark", 3, missions, true);
        show.ticks = Objs("TaskTick", 3, missions, false);
        show.getRewardParent = Panel("GetReward", missions, false);
        Tap("GetRewardButton", show.getRewardParent, show.GetRewarded);
        show.noMoreMissionsParent = Panel("NoMoreMissions", missions, false);
        Label("NoMoreMissionsLabel", show.noMoreMissionsParent, "No more missions");
        MissionCompleted completed = missions.AddComponent<MissionCompleted>();
        completed.missionsPopUp = Panel("MissionsPopUp", canvas, false);
        completed.missionAnim = completed.missionsPopUp.AddComponent<Animator>();
        // The level label is a child of MainMenu rather than Missions, and ShowMissionLevel shares
        // the same Text.
        completed.levelText = Label("MissionLevel", menu);
        missions.AddComponent<ShowMissionLevel>().levelText = completed.levelText;

        GameObject inApp = Panel("InAppMenu", canvas, false);
        InAppSlidingMenager sliding = inApp.AddComponent<InAppSlidingMenager>();
        sliding.items = Objs("InAppItem", 3, inApp, true).ToList();
        ShowTop top = Add<ShowTop>("Top", canvas);
        // ShowTop gets its RectTransform added by hand because the placeholder has none.
        top.rectTransform = top.gameObject.AddComponent<RectTransform>();
        CompleteTask buy = missions.AddComponent<CompleteTask>();
        buy.popup = Panel("BuyTaskPopUp", canvas, false);
        buy.insufficientCoins = Panel("InsufficientCoins", canvas, false);
        buy.BuyNowWhatYouNeedPopUp = Panel("BuyWhatYouNeed", canvas, false);
        buy.missions = missions;
        buy.InAppMenuParent = inApp;
        buy.showMission = show;
        buy.showTop = top;
        for (int i = 1; i <= 3; i++)
        {
            // The loop variable is copied because a for loop's variable is shared by every
            // iteration. Without the copy, all three buttons would capture its final value of 4
            // instead of 1, 2 and 3.
            int task = i;
            Tap("BuyTask" + i, missions, () => buy.Buy(task));
        }
        Tap("ConfirmBuy", buy.popup, buy.Confirm);
        Tap("CancelBuy", buy.popup, buy.Cancel);
        Tap("InsufficientOk", buy.insufficientCoins, buy.HideInsufficientCoins);
        // HideBuy lives on the popup it hides.
        HideBuy hide = buy.BuyNowWhatYouNeedPopUp.AddComponent<HideBuy>();
        hide.buyWhatYouNeedPopUp = buy.BuyNowWhatYouNeedPopUp;
        Tap("HideBuy", buy.BuyNowWhatYouNeedPopUp, hide.Hide);

        // The challenge is built under MainMenu, and the returned component is not kept.
        Challenge(menu);

        HiddenAchievements hidden = Add<HiddenAchievements>("HiddenAchievements", canvas);
        hidden.popUp = Panel("HiddenPopUp", canvas, false);
        hidden.msgTitle = Label("HiddenTitle", hidden.popUp);
        hidden.msgDescription = Label("HiddenDescription", hidden.popUp);
        hidden.msgReward = Label("HiddenReward", hidden.popUp);
        Tap("HiddenRewardButton", hidden.popUp, hidden.GiveReward);

        // Rating, first-launch info, splash, ads, notifications, Facebook.
        GameObject rate = Panel("RatingMenu", canvas, true);
        // The rating panel starts active. UniRate lives on a separate root object that RatingMenu
        // and ShowRate both reference.
        RatingMenu rating = rate.AddComponent<RatingMenu>();
        rating.uniRateManager = Obj("UniRateManager");
        rating.uniRateManager.AddComponent<UniRate>();
        rate.AddComponent<ShowRate>().uniRateManager = rating.uniRateManager;
        rating.yesAwardPanel = Panel("RateYesAward", rate, false);
        rating.noAwardPanel = Panel("RateNoAward", rate, false);
        rating.basicAward = 100;
        Tap("RateYes", rate, rating.onYesButton);
        Tap("RateNo", rate, rating.onNoButton);

        Info info = Add<Info>("Info", canvas);
        // The info panel starts visible, and the Info component holds the main menu and the player
        // selection.
        info.info = Panel("InfoPanel", canvas, true);
        info.mainMenu = mainMenu;
        info.playerSelection = select;
        Tap("InfoLink", info.info, () => info.OnButtonClick("Link"));
        Tap("InfoOk", info.info, () => info.OnButtonClick("Ok"));

        DSBsplash splash = Add<DSBsplash>("Splash", canvas);
        // The splash image is on the same object as DSBsplash.
        splash.beltelioSplash = splash.gameObject.AddComponent<Image>();
        splash.achievementHolder = Panel("AchievementHolder", canvas, false);

        DisplayBanner ads = Add<DisplayBanner>("Ads");
        Tap("ShowBanner", canvas, ads.ShowBanner);
        Tap("HideBanner", canvas, ads.HideAndDestroyBanner);
        Tap("ShowAd", canvas, ads.ShowAd);
        Add<NotificationManager>("Notifications").messages = new[] { "Your run is waiting!", "Come back and beat your score!" };

        FacebookManager facebook = Add<FacebookManager>("Facebook");
        ShowWaitPopUp wait = facebook.gameObject.AddComponent<ShowWaitPopUp>();
        wait.WaitFB = Panel("WaitFB", canvas, false);
        // Tapping Facebook shows the wait popup first and only then starts loading the Facebook
        // scene.
        Tap("FacebookButton", canvas, () => { wait.Show(); facebook.LoadFacebookScene(); });
    }

    static CharacterScript Character(string name, GameObject parent, int price, CharacterScript.Bonuses bonuses)
    {
        CharacterScript c = Add<CharacterScript>(name, parent);
        // The character's Name is the same as its object name.
        c.Name = name;
        c.PriceInCoins = price;
        c.bonuses = bonuses;
        return c;
    }

    // ---- loading ----

    static void Loading()
    {
        Services();
        // Loading holds nothing but the services and LoadingMenu.
        Add<LoadingMenu>("Loading");
    }

    // ---- gameplay ----

    static void Gameplay()
    {
        Services();
        Sounds("GameOver", "hit", "bossRoar", "bossDie");
        GameObject cameraObject = Obj("MainCamera");
        // The camera is tagged MainCamera, and its target is a child placed at (0, 3, -6).
        cameraObject.tag = "MainCamera";
        cameraObject.AddComponent<Camera>();
        camTargetMovement target = Add<camTargetMovement>("CameraTarget", cameraObject);
        target.targetPosition = new Vector3(0f, 3f, -6f);
        target.speed = 2f;
        Missions();
        GameObject hud = Obj("HUD");
        Challenge(hud);

        // The player is tagged "Player", which is how Commands, Show and View find it.
        GameObject player = Solid(Obj("Player"), "Player");
        PlayerController playerController = player.AddComponent<PlayerController>();
        // StartingWorld is handled by View by its name, alongside laid clones.
        GameObject startingWorld = Obj("StartingWorld");
        startingWorld.AddComponent<Destroyer>();

        // The game controller and what it lays: coins, items, letters, shurikens, debris.
        GameObject controllerObject = Obj("GameController");
        controllerObject.tag = "GameController";
        GameController game = controllerObject.AddComponent<GameController>();
        controllerObject.AddComponent<curverSetter>();
        controllerObject.AddComponent<PowerUpsMultiplier>().controller = game;
        game.playerController = playerController;
        // There are three lanes at x -2, 0 and 2. Show compares positions exactly against these
        // values.
        game.lanePositions = new[] { -2f, 0f, 2f };
        game.startingWorld = startingWorld;
        game.coin = Solid(Prefab("Coin", typeof(ObstacleDestroyer)), "Coin");
        // Unlike the coin, the gem is not passed to Solid, so it gets no Collider or tag.
        game.gem = Prefab("Gem", typeof(ObstacleDestroyer));
        game.coins = new[] { game.coin };
        game.coins_FlyMode = Prefabs("FlyCoins", 2, typeof(ObstacleDestroyer)).Select(p => Solid(p, "Coin")).ToArray();
        // This makes 26 letter prefabs, Letter_a to Letter_z, all tagged "Letter". The same array
        // becomes the generator's lettersSet.
        game.letters = "abcdefghijklmnopqrstuvwxyz".Select(c => Solid(Prefab("Letter_" + c, typeof(ObstacleDestroyer)), "Letter")).ToArray();
        // The shuriken template gets its Collider as a component type but no tag, and a child
        // named ChasingShuriken.
        game.shuriken = Prefab("Shuriken", typeof(ShurikenController), typeof(RotateShuriken), typeof(ObstacleDestroyer), typeof(Collider));
        Add<RotateChasingShuriken>("ChasingShuriken", game.shuriken);
        game.brokenBarrel = Debris("BrokenBarrel");
        game.brokenPot = Debris("BrokenPot");

        ObstacleGenerator generator = Add<ObstacleGenerator>("ObstacleGenerator");
        generator.obstaclesSet = Prefabs("Obstacle", 30, typeof(ObstacleDestroyer));
        // Obstacles 1 and 2 are barrels and 3 is a pot: they break.
        foreach (GameObject o in generator.obstaclesSet) Solid(o, o.name == "Obstacle3" ? "Pot" : o.name == "Obstacle1" || o.name == "Obstacle2" ? "Barrel" : "Obstacle");
        // Indices 4 to 7 are Obstacle5 to Obstacle8: a vehicle at speed 10, a moving obstacle, a
        // cart with wheels and a fire launcher.
        generator.obstaclesSet[4].AddComponent<MovingVehicle>().velocity = 10f;
        generator.obstaclesSet[5].AddComponent<ObstacleMoving>();
        generator.obstaclesSet[6].AddComponent<ObstacleMoving_Cart>();
        Add<WheelsRotating>("Wheels", generator.obstaclesSet[6]);
        LaunchFire launch = generator.obstaclesSet[7].AddComponent<LaunchFire>();
        // The two fires are inactive children of Obstacle8, each with a Collider and the tag
        // "Fire".
        launch.fires = Objs("Fire", 2, generator.obstaclesSet[7], false);
        foreach (GameObject fire in launch.fires) Solid(fire, "Fire");
        generator.coinsSet = new[] { "Coins", "GreenCoins", "RedCoins" }.Select(n => Solid(Prefab(n, typeof(ObstacleDestroyer)), "Coin")).ToArray();
        generator.startUpsSet = new[] { Item<collectableItems>("HeadStartItem", "Head start", "head_start"), Item<collectableItems>("MultiplierItem", "Multiplier", "multiplier") };
        // Each unlocking item names a character index from 1 to 4 and the amount needed to unlock
        // it: the pizza unlocks character 4 after 80.
        generator.unlockingItemsSet = new[] {
            Unlocking("HugeSwigItem", "huge_swig", 1, 30), Unlocking("DoubleBurgerItem", "double_burger", 2, 50),
            Unlocking("ChocolateDonutItem", "chocolate_donut", 3, 40), Unlocking("PizzaItem", "pizza", 4, 80) };
        generator.lettersSet = game.letters;
        generator.powerUpsSet = new[] { "Magnet", "Shield", "ForceField" }.Select(n => Solid(Prefab(n + "PowerUp", typeof(ObstacleDestroyer)), n)).ToArray();
        // The frequencies are the values the generator is given: 7 for starts, 5 for unlocking
        // items, 3 for letters and 2 for power-ups.
        generator.startUpsFrequency = 7;
        generator.unlockingItemsFrequency = 5;
        generator.lettersFrequency = 3;
        generator.powerUpsFrequency = 2;
        // The game controller and the generator share the same prefab arrays rather than copies.
        game.collectableStartUps = generator.startUpsSet;
        game.unlockingItems = generator.unlockingItemsSet.ToList();
        game.powerUps = generator.powerUpsSet;

        WorldCreation world = Add<WorldCreation>("World");
        world.NewWayDistance = 30f;
        // Each world gets two ground prefabs, and each prefab's groundDestroyer records which
        // world it belongs to.
        world.world1_Ground = new List<GameObject> { Ground("GroundCity", Worlds.world1), Ground("GroundBridge", Worlds.world1) };
        world.world2_Ground = new[] { Ground("GroundForest", Worlds.world2), Ground("GroundTemple", Worlds.world2) };

        FXManager fx = Add<FXManager>("FX");
        fx.explosions = Objs("Explosion", 2, fx.gameObject, false);
        fx.fires = Objs("Burning", 2, fx.gameObject, false);
        // Each of the four effect objects, two explosions and two fires, gets a ParticleSystem and
        // starts inactive.
        foreach (GameObject o in fx.explosions.Concat(fx.fires)) o.AddComponent<ParticleSystem>();

        // Score, pause and end of the run.
        Ace_IngameUiControl ui = Add<Ace_IngameUiControl>("UI", hud);
        ui.scoreText = Label("Score", hud);
        ui.pausePanel = Panel("PausePanel", hud, false);
        // The pause panel's back-button handler points back to the UI controller.
        ui.pausePanel.AddComponent<PausedBackButton>().inGameUIControl = ui;
        ui.endPanel = Panel("EndPanel", hud, false);
        ui.endScoreText = Label("EndScore", ui.endPanel);
        Tap("Pause", hud, () => ui.OnButtonClick("Pause"));
        Tap("Resume", ui.pausePanel, () => ui.OnButtonClick("Resume"));
        Tap("BackToMenu", ui.endPanel, () => ui.OnButtonClick("Menu"));
        // The Throw button calls the game controller directly to make a weapon.
        Tap("Throw", hud, game.GenerateWeapon);

        // Power-ups the character brought, and the starting bonuses.
        GameObject powerUpsPanel = Panel("InGamePowerUps", hud, true);
        InGamePowerUpsManager powerUps = powerUpsPanel.AddComponent<InGamePowerUpsManager>();
        Animator powerUpsAnimator = powerUpsPanel.AddComponent<Animator>();
        powerUps.playerController = playerController;
        // The power-ups manager and the player controller reference each other.
        playerController.powerUpsManager = powerUps;
        powerUps.shieldText = Label("ShieldCount", powerUpsPanel);
        powerUps.forceFieldText = Label("ForceFieldCount", powerUpsPanel);
        powerUps.magnetText = Label("MagnetCount", powerUpsPanel);
        powerUps.multiplierText = Label("MultiplierCount", powerUpsPanel);
        powerUps.shieldNotActive = Obj("ShieldNotActive", powerUpsPanel);
        powerUps.forceFieldNotActive = Obj("ForceFieldNotActive", powerUpsPanel);
        powerUps.magnetNotActive = Obj("MagnetNotActive", powerUpsPanel);
        powerUps.multiplierNotActive = Obj("MultiplierNotActive", powerUpsPanel);
        powerUps.shieldAnimator = Add<Animator>("ShieldImage", powerUpsPanel);
        powerUps.forceFieldAnimator = Add<Animator>("ForceFieldImage", powerUpsPanel);
        powerUps.magnetAnimator = Add<Animator>("MagnetImage", powerUpsPanel);
        powerUps.multiplierAnimator = Add<Animator>("MultiplierImage", powerUpsPanel);
        powerUps.nameText = Label("PowerUpName", powerUpsPanel);
        powerUps.nameAnimator = powerUps.nameText.gameObject.AddComponent<Animator>();
        // A foreach variable is fresh in each iteration, so each button launches its own power-up
        // by name.
        foreach (string name in new[] { "Multiplier", "Magnet", "Shield", "ForceField" })
            Tap("Launch" + name, powerUpsPanel, () => powerUps.LaunchPowerUp(name));

        GameObject bonuses = Panel("StartingBonuses", hud, true);
        Animator bonusesAnimator = bonuses.AddComponent<Animator>();
        StartingHeadStart headStart = Add<StartingHeadStart>("HeadStartButton", bonuses);
        headStart.playerController = playerController;
        headStart.ammountText = Label("HeadStartCount", headStart.gameObject);
        // Both starting-bonus buttons are made by adding a Button to the component's own object.
        headStart.gameObject.AddComponent<Button>().onClick.AddListener(headStart.onButtonClick);
        StartingMultiplier multiplier = Add<StartingMultiplier>("MultiplierButton", bonuses);
        multiplier.ammountText = Label("MultiplierStartCount", multiplier.gameObject);
        multiplier.gameObject.AddComponent<Button>().onClick.AddListener(multiplier.onButtonClick);
        CheckDailyBonuses daily = bonuses.AddComponent<CheckDailyBonuses>();
        daily.multiplierStart = multiplier;
        daily.headStart = headStart;
        Deactivate deactivate = bonuses.AddComponent<Deactivate>();
        deactivate.showInGamePowerUpsPanel = powerUpsAnimator;
        deactivate.showStartingBonuses = bonusesAnimator;
        // Deactivate is given both panels' animators and a time of 5.
        deactivate.time = 5f;

        // The achievements menu is reused in gameplay. Two inactive placeholders stand as its
        // main-menu and coins parents, and the result is not kept.
        Dailies(Obj("PausedMenu", hud, false), Obj("PausedCoins", hud, false), hud);

        // The boss battle: bosses, circles to tap, the boss's life.
        BossSystemManager boss = Add<BossSystemManager>("BossSystem");
        // A boss is lost after 3 misses in a row or 6 in total. The first boss comes after 60
        // seconds and each later one after 90 more.
        boss.missesInRowBoundary = 3;
        boss.missesAllBoundary = 6;
        boss.secondsToFirstBoss = 60;
        boss.secondsToNextBoss = 90;
        boss.gameController = game;
        boss.playerController = playerController;
        // The player controller and the boss manager reference each other.
        playerController.bossSystemManager = boss;
        boss.powerUpsPanelAnimator = powerUpsAnimator;
        boss.messages = new[] { "The first boss!", "The second boss!" };
        boss.instructionText = Label("Instruction", hud);
        boss.instructionAnimator = boss.instructionText.gameObject.AddComponent<Animator>();
        boss.lifeBar = Add<LifeBar>("LifeBar", hud);
        boss.lifeBar.lifeBar = boss.lifeBar.gameObject.AddComponent<Image>();
        boss.loadingCircle = Add<LoadingCircle>("LoadingCircle", hud);
        boss.loadingCircle.circle = boss.loadingCircle.gameObject.AddComponent<Image>();
        SpawnCircles circles = Add<SpawnCircles>("BossCircles", hud);
        circles.spawningArea = circles.gameObject.AddComponent<RectTransform>();
        // Circles spawn inside an area 800 by 1200.
        circles.spawningArea.sizeDelta = new Vector2(800f, 1200f);
        circles.circle = Obj("Circle", hud);
        // Tapping a circle attacks the boss.
        circles.circle.AddComponent<Button>().onClick.AddListener(boss.AttackBoss);
        circles.hitOrMiss = Label("HitOrMiss", hud);
        circles.hitOrMissAnimator = circles.hitOrMiss.gameObject.AddComponent<Animator>();
        circles.gameController = game;
        // The circles share the boss manager's life bar and loading circle.
        circles.lifeBar = boss.lifeBar;
        circles.loadingCircle = boss.loadingCircle;
        circles.bossSystemManager = boss;
        boss.spawnCircles = circles;
        // Both bosses use the same damage and reward labels.
        GameObject damage = Label("Damage", hud).gameObject;
        GameObject reward = Label("BossReward", hud).gameObject;
        boss.bosses = new[] { Boss("Boss1", boss, ui, player, damage, reward), Boss("Boss2", boss, ui, player, damage, reward) };
    }

    static GameObject Debris(string name)
    {
        GameObject debris = Prefab(name);
        BrokenObjectsPowerUps power = debris.AddComponent<BrokenObjectsPowerUps>();
        // Each debris template holds inactive Magnet and Shield children tagged to match, for
        // example BrokenBarrelMagnetPowerUp.
        power.powerUps = new[] { "Magnet", "Shield" }.Select(n => Solid(Obj(name + n + "PowerUp", debris, false), n)).ToArray();
        return debris;
    }

    static GameObject Item<T>(string prefab, string name, string id) where T : collectableItems, new()
    {
        // Every item is tagged "Item" and carries its display name and id.
        GameObject p = Solid(Prefab(prefab, typeof(ObstacleDestroyer)), "Item");
        T item = p.AddComponent<T>();
        item.Name = name;
        item.ItemId = id;
        return p;
    }

    static GameObject Unlocking(string prefab, string id, int character, int amount)
    {
        // Unlocking items use their prefab name as their display name.
        GameObject p = Item<characterunblockingItem>(prefab, prefab, id);
        characterunblockingItem item = p.GetComponent<characterunblockingItem>();
        item.characterIndex = character;
        item.ammountToUnlock = amount;
        return p;
    }

    static GameObject Ground(string name, Worlds world)
    {
        GameObject p = Prefab(name);
        p.AddComponent<groundDestroyer>().blockBelognsTo = world;
        return p;
    }

    static GameObject Boss(string name, BossSystemManager manager, Ace_IngameUiControl ui, GameObject player, GameObject damage, GameObject reward)
    {
        // Bosses start inactive, with no parent, at z 20.
        BossScript b = Add<BossScript>(name, null, false);
        b.transform.position = new Vector3(0f, 0f, 20f);
        b.bossAnimator = b.gameObject.AddComponent<Animator>();
        b.bossSystemManager = manager;
        b.gameController = manager.gameController;
        b.distanceScript = ui;
        b.playerController = player.transform;
        b.playerControllerScript = manager.playerController;
        b.powerUpsPanelAnimator = manager.powerUpsPanelAnimator;
        b.lifeBar = manager.lifeBar.gameObject;
        b.hitOrMiss = manager.spawnCircles.hitOrMiss.gameObject;
        b.damageText = damage.GetComponent<Text>();
        // The label objects start without an Animator. The first Boss call adds one and the second
        // finds it, so both bosses drive the same pop-up.
        b.damagePopUpAnimator = damage.GetComponent<Animator>() ?? damage.AddComponent<Animator>();
        b.rewardText = reward.GetComponent<Text>();
        b.rewardAnim = reward.GetComponent<Animator>() ?? reward.AddComponent<Animator>();
        return b.gameObject;
    }

    // ---- piano ----

    static void Piano()
    {
        Services();
        // Eight sounds match the eight keys, Key1 to Key8, that Show reports as key 1 to 8.
        Sounds("A", "B", "C", "D", "E", "F", "G", "A_2");
        Add<AllMelodies>("AllMelodies");

        GameObject menuObject = Panel("PianoMenu", null, true);
        menuObject.tag = "PianoMenu";
        menuObject.AddComponent<Animator>();
        FillMelodiesList list = menuObject.AddComponent<FillMelodiesList>();
        list.listMelodiesContainer = Obj("MelodiesList", menuObject);
        GameObject row = Prefab("MelodyRow", typeof(MelodyItemList));
        MelodyItemList item = row.GetComponent<MelodyItemList>();
        item.nameText = Label("MelodyTitle", row);
        item.descriptionText = Label("BestScore", row);
        item.practiceButton = Add<Button>("Practice", row);
        list.itemMelodyPref = item;

        GameObject pianoObject = Obj("Piano");
        pianoObject.tag = "Piano";
        // global:: is needed because inside Scenes the name Piano would resolve to this class's
        // own Piano method.
        global::Piano piano = pianoObject.AddComponent<global::Piano>();
        piano.pianoAnimator = pianoObject.AddComponent<Animator>();
        piano.pianoKeys = Enumerable.Range(1, 8).Select(i => Add<Image>("Key" + i, pianoObject)).ToArray();
        PianoButtons buttons = Add<PianoButtons>("PianoButtons", pianoObject);
        piano.pianoButtons = buttons.gameObject.AddComponent<Animator>();
        piano.pianoButtonsScript = buttons;
        piano.countDown = Add<Countdown>("Countdown", pianoObject);
        piano.countDown.text = Label("CountdownText", piano.countDown.gameObject);
        piano.melodyName = Add<MelodyName>("MelodyName", pianoObject);
        piano.melodyName.text = Label("MelodyNameText", piano.melodyName.gameObject);
        Messages messages = Add<Messages>("Messages", pianoObject);
        messages.text = Label("MessageText", messages.gameObject);
        messages.goodMessages = new[] { "Great!", "Perfect!" };
        messages.badMessages = new[] { "Oops!", "Wrong key!" };
        piano.melody = Add<Melody>("Melody", pianoObject);
        piano.melody.messages = messages;
        // The melody and the messages reference each other.
        messages.melody = piano.melody;

        ButtonController controls = Add<ButtonController>("PianoControls", pianoObject);
        controls.messages = messages;
        controls.fillMelodiesList = list;
        controls.pianoButtonsScript = buttons;
        // The buttons array keeps the order Exit, Retry, BackToList.
        buttons.buttons = new[] { Tap("Exit", pianoObject, controls.Exit), Tap("Retry", pianoObject, controls.Retry), Tap("BackToList", pianoObject, controls.GoBackToMenu) };
        Tap("JustPlay", menuObject, controls.JustPlay).gameObject.AddComponent<PianoPulse>().pianoButtonAnimator = menuObject.GetComponent<Animator>();
    }

    // ---- facebook (level 2) ----

    static void Facebook()
    {
        Services();
        GameObject container = Obj("FBContainer");
        FBHandler.FBHolder holder = container.AddComponent<FBHandler.FBHolder>();
        // Both Facebook panels start inactive, and the holder keeps them in this order.
        holder.panels = new[] { Panel("InviteFriendsPanel", container, false), Panel("ShareScorePanel", container, false) };
        Add<CheckIfLoggedIn>("CheckIfLoggedIn").container = container;
        // Level 1 is "menu" in the Levels array set by Start.
        Tap("BackToMenu", container, () => Application.LoadLevelAsync(1));
    }
}
