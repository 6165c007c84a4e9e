/*
 * Registers the game's three scenes with the host, each built by a method that makes bare game
 * objects, adds the scripts as components, fills their public fields with the objects, UI and
 * sounds they read, and hooks buttons to their handler methods. Small helpers make an object with
 * an optional parent, tag and active flag, add a component, make a canvas, a button with an
 * optional listener, a text or image, a box-collider zone, or a numbered series. Many objects are
 * shared by several scripts, such as one click sound, the retry and next buttons, and the timer
 * text. Objects made inactive wait for a script to switch them on. Task blocks and cargo are
 * registered with Host.Contact against their zones.
 */
using System;
using System.Collections.Generic;
using EngineHost;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's three scenes, built in code from the scripts of src/ with the fields the scripts use
/// wired as the scenes wire them. Plain objects stand where a scene holds art.
/// </summary>
public static class Scenes
{
    /// <summary>Build order: 0 "Loading", 1 "PlayScreen1", 2 "Game".</summary>
    public static void Register()
    {
        // The build indices in the summary follow the order of these calls, so reordering them
        // changes which scene each index names.
        Host.AddScene("Loading", Loading);
        Host.AddScene("PlayScreen1", PlayScreen1);
        Host.AddScene("Game", Game);
    }

    /// <summary>
    /// The parent is set before the active flag. Passing active: false gives an object that starts
    /// switched off.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true)
    {
        var o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        if (tag != null) o.tag = tag;
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Two overloads. The first adds to an existing object. The second makes a new object first and
    /// returns only the component, so callers reach the object through .gameObject.
    /// </summary>
    static T Add<T>(GameObject o) where T : Component, new() => o.AddComponent<T>();

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
        Obj(name, parent, null, active).AddComponent<T>();

    /// <summary>
    /// Canvases are made as root objects. A canvas made with enabled false stays hidden until a
    /// script enables it.
    /// </summary>
    static Canvas Screen(string name, bool enabled)
    {
        Canvas c = Add<Canvas>(name);
        c.enabled = enabled;
        return c;
    }

    /// <summary>
    /// click may be null. Such a button gets no listener here, as with level buttons past 12 and
    /// the Continue button, whose listener is added afterwards.
    /// </summary>
    static Button Btn(string name, Component parent, UnityAction click, bool active = true)
    {
        Button b = Add<Button>(name, parent.gameObject, active);
        if (click != null) b.onClick.AddListener(click);
        return b;
    }

    static Text Txt(string name, Component parent) => Add<Text>(name, parent.gameObject);
    static GameObject Img(string name, Component parent, bool active = true) => Add<Image>(name, parent.gameObject, active).gameObject;

    /// <summary>An object with a box collider; a trigger zone unless solid.</summary>
    static GameObject Zone(string name, GameObject parent = null, string tag = null, bool solid = false, bool active = true)
    {
        GameObject o = Obj(name, parent, tag, active);
        // Zones are triggers by default. solid: true gives a blocking collider, used for blocks,
        // cargo, the jack, the door and the barrier.
        Add<BoxCollider>(o).isTrigger = !solid;
        return o;
    }

    static GameObject[] Many(string name, int count, Func<string, GameObject> make)
    {
        var all = new GameObject[count];
        // Names count from 1: Many("Level", 24, ...) gives Level1 to Level24 at indices 0 to 23,
        // which is why levels[level - 1] is used below.
        for (int i = 0; i < count; i++) all[i] = make(name + (i + 1));
        return all;
    }

    /// <summary>
    /// A sprite here carries only its name, which is enough to tell the assigned sprites apart.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };

    // ---- 0 "Loading" ----
    static void Loading()
    {
        Canvas canvas = Screen("LoadingScreen", true);
        GameObject loader = Obj("SceneLoader");
        Add<loadingscene>(loader);
        // The loading bar is made under the loading canvas. Add returns the component, so the
        // slider can be assigned in the same statement.
        Add<mainmenuslider>(loader).mainSlider = Add<Slider>("LoadingBar", canvas.gameObject);
    }

    // ---- 1 "PlayScreen1" ----
    static void PlayScreen1()
    {
        // One button sound is shared as the button field of PlayScreen, Bus_Selection and
        // LevelSetting.
        AudioSource click = Add<AudioSource>("ButtonSound"), raceSound = Add<AudioSource>("RaceSound");
        // The Start and Truck canvases start enabled. The Level, Quit and Loading canvases start
        // disabled.
        Canvas start = Screen("StartCanvas", true), truck = Screen("TruckCanvas", true), levels = Screen("LevelCanvas", false);
        Canvas quit = Screen("QuitCanvas", false), loading = Screen("LoadingCanvas", false);
        GameObject startPanel = Obj("StartPanel", start.gameObject), levelPanel = Obj("LevelPanel", levels.gameObject, active: false);

        GameObject menu = Obj("Menu");
        PlayScreen ps = Add<PlayScreen>(menu);
        ps.StartCanvas = start; ps.TruckCanvas = truck; ps.LevelCanvas = levels; ps.QuitCanvas = quit; ps.LoadingCanvas = loading;
        ps.button = click; ps.startcanvas = startPanel; ps.lvlcanvas = levelPanel;
        // play is kept so that Bus_Selection's imagfil can be added as a second listener below.
        // UnityEvent listeners run in the order added, so ps.play runs first.
        Button play = Btn("Play", start, ps.play);
        Btn("Quit", start, ps.quite);
        Btn("Settings", start, ps.seting);
        Btn("Rate", start, ps.Rate);
        Btn("MoreGames", start, ps.MoreGames);
        ps.SettingPanel = Obj("SettingPanel", start.gameObject, active: false);
        ps.soundon = Img("SoundOn", ps.SettingPanel.transform);
        ps.soundoff = Img("SoundOff", ps.SettingPanel.transform);
        Btn("Sound", ps.SettingPanel.transform, ps.soud);
        Btn("SettingBack", ps.SettingPanel.transform, ps.setingback);
        Btn("Yes", quit, ps.YesBtn);
        Btn("No", quit, ps.NoBtn);

        Bus_Selection bus = Add<Bus_Selection>(menu);
        // Bus_Selection gets the same canvases and panels as PlayScreen, so both scripts switch
        // the same objects.
        bus.button = click; bus.LevelCanvas = levels; bus.playscreen = start; bus.startcanvas = startPanel; bus.lvlcanvas = levelPanel;
        play.onClick.AddListener(bus.imagfil);
        bus.Selectbutton = Btn("Select", truck, bus.BusSelect).gameObject;
        Btn("TruckBack", truck, ps.TruckbackBtn);
        imagfilling fill = Add<imagfilling>("TruckFill", truck.gameObject);
        // The chained assignments hand the same two Image components to imagfilling and to
        // Bus_Selection.
        fill.img1 = bus.a = Add<Image>("Fill1", truck.gameObject);
        fill.img2 = bus.a1 = Add<Image>("Fill2", truck.gameObject);
        bus.p = Add<Image>("LevelFill", levels.gameObject);
        // imgflng2 and loadingfill each sit on the image object they are given as panelim, with
        // the canvas holding that image as poi.
        imgflng2 levelFill = Add<imgflng2>(bus.p.gameObject);
        levelFill.panelim = bus.p; levelFill.poi = levels;
        bus.p5 = Add<Image>("LoadingFill", loading.gameObject);
        loadingfill loadingFill = Add<loadingfill>(bus.p5.gameObject);
        loadingFill.panelim = bus.p5; loadingFill.poi = loading;

        LevelSetting ls = Add<LevelSetting>(levels.gameObject);
        ls.button = click; ls.RaceButton = raceSound; ls.loading = loading;
        // The level info panel starts hidden inside the level panel. Its images and texts are its
        // children.
        ls.instr = Obj("LevelInfo", levelPanel, active: false);
        ls.mode = Add<Image>("Mode", ls.instr); ls.lap = Add<Image>("Laps", ls.instr); ls.maps = Add<Image>("Map", ls.instr);
        ls.lapknocktime = Txt("LapKnockTime", ls.instr.transform); ls.racernum = Txt("Racers", ls.instr.transform);
        ls.carname = Txt("CarName", ls.instr.transform); ls.Descr = Txt("Description", ls.instr.transform);
        ls.clasmode = Art("classic"); ls.knockmode = Art("elimination"); ls.timemode = Art("time trial"); ls.onemode = Art("one versus one");
        ls.laps = Art("laps"); ls.knocks = Art("knockouts"); ls.time = Art("time");
        ls.map1 = Art("map 1"); ls.map2 = Art("map 2"); ls.map3 = Art("map 3");
        Btn("Race", ls.instr.transform, ls.race);
        Btn("InfoBack", ls.instr.transform, ls.back);
        Btn("LevelBack", levelPanel.transform, bus.back);
        Btn("VehicleBack", levelPanel.transform, ps.levelbackBtn);

        GameObject list = Obj("LevelScroll", levelPanel);
        Add<Scrollbar>(list);
        Add<scrollbarvalue>(list);
        UnityAction[] handlers = { ls.Level1, ls.Level2, ls.Level3, ls.Level4, ls.Level5, ls.Level6,
            ls.Level7, ls.Level8, ls.Level9, ls.Level10, ls.Level11, ls.Level12 };
        // Both arrays have 23 slots because level 1 has no entry. Button n goes to index n - 2, so
        // Level2 lands at 0 and Level24 at 22.
        ls.btn = new GameObject[23];
        ls.loc = new GameObject[23];
        // 24 buttons but only 12 handlers: Level1 to Level12 call ls.Level1 to ls.Level12, and
        // buttons 13 to 24 get no listener.
        for (int n = 1; n <= 24; n++)
        {
            Button b = Btn("Level" + n, list.transform, n <= handlers.Length ? handlers[n - 1] : null);
            // Level 1 keeps its button interactable and gets no lock image, because continue skips
            // the locking below.
            if (n == 1) continue;
            b.interactable = false;
            ls.btn[n - 2] = b.gameObject;
            // The lock image is a child of its button, since Img takes any component as the
            // parent.
            ls.loc[n - 2] = Img("Lock" + n, b);
        }
    }

    // ---- 2 "Game" ----
    /// <summary>Blocks (or water cubes) in slis's zone on the "out of the zone" levels, by level.</summary>
    static readonly int[] BlockLevels = { 1, 4, 5, 7, 10, 11, 13, 16, 17, 19, 22, 23 };
    /// <summary>
    /// Parallel to BlockLevels by index: level 1 gets 10 blocks and level 7 gets 20. Both arrays
    /// hold 12 entries and must stay the same length, or the loop in Game reads past BlockCounts.
    /// </summary>
    static readonly int[] BlockCounts = { 10, 10, 10, 20, 20, 20, 10, 10, 10, 20, 20, 20 };

    static void Game()
    {
        // scenery and cameras
        GameObject env1 = Obj("Environment1", active: false), env2 = Obj("Environment2", active: false), terrain = Obj("Terrain", active: false);
        Camera mainCam = Add<Camera>("MainCamera"), secondCam = Add<Camera>("SecondCamera");
        mainCam.enabled = secondCam.enabled = false;
        GameObject introCam = Obj("IntroCamera"), introCam1 = Obj("IntroCamera1");
        // Ten inactive camera paths, each with a disabled Animator. They are later handed to
        // manage as anicam.
        GameObject[] camPaths = Many("CameraPath", 10, n => { GameObject o = Obj(n, active: false); Add<Animator>(o).enabled = false; return o; });

        // screens
        Canvas hud = Screen("HudCanvas", true), mobile = Screen("MobileCanvas", true), rccCanvas = Screen("RCCCanvas", true);
        Canvas instructionsCanvas = Screen("InstructionCanvas", true), pauseCanvas = Screen("PauseCanvas", false), end = Screen("EndCanvas", false);
        Canvas craneCanvas = Screen("CraneCanvas", true);
        GameObject timePanel = Obj("TimePanel", hud.gameObject, active: false);
        // These texts live in the hidden time panel. The timer is shared by manage and every
        // GamePoint, and the progress text goes to slis.
        Text timer = Txt("Timer", timePanel.transform), progress = Txt("Progress", timePanel.transform);
        // Many returns the star objects, and ConvertAll maps each one back to the Image component
        // that Img added.
        Image[] stars = Array.ConvertAll(Many("Star", 3, n => Img(n, timePanel.transform)), o => o.GetComponent<Image>());
        // successPanel starts hidden. loadingImage and badMove start visible.
        GameObject loadingImage = Img("LoadingImage", hud), successPanel = Img("SuccessPanel", hud, false), badMove = Img("BadMove", hud);
        Slider drillBar = Add<Slider>("DrillBar", hud.gameObject);

        GameObject failed = Img("Failed", end), complete = Img("Complete", end);
        AudioSource click = Add<AudioSource>("ButtonSound");
        PauseSetting pause = Add<PauseSetting>(pauseCanvas.gameObject);
        pause.pauseCanvas = pauseCanvas; pause.button = click;
        // The Retry button's object is shared: every GamePoint and the trolley's game script get
        // it as tryBtn.
        GameObject retry = Btn("Retry", failed.transform, pause.Restart).gameObject;
        // Continue is made with no listener. ShowRewardedAd is added next, once the
        // UnityAdsRewardedButton component it belongs to exists.
        UnityAdsRewardedButton continueButton = Add<UnityAdsRewardedButton>(Btn("Continue", failed.transform, null).gameObject);
        continueButton.GetComponent<Button>().onClick.AddListener(continueButton.ShowRewardedAd);
        // next is also handed to every GamePoint and to game as nextBtn.
        GameObject next = Btn("Next", complete.transform, pause.NextButton).gameObject;
        Btn("Replay", complete.transform, pause.Restart1);
        Btn("EndHome", end, pause.MainMenu);
        ShareImage share = Add<ShareImage>("ShareControl");
        share.promos = Img("Promo", end, false);
        Btn("Share", end, share.takeScreenShotAndShare);

        Btn("Resume", pauseCanvas, pause.Resume);
        Btn("Restart", pauseCanvas, pause.Restart);
        Btn("Home", pauseCanvas, pause.MainMenu);
        Btn("Settings", pauseCanvas, pause.setting);
        Btn("Yes", pauseCanvas, pause.YesBtn);
        Btn("No", pauseCanvas, pause.NoBtn);
        pause.settin = Obj("SettingPanel", pauseCanvas.gameObject, active: false);
        pause.settin2 = Obj("SettingPanel2", pauseCanvas.gameObject, active: false);
        pause.soundon = Img("SoundOn", pause.settin.transform);
        pause.soundoff = Img("SoundOff", pause.settin.transform);
        Btn("Sound", pause.settin.transform, pause.soud);
        Btn("SettingBack", pause.settin.transform, pause.settingback);
        // The Pause button is a child of the time panel, so it shows only when that panel is
        // active.
        Btn("Pause", timePanel.transform, pause.pause);

        // level layout
        manage m = Add<manage>("Manage");
        // 24 level objects, all inactive. Tasks, markers and blocks below are made as children of
        // the right one.
        GameObject[] levels = Many("Level", 24, n => Obj(n, active: false));
        // 20 instruction panels against 24 levels. Each panel's text is its own name, and its
        // Start button calls m.instremove.
        GameObject[] instructions = Many("Instruction", 20, n => Obj(n, instructionsCanvas.gameObject, active: false));
        foreach (GameObject panel in instructions)
        {
            Txt("Text", panel.transform).text = panel.name;
            Btn("Start", panel.transform, m.instremove);
        }
        instructionscript hints = Add<instructionscript>(instructionsCanvas.gameObject);
        // Three hint images on the hud. The GotIt button is a child of the first one.
        hints.a = Many("Hint", 3, n => Img(n, hud));
        Btn("GotIt", hints.a[0].transform, hints.cli);

        // vehicles: vechiel 0 tractor, 1 harvester, 2 seeder, 3 trolley, 4 tanker, 5 worker
        RCC_DashboardInputs dashboard = Add<RCC_DashboardInputs>("Dashboard");
        // The harvester and seeder are plain inactive objects. They are passed to pushingani and
        // to every GamePoint, and plantanicon is added to the seeder.
        GameObject harvester = Obj("Harvester", active: false), seeder = Obj("Seeder", active: false);
        GameObject water = Obj("WaterEffect", active: false), spray = Obj("SprayEffect", active: false), dust = Obj("Dust", active: false);
        var drivers = new List<GamePoint>();
        // Makes v drivable by adding a collider, a Rigidbody and the car controller. It then adds
        // a GamePoint wired to the shared end screen, buttons, stars, texts and effects, and
        // records it in drivers for the loop after the cars.
        GamePoint Drivable(GameObject v)
        {
            Add<BoxCollider>(v);
            Add<Rigidbody>(v);
            Add<RCC_CarControllerV3>(v);
            GamePoint g = Add<GamePoint>(v);
            g.EndCanvas = end; g.MOBILE = mobile; g.rcc = rccCanvas; g.rcccan = rccCanvas.gameObject; g.timing = timer;
            g.tryBtn = retry; g.nextBtn = next; g.imageFailed = failed; g.imageComplete = complete;
            g.star1 = stars[0]; g.star2 = stars[1]; g.star3 = stars[2];
            // The same bad-move image is assigned to both badMoveTxt and badmv.
            g.badMoveTxt = g.badmv = badMove; g.succespanel = successPanel;
            g.water = water; g.spray = spray; g.particle1 = dust; g.hallmachine = harvester;
            drivers.Add(g);
            return g;
        }
        // The tractor and worker are both tagged Player and start inactive. The five cars below
        // are tagged Player as well.
        GameObject tractor = Obj("Tractor", tag: "Player", active: false), worker = Obj("Worker", tag: "Player", active: false);
        GamePoint tractorPoint = Drivable(tractor);
        Drivable(worker);

        pushingani push = Add<pushingani>(tractor);
        Add<Animator>(tractor);
        push.inputs = dashboard; push.hall = harvester; push.seed = seeder;
        push.a = Add<AudioSource>("HarvesterSound", tractor); push.b = Add<AudioSource>("SeederSound", tractor);
        management boost = Add<management>(tractor);
        tiremovs cover = Add<tiremovs>("WheelCover", tractor);
        cover.tire = Obj("Wheel", tractor);
        // The wheel starts turned 90 degrees about its z axis.
        cover.tire.transform.localEulerAngles = new Vector3(0, 0, 90);
        // The trail object is a root object, not a child of the tractor.
        Add<trailren>("TrailSource", tractor).trailRendererObject = Obj("Trail", active: false);

        plantanicon planter = Add<plantanicon>(seeder);
        Add<Animator>(seeder);
        planter.a = Add<AudioSource>("PlantSound", seeder);
        GameObject trolley = Obj("Trolley", active: false), tanker = Obj("Tanker", active: false);
        Add<BoxCollider>(trolley);
        // The trolley's game script gets the same end canvas, buttons and result images as the
        // GamePoints.
        game parking = Add<game>(trolley);
        parking.RccCanvas = rccCanvas; parking.EndCanvas = end; parking.tryBtn = retry; parking.nextBtn = next;
        parking.imageFailed = failed; parking.imageComplete = complete;

        Add<thirdpe>(worker);
        Add<lookats>(worker);
        Add<Animator>(worker);
        plantpullscrpt puller = Add<plantpullscrpt>(worker);
        // 31 inactive pulled plants under the worker. FreezeAll holds each Rigidbody's position
        // and rotation on every axis.
        puller.plant = Many("Pulled", 31, n => { GameObject o = Obj(n, worker, active: false); Add<Rigidbody>(o).constraints = RigidbodyConstraints.FreezeAll; return o; });
        // The cutter is an inactive trigger tagged cut under the worker. manage receives it as
        // sczr.
        GameObject cutter = Zone("Cutter", worker, "cut", active: false);
        cutterani cuts = Add<cutterani>(cutter);
        Add<Animator>(cutter);
        cuts.cut = Add<AudioSource>("CutterSound", cutter);

        // The order of vechiel must match the list in the comment above: 0 tractor through 5
        // worker.
        m.levels = levels; m.instructions = instructions; m.vechiel = new[] { tractor, harvester, seeder, trolley, tanker, worker };
        m.rcc = rccCanvas.gameObject; m.rccmain = rccCanvas; m.cammm = introCam; m.cammm1 = introCam1; m.cam = mainCam; m.cam2 = secondCam;
        m.anicam = camPaths; m.timing = timer; m.sczr = cutter; m.loadi = loadingImage;
        m.env1 = env1; m.env2 = env2; m.terr = terrain; m.timebtns = timePanel;

        // level tasks
        slis task = Add<slis>(Zone("TaskZone"));
        task.valus = progress;
        // For each listed level, solid zones Block1 to BlockN are made under that level's object,
        // and each is registered in contact with the task zone.
        for (int i = 0; i < BlockLevels.Length; i++)
        {
            int level = BlockLevels[i];
            // Worked example: 5 % 6 == 5 and 11 % 6 == 5, so levels 5, 11, 17 and 23 get watercube
            // tags. Levels 1, 4, 7, 10, 13, 16, 19 and 22 get block tags.
            string kind = level % 6 == 5 ? "watercube" : "block";
            // Level numbers start at 1, so level 23 uses levels[22].
            foreach (GameObject block in Many("Block", BlockCounts[i], n => Zone(n, levels[level - 1], kind, solid: true)))
                Host.Contact(block, task.gameObject);
        }
        // Each pair is a level and a count: level 2 gets 12 markers, level 8 gets 18. Each marker
        // is a trigger tagged block with a hidden plant child for planon. Many's array is not
        // kept, because the objects stay in the scene.
        foreach ((int level, int count) in new[] { (2, 12), (8, 18), (14, 12), (20, 18) })
            Many("Marker", count, n =>
            {
                GameObject marker = Zone(n, levels[level - 1], "block");
                Add<planon>(marker).plant = Obj(n + "Plant", marker, active: false);
                return marker;
            });
        foreach ((int level, int count) in new[] { (3, 5), (9, 8), (15, 5), (21, 8) })
            Many("Leaf", count, n =>
            {
                // Leaf zones are triggers tagged plantcut. The leaves child is visible, the
                // particles child hidden, and the mark child visible.
                GameObject leaf = Zone(n, levels[level - 1], "plantcut");
                leafcut cut = Add<leafcut>(leaf);
                cut.leaves = Obj(n + "Leaves", leaf);
                cut.particle = Obj(n + "Particles", leaf, active: false);
                cut.rect = Obj(n + "Mark", leaf);
                return leaf;
            });
        // Trigger zones tagged pullplant: 5 on level 6, 10 on level 12, 5 on level 18 and 10 on
        // level 24.
        foreach ((int level, int count) in new[] { (6, 5), (12, 10), (18, 5), (24, 10) })
            Many("Weed", count, n => Zone(n, levels[level - 1], "pullplant"));
        Btn("Cut", mobile, cuts.cut11);
        // The Pull button reaches the lookats component added to the worker above through
        // GetComponent.
        Btn("Pull", mobile, worker.GetComponent<lookats>().plantpulll);

        // crane
        GameObject craneTop = Obj("CraneTop");
        crancon2 turn = Add<crancon2>("CraneControl", craneCanvas.gameObject);
        turn.X = craneTop;
        turn.v1 = Add<AudioSource>("CraneMotor", craneTop);
        Btn("TurnRight", craneCanvas, turn.right1);
        Btn("TurnLeft", craneCanvas, turn.left1);
        // Each arm slider's object carries its own cran2, cran3 or cran4 component, given a joint
        // object made under craneTop.
        Add<cran2>(Add<Slider>("ArmSlider1", craneCanvas.gameObject).gameObject).X = Obj("ArmJoint1", craneTop);
        Add<cran3>(Add<Slider>("ArmSlider2", craneCanvas.gameObject).gameObject).X = Obj("ArmJoint2", craneTop);
        Add<cran4>(Add<Slider>("ArmSlider3", craneCanvas.gameObject).gameObject).X = Obj("ArmJoint3", craneTop);
        towerkrn hook = Add<towerkrn>(Zone("Hook", craneTop));
        // The Pick and Drop buttons start inactive.
        hook.btns = new[] { Btn("Pick", craneCanvas, hook.blockbtn, false).gameObject, Btn("Drop", craneCanvas, hook.blockmovebtn, false).gameObject };
        hook.blocks = Many("CraneBlock", 4, n => Obj(n));
        hook.blvl3 = Many("Lvl3Block", 4, n => Obj(n));
        hook.blvl8 = Many("Lvl8Block", 4, n => Obj(n));
        hook.blvl13 = Many("Lvl13Block", 4, n => Obj(n));
        hook.blvl18 = new GameObject[0];
        // The first block is a hidden child of the hook. The other three are hidden root objects.
        hook.blocks1 = new[] { Obj("HangingBlock", hook.gameObject, active: false), Obj("PlacedBlock1", active: false), Obj("PlacedBlock2", active: false), Obj("PlacedBlock3", active: false) };
        hook.camera1 = Obj("CraneCam1", active: false);
        hook.camera2 = Obj("CraneCam2", active: false);
        hook.Y = Obj("Cable", craneTop);
        // PickZone and River are tagged trigger zones with no script of their own.
        Zone("PickZone", tag: "blockpick");
        Zone("River", tag: "river");
        loader handOver = Add<loader>("CraneLoader");
        handOver.machine = Obj("Machine", active: false); handOver.machinecam = Obj("MachineCam", active: false);
        handOver.crancontrol = craneCanvas.gameObject; handOver.rcccanvas = rccCanvas.gameObject;
        handOver.machinebefore = Obj("MachineParked"); handOver.krncam = Obj("CraneCamera");

        // drill and bridge
        GameObject rock2 = Zone("Rock2", levels[1]);
        drill bit = Add<drill>("DrillControl");
        // The drill bar is given both as the slider and as its game object.
        bit.q = Add<lvl2rockani>(rock2); bit.mainSlider = drillBar; bit.sliderqq = drillBar.gameObject;
        brdgcons bridge = Add<brdgcons>("Bridge");
        bridge.mainfor = Obj("BridgeDeck", bridge.gameObject);
        GameObject jackObject = Zone("Jack", solid: true);
        jackscrpt jack = Add<jackscrpt>(jackObject);
        Add<Animator>(jackObject);
        // The Animation indexer makes the "Take 001" state on first use, so this sets the clip
        // length, 2 seconds, that Advance checks time against.
        Add<Animation>(jackObject)["Take 001"].length = 2;
        jack.a = bridge; jack.jeck1 = Obj("JackDown"); jack.jeck12 = Obj("JackUp", active: false); jack.jeck13 = Obj("JackUp2", active: false);
        jack.jeckcube = Obj("JackBlock", active: false); jack.jeckcube2 = Obj("JackBlock2", active: false);
        Zone("JackPoint", tag: "jack");
        Zone("JackPoint2", tag: "jack2");

        // world triggers
        Add<road>(Zone("RoadTrigger")).road1 = Obj("RoadPiece1", active: false);
        Add<road1>(Zone("RoadTrigger1")).road2 = Obj("RoadPiece2", active: false);
        roadnew fall = Add<roadnew>(Zone("RoadTrigger2"));
        fall.Road_mat = Obj("RoadMaterial", active: false); fall.animationfall = Obj("RoadFall", active: false);
        // White keeps Material's default color of 1,1,1,1. Black gets 0,0,0,1. Both objects are
        // shared by the three road_materi scripts.
        Material white = new Material { name = "White" }, black = new Material { name = "Black", color = new Color(0, 0, 0, 1) };
        GameObject Coal(string name)
        {
            GameObject body = Obj(name);
            // Both material slots hold the same white object. The materials setter stores a copy
            // of this array.
            Add<MeshRenderer>(body).materials = new[] { white, white };
            return body;
        }
        road_materi coal = Add<road_materi>(Zone("CoalTrigger"));
        coal.black = black; coal.white = white; coal.body = Coal("CoalBody"); coal.Animation_fall = Obj("CoalFall", active: false);
        road_materi1 coal1 = Add<road_materi1>(Zone("CoalTrigger1"));
        coal1.black = black; coal1.white = white; coal1.body = Coal("CoalBody1");
        road_materi2 coal2 = Add<road_materi2>(Zone("CoalTrigger2"));
        coal2.black = black; coal2.white = white; coal2.body = Coal("CoalBody2");
        Add<roaddown>(Zone("WheatTrigger")).wheat = Obj("Wheat").transform;
        Add<hall>(Zone("HallTrigger")).wheat = Obj("Wheat2").transform;
        rockfall rocks = Add<rockfall>(Zone("RockFallTrigger"));
        rocks.Rocklvl1 = Obj("FallingRock"); rocks.gate = Obj("Gate");
        GameObject rockObject = Obj("Rock");
        Add<rock>(rockObject);
        Add<Animator>(rockObject);
        GameObject[] sections = Many("Section", 20, n => Obj(n, active: false));
        GameObject loadTrigger = Zone("LoadTrigger");
        // Zone already added a trigger collider, so this object ends up with two trigger
        // BoxColliders.
        Add<BoxCollider>(loadTrigger).isTrigger = true;
        Add<Animator>(loadTrigger);
        Add<loa_scr>(loadTrigger).levelnew = sections;
        Add<lvlrestri>(Zone("RestrictTrigger")).levelnew = Many("Stretch", 20, n => Obj(n, active: false));
        loader_script swap = Add<loader_script>(Zone("Trailer", solid: true));
        swap.levels = levels;
        // Five inactive cars tagged Player. Drivable adds each car's GamePoint to drivers, and
        // only its object is kept here.
        GameObject[] cars = Many("Car", 5, n => Drivable(Obj(n, tag: "Player", active: false)).gameObject);
        // Runs after the cars exist, so all seven GamePoints (tractor, worker and five cars) get
        // the tractor as hall and the worker as thir.
        foreach (GamePoint g in drivers) { g.hall = tractor; g.thir = worker; }
        // cars[0] to cars[4] go to prado1 to prado5, and parked[0] to parked[5] go to dummy_prado
        // to dummy_prado5.
        swap.prado1 = cars[0]; swap.prado2 = cars[1]; swap.prado3 = cars[2]; swap.prado4 = cars[3]; swap.prado5 = cars[4];
        GameObject[] parked = Many("ParkedCar", 6, n => Obj(n));
        swap.dummy_prado = parked[0]; swap.dummy_prado1 = parked[1]; swap.dummy_prado2 = parked[2];
        swap.dummy_prado3 = parked[3]; swap.dummy_prado4 = parked[4]; swap.dummy_prado5 = parked[5];
        swap.parking = Zone("Parking", tag: "parkingtag");
        swap.endcan = end.gameObject;
        GameObject door = Zone("Door", solid: true);
        Add<Animator>(door);
        doorop opener = Add<doorop>(door);
        // The door button sits on the mobile canvas and calls opener.open. Its object is also
        // handed to the script.
        opener.doorbtn = Btn("DoorButton", mobile, opener.open).gameObject;
        GameObject autoDoor = Zone("AutoDoor");
        Add<Animator>(autoDoor);
        Add<dooranimation>(autoDoor);
        GameObject pad = Zone("ColorPad");
        Add<MeshRenderer>(pad).materials = new[] { new Material { name = "Grass" } };
        spritecolor paint = Add<spritecolor>(pad);
        paint.@var = new Color(0.2f, 0.6f, 0.2f, 1);
        Zone("WaterZone", tag: "water");
        Zone("SprayZone", tag: "spray");
        Add<unloadblocks>(Zone("UnloadZone"));
        scndlevelsc cargoZone = Add<scndlevelsc>(Zone("CargoZone"));
        // The cargo zone and the road end below both get the tractor's GamePoint.
        cargoZone.a = tractorPoint;
        // Three solid cargo zones tagged blocks, each registered in contact with the cargo zone.
        foreach (GameObject cargo in Many("Cargo", 3, n => Zone(n, tag: "blocks", solid: true)))
            Host.Contact(cargo, cargoZone.gameObject);
        road_elements roadEnd = Add<road_elements>(Zone("RoadEnd"));
        roadEnd.Road_mat = Obj("RoadEndMaterial", active: false); roadEnd.cube = Obj("RoadEndCube");
        roadEnd.rockani = Obj("RockAnimation", active: false); roadEnd.cam = Obj("EndCamera", active: false);
        roadEnd.camoof = Obj("PlayerCamera"); roadEnd.rcccanvas = rccCanvas.gameObject; roadEnd.truck = tractor; roadEnd.a = tractorPoint;
        Zone("Lvl4Block", tag: "lvl4b", solid: true);
        Zone("Obstacle", tag: "Object", solid: true);
        Zone("GameEnd", tag: "gameend");
        Zone("WaterEnd", tag: "waterend");
        // The reward checkpoint is a trigger placed at a fixed world position.
        Zone("Checkpoint", tag: "reward").transform.position = new Vector3(-470f, -2.14f, -431.6f);
        GameObject barrier = Zone("Barrier", solid: true);
        // The barrier keeps its solid collider from Zone and gains a second collider that is a
        // trigger but starts disabled.
        BoxCollider second = Add<BoxCollider>(barrier);
        second.isTrigger = true;
        second.enabled = false;
        Add<box12>(barrier);
        box markers = Add<box>("Markers");
        markers.pick = Obj("PickMarker"); markers.drop = Obj("DropMarker");
        levelwins wins = Add<levelwins>("LevelWins");
        // levels[23] is the object of level 24.
        wins.level = levels[23]; wins.rcc = rccCanvas; wins.mobile = mobile;

        // vehicle effects
        GameObject nos = Obj("Nos", tag: "nos");
        // The Nos particle system starts with emission off. NosOff later receives this object
        // together with the boost slider.
        Add<ParticleSystem>(nos).enableEmission = false;
        nosPlayScreen nitro = Add<nosPlayScreen>("NitroControl");
        Btn("Nitro", rccCanvas, nitro.Onfunc);
        Btn("NitroOff", rccCanvas, nitro.Offfunc);
        Btn("Boost", rccCanvas, boost.Boost);
        // The boost image starts hidden on the RCC canvas.
        boost.BoostShow = Img("BoostShow", rccCanvas, false);
        Slider boostBar = Add<Slider>("BoostSlider", rccCanvas.gameObject);
        Add<sliderscript>(boostBar.gameObject).mainSlider = boostBar;
        NosOff nosWall = Add<NosOff>(Zone("NosWall", solid: true));
        nosWall.sld = boostBar; nosWall.nos = nos;
        raining weather = Add<raining>("Weather");
        weather.rain1 = Add<ParticleSystem>("RainDrops", weather.gameObject);
        weather.bounce1 = Add<ParticleSystem>("Splash", weather.gameObject);
        Btn("Rain", mobile, weather.rain);
        // onoff_script is added through the engine's AddComponent directly onto the Blinker object
        // that carries the MeshRenderer.
        Add<MeshRenderer>("Blinker").gameObject.AddComponent<onoff_script>();
        helicopter heli = Add<helicopter>("Helicopter");
        // The helicopter follows the tractor as player, with HeliSpeedAccMission set to 30, and
        // starts at (10, 20, 0).
        heli.CapsulePivot = Obj("HeliPivot"); heli.player = tractor; heli.HeliSpeedAccMission = 30;
        heli.transform.position = new Vector3(10, 20, 0);
        // Each launcher gets as MissileBarrel the transform of a missile built and registered by
        // Missile, one moving with m15Direction and one with forward.
        Add<rcoket>("Launcher").MissileBarrel = Missile<m15Direction>("Missile");
        Add<rcoket1>("Launcher2").MissileBarrel = Missile<forward>("Missile2");
        PathShow path = Add<PathShow>("Path");
        path.Cgizmoz = new Color(1, 0, 0, 1);
        GameObject[] waypoints = Many("Waypoint", 4, n => Obj(n, path.gameObject));
        // Waypoints are placed 10, 20, 30 and 40 units along local z under the Path object.
        for (int i = 0; i < waypoints.Length; i++) waypoints[i].transform.localPosition = new Vector3(0, 0, 10 * (i + 1));
        Add<crashed>(Zone("Wreck", solid: true));
    }

    /// <summary>A missile kept out of the scene, as the asset that its launcher copies.</summary>
    static Transform Missile<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject missile = Obj(name, active: false);
        // The missile's Rigidbody ignores gravity.
        Add<Rigidbody>(missile).useGravity = false;
        Add<T>(missile);
        // The missile is registered with the host while inactive and is never placed in play
        // itself.
        Host.Prefab(missile);
        return missile.transform;
    }
}
