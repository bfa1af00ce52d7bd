/*
 * Registers builders for the "InGame_Main" and "Loading" scenes and a WidgetDatabase asset. Build
 * creates GameRule first and then the road of blocks with its pools and door, plus three
 * environments sharing those pools. Next come the player and painter runners with one brush each,
 * the colour set, the object pools and a following camera. Last, Build calls BuildUI, which wires
 * the win, fail and pause buttons to GameRule methods. The small helpers at the end make the
 * repeated pieces: runners, brushes, paints, pools, colliders and images.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Lean;
using static SceneParts;

// The host's part for the level: builds "InGame_Main" (what its saved scene holds: GameRule and its
// references, the player and the painter with their brushes, a straight road, the environments,
// the UI, the camera) and "Loading", and registers the widget database with the save-me panel.
public static class InGameMainScene
{
    // The road: blocks of BlockLength along +z from z = 0, their tops at the characters' feet.
    public const int BlockCount = 320;
    /// <summary>
    /// With 320 blocks of length 2, block i is placed at z = 2i and the road spans 640 along z.
    /// </summary>
    public const float BlockLength = 2;
    /// <summary>
    /// Runners are placed at y = Ground, and road blocks are set 0.48 below it, at 0.40.
    /// </summary>
    public const float Ground = 0.88f;
    /// <summary>
    /// The painter starts 10 ahead of the player, which is five block lengths.
    /// </summary>
    public const float PainterStart = 10;

    public static void Register()
    {
        EngineHost.RegisterScene("InGame_Main", Build);
        EngineHost.RegisterScene("Loading", BuildLoading);
        EngineHost.RegisterAsset("WidgetDatabase", EngineHost.AsAsset(BuildWidgetDatabase));
    }

    static void BuildLoading()
    {
        // The loading scene is a Loading component plus a canvas object whose label reads
        // "Loading...".
        New("Loading").AddComponent<Loading>();
        Label("LoadingText", New("Canvas").transform).text = "Loading...";
    }

    static WidgetDatabase BuildWidgetDatabase()
    {
        GameObject panel = New("SaveMePanel");
        panel.AddComponent<SaveMePanelW>();
        // SaveMePanelW and SaveMePanel sit on one object, and its Watch and GiveUp buttons are
        // made without actions.
        SaveMePanel saveMe = panel.AddComponent<SaveMePanel>();
        saveMe.watchButton = Btn("Watch", panel.transform);
        saveMe.giveUpButton = Btn("GiveUp", panel.transform);
        WidgetDatabase database = ScriptableObject.CreateInstance<WidgetDatabase>();
        // The panel is registered under WidgetName.SaveMePanel and is the only entry added here.
        database.widgets.Add(new WidgetDatabase.Entry { name = eeGames.Widget.WidgetName.SaveMePanel, prefab = panel });
        return database;
    }

    static void Build()
    {
        // GameRule comes first because the environments, colour set, pools, camera and UI all
        // store their references on it.
        GameRule rule = New("GameRule").AddComponent<GameRule>();
        rule.perfectSounds = new[] { "Perfect1", "Perfect2", "Perfect3" };
        rule.zallalinAdMobBanner = New("Banner").AddComponent<ZallalinAdMobBanner>();
        rule.gameOverObj = New("GameOver");
        rule.gameOverObj.SetActive(false);

        // The road, its door and the environments, which all run on it.
        GameObject road = New("Road");
        RoadPools pools = road.AddComponent<RoadPools>();
        pools.roadManage = road.AddComponent<RoadManage>();
        for (int i = 0; i < BlockCount; i++)
        {
            // Block i is centred at (0, 0.40, 2i): block 0 at z 0 and block 319 at z 638.
            GameObject block = New("Block_" + i, road.transform, new Vector3(0, Ground - 0.48f, i * BlockLength));
            // Each trigger box is 3 wide, 1.2 high and 1.8 long, 90% of the block length, so
            // neighbouring boxes leave 0.2 gaps.
            Box(block, Vector3.zero, new Vector3(3, 1.2f, BlockLength * 0.9f), true);
            block.AddComponent<BlockMesh>();
        }
        GameObject door = New("Door");
        // The door's box is centred 1.5 up with height 3, so it spans from the door's origin to 3
        // above it.
        Box(door, new Vector3(0, 1.5f, 0), new Vector3(4, 3, 1), true);
        pools.roadManage.door = door.AddComponent<DoorCenter>();
        door.SetActive(false);

        rule.sceneManage = New("SceneManage").AddComponent<SceneManage>();
        string[] environments = { "Town", "Snow", "News" };
        rule.sceneManage.scenes = new SceneInfo[environments.Length];
        for (int i = 0; i < environments.Length; i++)
        {
            rule.sceneManage.scenes[i] = New(environments[i], rule.sceneManage.transform).AddComponent<SceneInfo>();
            // All three environments point to the same RoadPools.
            rule.sceneManage.scenes[i].RoadPools = pools;
        }

        // The runners: the player, and the painter ahead of it; each with a brush.
        PlayerControl player = Runner("Player", 0).AddComponent<PlayerControl>();
        player.inScene = InScene.InGame;
        // This reads the CharactorControl and CharactorInput that Runner added, so Runner must run
        // before these lines.
        player.characterController = player.GetComponent<CharactorControl>();
        player.charactorInput = player.GetComponent<CharactorInput>();
        player.charactorInput.jumpKey = KeyCode.Space;
        // The Animator that Runner assigned to CharactorControl is reused rather than a second one
        // being made.
        player.animator = player.GetComponent<CharactorControl>().animator;
        player.decorateSceneHideObj = new GameObject[0];
        // GarageStand is hidden in game, and nothing is listed for the dressing scene.
        player.inGameSceneHideObj = new[] { New("GarageStand", player.transform) };
        player.Rail_Decotate = New("Rail_Decotate", player.transform);
        player.Rail_Decotate.SetActive(false);
        // Each material is its own instance using the Standard shader, found by name.
        player.clothesMaterial = new Material(Shader.Find("Standard"));
        player.hatMaterial = new Material(Shader.Find("Standard"));
        player.dieParticle = New("DieParticle", player.transform);
        player.dieParticle.AddComponent<ParticleSystem>();
        player.dieParticle.SetActive(false);
        // DieParticlePosition marks a point 1 above the player's origin.
        player.dieparticlePosition = New("DieParticlePosition", player.transform, new Vector3(0, 1, 0)).transform;
        New("Shadow", player.transform).AddComponent<PlayerShadow>();
        GameObject painter = Runner("Painter", PainterStart);
        // The painter gets PainterControl and no PlayerControl.
        painter.AddComponent<PainterControl>();

        rule.colorControl = New("ColorControl").AddComponent<ColorControl>();
        rule.colorControl.colorInfos = new[]
        {
            Paint(1, new Color(1, 0.5f, 0)), Paint(2, Color.blue), Paint(3, Color.red), Paint(4, Color.green)
        };
        // Brush 0 belongs to the player and brush 1 to the painter.
        rule.colorControl.brushes = new[] { Brush(player.transform), Brush(painter.transform) };

        // The thrown cubes and their particles.
        rule.magicCubePool = Pool("MagicCubePool", () =>
        {
            GameObject cube = New("MagicCube");
            // The cube collider is 0.6 on a side and centred 0.3 up, so its bottom is at the
            // cube's origin.
            Box(cube, new Vector3(0, 0.3f, 0), Vector3.one * 0.6f, true);
            cube.AddComponent<MagicCube>();
            return cube;
        });
        // Both particle pools use bare objects carrying only a ParticleSystem.
        rule.magicCubePool_particle = Pool("MagicCubeParticlePool", () => Particle("CubeParticle"));
        rule.magicCubePool_Flyparticle = Pool("MagicCubeFlyParticlePool", () => Particle("CubeFlyParticle"));

        // The camera starts at (0, 4, -7), the same offset as "Camera_Normal", the first follow
        // entry.
        GameObject cameraObj = New("Main Camera", null, new Vector3(0, 4, -7));
        cameraObj.tag = "MainCamera";
        cameraObj.AddComponent<Camera>();
        rule.smoothFollow = cameraObj.AddComponent<SmoothFollow>();
        rule.smoothFollow.target = player.transform;
        rule.smoothFollow.followDatas = new List<FollowData>
        {
            Follow("Camera_Normal", new Vector3(0, 4, -7)),
            Follow("Camera_PlayerDie", new Vector3(3, 6, -3)),
            Follow("Camera_Back_Painter", new Vector3(0, 2, 5)),
            Follow("Camera_Back_Painter2", new Vector3(0, 3, -6))
        };

        // BuildUI runs after GameRule is set up because its buttons call methods on rule.
        BuildUI(rule);
    }

    static void BuildUI(GameRule rule)
    {
        Transform canvas = New("Canvas").transform;
        GameUI ui = canvas.gameObject.AddComponent<GameUI>();
        rule.gameUI = ui;

        rule.gameTopUI = New("TopUI", canvas).AddComponent<GameTopUI>();
        Btn("PauseButton", rule.gameTopUI.transform, rule.ShowPause);

        ui.starDetect = StarBar(canvas);

        ui.hurtEffect = New("HurtEffect", canvas).AddComponent<HurtEffect>();
        // The red image has alpha 0 and starts inactive.
        ui.hurtEffect.image = Img("Red", ui.hurtEffect.transform, new Color(1, 0, 0, 0));
        ui.hurtEffect.image.gameObject.SetActive(false);

        // Win: counters, stars to cup, prop reward, and the buttons shown after the rating.
        ui.winPanel = New("WinPanel", canvas);
        ui.cubeRoot = New("CubeRoot", ui.winPanel.transform).transform;
        ui.cubeNumberText = Label("CubeNumber", ui.cubeRoot);
        ui.totaoRoot = New("TotalRoot", ui.winPanel.transform).transform;
        ui.totalScoreText = Label("TotalScore", ui.totaoRoot);
        MissonCompleteStarToCupAnim cup = New("StarToCup", ui.winPanel.transform).AddComponent<MissonCompleteStarToCupAnim>();
        cup.starsRoot = New("Stars", cup.transform).transform;
        cup.star1 = Img("Star1", cup.starsRoot);
        cup.star2 = Img("Star2", cup.starsRoot);
        cup.star3 = Img("Star3", cup.starsRoot);
        cup.cupRoot = New("Cup", cup.transform).transform;
        ui.missonCompleteStarToCupAnim = cup;
        PropRewardAnim prop = New("PropReward", ui.winPanel.transform).AddComponent<PropRewardAnim>();
        prop.icon = Img("Icon", prop.transform);
        prop.flare = Img("Flare", prop.transform);
        prop.get = Img("Get", prop.transform);
        prop.fillImage = Img("Fill", prop.transform);
        ui.propRewardAnim = prop;
        UITween buttons = New("WinButtons", ui.winPanel.transform).AddComponent<UITween>();
        // The "RateOver" UITween holds the four after-rating buttons, and only NextLevel is kept
        // on GameUI.
        buttons.tweenName = "RateOver";
        ui.nextLevelButton = Btn("NextLevel", buttons.transform, rule.OnNextLevel);
        Btn("Retry", buttons.transform, rule.OnReset);
        Btn("Menu", buttons.transform, rule.OnMenu);
        Btn("Garage", buttons.transform, rule.OnGarage);
        // The win, fail and pause panels all start inactive.
        ui.winPanel.SetActive(false);

        ui.failPanel = New("FailPanel", canvas);
        Btn("Retry", ui.failPanel.transform, rule.OnReset);
        Btn("Menu", ui.failPanel.transform, rule.OnMenu);
        ui.failPanel.SetActive(false);

        ui.pausePanel = New("PausePanel", canvas);
        Btn("Resume", ui.pausePanel.transform, rule.HidePause);
        Btn("Menu", ui.pausePanel.transform, rule.OnMenu);
        ui.pausePanel.SetActive(false);

        // The mask is opaque black and created after the panels, so it is a later sibling of them
        // under the canvas.
        ui.blackMask = Img("BlackMask", canvas, Color.black);

        TestPanel test = New("TestPanel", canvas).AddComponent<TestPanel>();
        test.gameInfo = Label("GameInfo", test.transform);

        UIParticlesManage particles = New("UIParticlesManage", canvas).AddComponent<UIParticlesManage>();
        particles.congratulationParticle = EngineHost.AsAsset(() =>
        {
            // The congratulation template is an image with a UiAnimation holding ten frame slots,
            // built through AsAsset.
            UiAnimation anim = Img("Congratulation", null).gameObject.AddComponent<UiAnimation>();
            anim.frames = new Sprite[10];
            return anim;
        });
        TipManage tips = New("TipManage", canvas).AddComponent<TipManage>();
        // The tip template is a plain image named Hand.
        tips.tipPrefab = EngineHost.AsAsset(() => Img("Hand", null).gameObject);
    }

    static StarDetect StarBar(Transform canvas)
    {
        StarDetect bar = New("StarBar", canvas).AddComponent<StarDetect>();
        Transform t = bar.transform;
        // The bar runs from x 0 to x 400, and Now starts at 0, on the start point.
        bar.startPoint = Rect("Start", t, 0);
        bar.endPoint = Rect("End", t, 400);
        bar.StarsRoot = new Image[3];
        bar.Stars = new Image[3];
        for (int i = 0; i < 3; i++)
        {
            bar.StarsRoot[i] = Img("StarRoot" + (i + 1), t);
            // There are three roots, each with one Star child, so StarsRoot[i] and Stars[i] belong
            // together.
            bar.Stars[i] = Img("Star", bar.StarsRoot[i].transform);
        }
        bar.fillImage = Img("Fill", t);
        bar.nowPosition = Rect("Now", t, 0);
        bar.fistImage = Img("Fist", t);
        bar.outLineImage = Img("OutLine", t);
        bar.scoreText = Label("Score", t);
        bar.targetScoreText = Label("TargetScore", t);
        bar.scoreMultiAnim = New("Multi", t).AddComponent<ScoreMultiAnim>();
        bar.scoreMultiAnim2 = New("Multi2", t).AddComponent<ScoreMultiAnim>();
        // multi and multi2 are the transforms of the two ScoreMultiAnim objects above.
        bar.multi = bar.scoreMultiAnim.transform;
        bar.multi2 = bar.scoreMultiAnim2.transform;
        return bar;
    }

    // A character standing on the road at z, facing +z, with input, control and a body collider.
    static GameObject Runner(string name, float z)
    {
        // A runner stands at (0, Ground, z); the painter, for example, is at (0, 0.88, 10).
        GameObject obj = New(name, null, new Vector3(0, Ground, z));
        obj.AddComponent<CharactorInput>();
        // The one Animator made here is assigned to CharactorControl.animator.
        obj.AddComponent<CharactorControl>().animator = obj.AddComponent<Animator>();
        // The solid body box is 0.6 wide and 1 high, centred 0.5 up, so it spans from the feet to
        // 1 above them.
        Box(obj, new Vector3(0, 0.5f, 0), new Vector3(0.6f, 1, 0.6f), false);
        return obj;
    }

    static ColorBrush Brush(Transform owner)
    {
        ColorBrush brush = New("ColorBrush", owner).AddComponent<ColorBrush>();
        // The brush particle lives on a "Paint" child, and the rail array holds one particle on a
        // "Rail" child.
        brush.brush = New("Paint", brush.transform).AddComponent<ParticleSystem>();
        brush.rail = new[] { New("Rail", brush.transform).AddComponent<ParticleSystem>() };
        return brush;
    }

    static ColorInfo Paint(int id, Color color)
    {
        // For id 3 this gives number 3, sound "b3" and 4 by 4 textures named "Body3" and "Hat3".
        return new ColorInfo
        {
            ID = id, color = color, number = id, soundName = "b" + id,
            playerBodyTexture = new Texture2D(4, 4) { name = "Body" + id },
            playerHatTexture = new Texture2D(4, 4) { name = "Hat" + id }
        };
    }

    static FollowData Follow(string name, Vector3 offset)
    {
        return new FollowData { name = name, offset = offset };
    }

    static LeanPool Pool(string name, Func<GameObject> prefab)
    {
        LeanPool pool = New(name).AddComponent<LeanPool>();
        // Prefab is the object the given lambda builds, passed through AsAsset.
        pool.Prefab = EngineHost.AsAsset(prefab);
        return pool;
    }

    static GameObject Particle(string name)
    {
        GameObject obj = New(name);
        obj.AddComponent<ParticleSystem>();
        return obj;
    }

    static void Box(GameObject obj, Vector3 center, Vector3 size, bool trigger)
    {
        // Each call adds a new BoxCollider, so an object given two calls carries two colliders.
        BoxCollider box = obj.AddComponent<BoxCollider>();
        box.center = center;
        box.size = size;
        box.isTrigger = trigger;
    }

    static Image Img(string name, Transform parent, Color? color = null)
    {
        Image image = Add<Image>(name, parent);
        // A null colour means white: Img("Star1", ...) is white, while the hurt image is given (1,
        // 0, 0, 0).
        image.color = color ?? Color.white;
        return image;
    }

    static RectTransform Rect(string name, Transform parent, float x)
    {
        RectTransform rect = Img(name, parent).rectTransform;
        // Only x is set and y stays 0, so Rect("End", t, 400) gives (400, 0).
        rect.anchoredPosition = new Vector2(x, 0);
        return rect;
    }
}
