/*
 * Exercises the reward fly-in animations, the win panel's star, cup and prop animations, and a set
 * of small behaviours. It builds objects in code or loads a scene, advances the engine by fixed
 * amounts of time through EngineHost, and then checks positions, active flags, sounds and callback
 * counts at chosen instants. Make supplies the object creation and vector comparison used
 * throughout. WinUI loads the level scene and freezes scaled time first, so the win-panel
 * animations must advance on unscaled time.
 */
using System.Linq;
using System.Reflection;
using BRAVONIA.UI;
using DarkTonic.MasterAudio;
using eeGames.Widget;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Objects made as a scene holds them, for the animation and tool tests.
static class Make
{
    /// <summary>
    /// Creates a named object through SceneParts, optionally under a parent, and hands back its
    /// Transform so callers can position or nest it.
    /// </summary>
    public static Transform Obj(string _name, Transform _parent = null)
    {
        return SceneParts.New(_name, _parent).transform;
    }

    /// <summary>
    /// Makes an object and attaches one component in a single call; most tests use it to place the
    /// behaviour under test and the references it needs.
    /// </summary>
    public static T Add<T>(string _name, Transform _parent = null) where T : Component
    {
        return Obj(_name, _parent).gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Passes only when the two points are strictly closer than the tolerance. The default of 0.001
    /// suits exact arithmetic, while the fly-in checks pass 0.2 for positions reached frame by
    /// frame.
    /// </summary>
    public static void Near(Vector3 _expected, Vector3 _actual, float _tolerance = 0.001f)
    {
        Assert.True(Vector3.Distance(_expected, _actual) < _tolerance, "expected " + _expected + ", got " + _actual);
    }
}

// Reward animations and the small behaviours.
public class AnimTests : GameTest
{
    /// <summary>
    /// Runs once with a FinalPosition marker in the scene and once without. With the marker, the
    /// copy must be reparented to the marker and land on it; without it, the copy must rise in
    /// place while fading.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void FlyingMoney_rises_flies_to_a_marker_or_fades_in_place(bool _marker)
    {
        Transform root = null, final = null;
        FlyingMoney fly = null;
        EngineHost.Build(() =>
        {
            root = Make.Obj("Canvas");
            fly = root.gameObject.AddComponent<FlyingMoney>();
            fly.targetText = Make.Obj("MoneyText", root);
            if (_marker)
            {
                final = Make.Add<FinalPosition>("Final").transform;
                final.position = new Vector3(100, 50, 0);
            }
        });
        // Scaled time is frozen before playing, so any movement seen below shows that the
        // animation advances on unscaled time.
        Time.timeScale = 0;
        fly.PlayAnim();
        // Child 0 is the MoneyText template, so the first played copy is expected at index 1 and
        // the second at index 2.
        Transform copy = root.GetChild(1);
        // A second reward at once flies its own copy.
        fly.PlayAnim();
        Transform second = root.GetChild(2);
        EngineHost.Run(0.9f);
        if (_marker)
        {
            // By 0.9 s the copy has been moved under the marker; another 0.9 s brings it within
            // 0.2 of the marker's (100, 50, 0).
            Assert.Equal(final, copy.parent);
            EngineHost.Run(0.9f);
            Make.Near(final.position, copy.position, 0.2f);
        }
        else
        {
            // Without a marker, the copy is expected 20 units above the canvas origin at 0.9 s and
            // only partly faded, with alpha strictly between 0.01 and 0.99.
            Make.Near(new Vector3(0, 20, 0), copy.position);
            Assert.InRange(copy.GetComponent<CanvasGroup>().alpha, 0.01f, 0.99f);
        }
        EngineHost.Run(0.4f);
        // Unity's overloaded equality reports destroyed objects as null. This checks that both
        // copies are gone after the extra 0.4 s while the template text survives to be copied
        // again.
        Assert.True(copy == null && second == null && fly.targetText != null);
    }

    /// <summary>
    /// Both an explicit finalPoint at (-30, 0, 0) and a FinalPosition marker at (100, 50, 0) exist.
    /// The asserts require the copy to end under finalPoint and on its position, so the marker must
    /// not be chosen when finalPoint is set.
    /// </summary>
    [Fact]
    public void GetRewardAnim_prefers_finalPoint_to_FinalPosition()
    {
        Transform root = null;
        GetRewardAnim anim = null;
        EngineHost.Build(() =>
        {
            root = Make.Obj("Canvas");
            anim = root.gameObject.AddComponent<GetRewardAnim>();
            anim.targetText = Make.Obj("Reward", root);
            anim.finalPoint = Make.Obj("Point");
            anim.finalPoint.position = new Vector3(-30, 0, 0);
            Make.Add<FinalPosition>("Final").transform.position = new Vector3(100, 50, 0);
        });
        anim.PlayAnim();
        Transform copy = root.GetChild(1);
        // By 1.76 s the copy must already have arrived; the further 0.4 s must then have destroyed
        // it.
        EngineHost.Run(1.76f);
        Assert.Equal(anim.finalPoint, copy.parent);
        Make.Near(anim.finalPoint.position, copy.position, 0.2f);
        EngineHost.Run(0.4f);
        Assert.True(copy == null);
    }

    [Fact]
    public void FlyingMoneyManage_refills_paths_and_calls_back_once()
    {
        FlyingMoneyManage manage = FlyingMoneyManage.GetSigleton();
        Transform paths = null;
        GameObject coin = null;
        BezierSpline spline = null;
        UiAnimation spark = null;
        EngineHost.Build(() =>
        {
            Transform canvas = Make.Obj("Canvas");
            coin = Make.Obj("Coin", canvas).gameObject;
            paths = Make.Add<FlyPaths>("Paths", canvas).transform;
            spline = Make.Add<BezierSpline>("Path", paths);
            spline.transform.position = new Vector3(0, 10, 0);
            spark = Make.Add<UiAnimation>("Spark", canvas);
            // Forty empty frame slots give the spark a frame count without real sprites. The spark
            // starts inactive and lives under the canvas, so every UiAnimation counted under the
            // paths later is a copy.
            spark.frames = new Sprite[40];
            spark.gameObject.SetActive(false);
        });
        // One frame lets the freshly built objects start before the manager plays on them.
        EngineHost.Step();
        int calls = 0;
        // The counter is the completion callback; the three sounds and three spark copies asserted
        // below line up with the argument 3.
        manage.PlayAnim(coin, FlyPathType.Coin, 0.5f, 3, () => calls++, false, true, spark);
        // Right after playing, the path's first point holds (0, -10, 0). This matches the coin at
        // the world origin seen from the spline placed at (0, 10, 0).
        Make.Near(new Vector3(0, -10, 0), spline.points[0]);
        EngineHost.Run(0.3f);
        // At 0.3 s two CoinFly walkers are still on the paths. By 0.6 s all of them have finished,
        // and the callback has run once rather than once per coin. Each coin has also left a spark
        // copy and played GetReward.
        Assert.Equal(2, paths.GetComponentsInChildren<CoinFly>().Length);
        EngineHost.Run(0.3f);
        Assert.Equal(1, calls);
        Assert.Empty(paths.GetComponentsInChildren<CoinFly>());
        Assert.Equal(3, paths.GetComponentsInChildren<UiAnimation>().Length);
        Assert.Equal(new[] { "GetReward", "GetReward", "GetReward" }, MasterAudio.SoundsPlayed);
    }

    /// <summary>
    /// Each case walks a straight four-point spline from x 0 to x 3 for six 0.3 s steps. That is
    /// 1.8 s against a 1 s flight, so progress is 1.8. Once stops at the end (x 3), Loop wraps to
    /// 0.8 (x 2.4), and PingPong turns back to 0.2 (x 0.6).
    /// </summary>
    [Theory]
    [InlineData(SplineWalkerMode.Once, 3f)]
    [InlineData(SplineWalkerMode.Loop, 2.4f)]
    [InlineData(SplineWalkerMode.PingPong, 0.6f)]
    public void CoinFly_modes_past_the_end(SplineWalkerMode _mode, float _x)
    {
        BezierSpline spline = Make.Add<BezierSpline>("Path");
        spline.points = new[] { Vector3.zero, new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(3, 0, 0) };
        CoinFly coin = Make.Add<CoinFly>("Coin");
        coin.mode = _mode;
        int calls = 0;
        coin.StartFly(spline, 1f, () => calls++);
        for (int i = 0; i < 6; i++)
        {
            EngineHost.Step(0.3f);
        }
        Make.Near(new Vector3(_x, 0, 0), coin.transform.position);
        // The callback is counted exactly once in every mode, even though Loop and PingPong carry
        // on past the end.
        Assert.Equal(1, calls);
    }

    // The win panel's animations as the level scene holds them, on unscaled time.
    static GameUI WinUI()
    {
        // One Step after loading is needed before GameRule.singe is read; timeScale is set only
        // after that first frame.
        SceneManager.LoadScene("InGame_Main");
        EngineHost.Step();
        Time.timeScale = 0;
        return GameRule.singe.gameUI;
    }

    /// <summary>
    /// The expected callback instants are half a second per star: 0 s for none, 0.5 s for one, and
    /// 1.7 s for three, which is 1.5 s of stars plus 0.2 s more after the cup.
    /// </summary>
    [Theory]
    [InlineData(0, 0f)]
    [InlineData(1, 0.5f)]
    [InlineData(3, 1.7f)]
    public void StarToCupAnim_calls_back_half_a_second_a_star_and_after_the_cup(int _stars, float _time)
    {
        MissonCompleteStarToCupAnim anim = WinUI().missonCompleteStarToCupAnim;
        int calls = 0;
        anim.Show(_stars, true, () => calls++);
        // Running to 0.06 s before the expected instant and then 0.12 s further brackets it: no
        // call before, exactly one after.
        EngineHost.Run(_time - 0.06f);
        Assert.Equal(0, calls);
        EngineHost.Run(0.12f);
        Assert.Equal(1, calls);
        // After another 0.3 s, only three stars swap the stars root for the cup root. The first
        // star is at full scale whenever any star was earned. The last sound is GetCup for three
        // stars, level_star1 for one, and none for zero.
        EngineHost.Run(0.3f);
        Assert.Equal(_stars == 3, anim.cupRoot.gameObject.activeSelf);
        Assert.Equal(_stars != 3, anim.starsRoot.gameObject.activeSelf);
        Make.Near(_stars > 0 ? Vector3.one : Vector3.zero, anim.star1.transform.localScale);
        Assert.Equal(_stars == 3 ? "GetCup" : _stars == 1 ? "level_star1" : null, MasterAudio.LastSoundPlayed);
    }

    [Fact]
    public void PropRewardAnim_plays_in_order_and_replays_from_empty()
    {
        PropRewardAnim anim = WinUI().propRewardAnim;
        int calls = 0;
        anim.StartAnim(() => calls++);
        // The callback must come between 0.8 s and 1.0 s; by then the flare is on, the get mark is
        // at full scale and GetCup has played.
        EngineHost.Run(0.8f);
        Assert.Equal(0, calls);
        EngineHost.Run(0.2f);
        Assert.Equal(1, calls);
        Assert.True(anim.flare.gameObject.activeSelf && anim.get.transform.localScale == Vector3.one);
        Assert.Equal("GetCup", MasterAudio.LastSoundPlayed);
        // Starting again without a callback resets the fill to empty and hides the icon at once. A
        // quarter second later the fill is partway, and SetGet then jumps it straight to full.
        anim.StartAnim();
        Assert.False(anim.fillImage.fillAmount > 0 || anim.icon.gameObject.activeSelf);
        EngineHost.Run(0.25f);
        Assert.InRange(anim.fillImage.fillAmount, 0.1f, 0.9f);
        anim.SetGet();
        Assert.Equal(1f, anim.fillImage.fillAmount);
    }

    [Fact]
    public void Cup_hidden_and_SequenceAnimItem_calls_back_at_once()
    {
        StarToCupAnim anim = null;
        EngineHost.Build(() =>
        {
            anim = Make.Add<StarToCupAnim>("StarToCup");
            anim.cupImage = Make.Add<Image>("Cup", anim.transform);
        });
        EngineHost.Step();
        // One frame after creation the cup image has been hidden.
        Assert.False(anim.cupImage.gameObject.activeSelf);
        int calls = 0;
        // A SequenceAnimItem added to the same object invokes the callback within StartAnim
        // itself, before any frame passes.
        anim.gameObject.AddComponent<SequenceAnimItem>().StartAnim(() => calls++);
        Assert.Equal(1, calls);
    }

    [Fact]
    public void ControlState_bleeds_over_bloodTime_then_wakes()
    {
        ControlState state = null;
        // A material with a null shader is enough to hold _Blend1, which reads 1 after the first
        // frame.
        Material body = new Material((Shader)null);
        EngineHost.Build(() =>
        {
            state = Make.Add<ControlState>("Player");
            state.gameObject.AddComponent<Animator>();
            state.bloodParticle = Make.Obj("Blood", state.transform).gameObject;
            state.sleepParticle = Make.Obj("Sleep", state.transform).gameObject;
            state.eyeCover = Make.Obj("Eyes", state.transform).gameObject;
            state.headInfo = Make.Add<Image>("Fill", state.transform);
            state.headInfoEnemy = Make.Add<Image>("Enemy", state.transform);
            state.headInfoObject = state.headInfo.gameObject;
            state.faceRenderPlayer = Make.Add<FaceRenderCamera>("Face", state.transform);
            state.body = new[] { body };
            // A bloodTime of 10 s sets the timeline. At 5 s the two head fills are expected at
            // 0.75 and the blend at 0.375. At 9.9 s the eyes are still covered, and by 10.1 s the
            // blood, sleep and eye objects are all off.
            state.bloodTime = 10;
        });
        EngineHost.Step();
        Assert.Equal(1f, body.GetFloat("_Blend1"));
        state.SetBloodParticle(true);
        state.SetSleepParticle(true);
        EngineHost.Run(5f);
        Make.Near(new Vector3(0.75f, 0.75f, 0.375f), new Vector3(state.headInfo.fillAmount, state.headInfoEnemy.fillAmount, body.GetFloat("_Blend1")));
        EngineHost.Run(4.9f);
        Assert.True(state.eyeCover.activeSelf);
        EngineHost.Run(0.2f);
        Assert.False(state.bloodParticle.activeSelf || state.sleepParticle.activeSelf || state.eyeCover.activeSelf);
        // Hiding the head info also disables the face render camera component.
        state.SetHeadInfo(false);
        Assert.False(state.faceRenderPlayer.enabled);
        // Holding Space for one frame sets the Animator's IsTest flag.
        EngineHost.PressKey(KeyCode.Space);
        EngineHost.Step();
        Assert.True(state.GetComponent<Animator>().GetBool("IsTest"));
    }

    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void ScreenSleepManager_keeps_one_instance_and_honours_its_flags(bool _neverInFocus, bool _systemOnPause)
    {
        ScreenSleepManager first = null;
        EngineHost.Build(() => first = Make.Add<ScreenSleepManager>("Sleep"));
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        // The two private flags are set by reflection before the first frame runs, so the
        // component starts with the values under test.
        typeof(ScreenSleepManager).GetField("disableScreenSleepWhenFocuson", flags).SetValue(first, _neverInFocus);
        typeof(ScreenSleepManager).GetField("enableScreenSlepWhenQuit", flags).SetValue(first, _systemOnPause);
        EngineHost.Step();
        // A second manager added later is gone after one frame, while the first survives.
        ScreenSleepManager second = Make.Add<ScreenSleepManager>("Sleep");
        EngineHost.Step();
        Assert.True(second == null && first != null);
        Screen.sleepTimeout = 30;
        first.SendMessage("OnApplicationFocus", true);
        // With the focus flag set, gaining focus forces NeverSleep; otherwise the 30 set just
        // before stays. Pausing then gives SystemSetting only when the quit flag is set, and
        // otherwise leaves the focused value.
        int focused = _neverInFocus ? SleepTimeout.NeverSleep : 30;
        Assert.Equal(focused, Screen.sleepTimeout);
        first.SendMessage("OnApplicationPause", true);
        Assert.Equal(_systemOnPause ? SleepTimeout.SystemSetting : focused, Screen.sleepTimeout);
    }

    // PlayerShadow is tested in LevelTests, through the scene.
    [Fact]
    public void FaceRenderCamera_and_CameraView()
    {
        Transform face = null;
        CameraView view = null;
        EngineHost.Build(() =>
        {
            face = Make.Add<FaceRenderCamera>("Face").transform;
            // This object gets only a name and a position. With it at (10, 0, 0) and the face at
            // the origin, the face is expected to turn toward it, along +x.
            Make.Obj("Render Camera").position = new Vector3(10, 0, 0);
            Make.Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
            view = Make.Add<CameraView>("View");
        });
        EngineHost.Step();
        Make.Near(Vector3.right, face.forward);
        // Set narrows the main camera's viewport to start at x 0.1 with width 0.8; the width is
        // compared to four decimals.
        view.Set();
        Assert.Equal(0.1f, Camera.main.rect.x);
        Assert.Equal(0.8f, Camera.main.rect.width, 4);
    }

    [Fact]
    public void ChangeTips_cycles_and_wraps()
    {
        ChangeTips tips = null;
        // Two textureless one-pixel sprites are enough to tell the tips apart by reference.
        Sprite a = Sprite.Create(null, new Rect(0, 0, 1, 1), Vector2.zero);
        Sprite b = Sprite.Create(null, new Rect(0, 0, 1, 1), Vector2.zero);
        EngineHost.Build(() =>
        {
            tips = Make.Add<ChangeTips>("Tips");
            tips.tipsSprite = new[] { a, b };
            tips.tipsImage = Make.Add<Image>("Image", tips.transform);
        });
        EngineHost.Step();
        // The first tip is one of the two and starts nearly transparent. It is fully opaque at 1
        // s, replaced by the other by 2.1 s, and back to the first by 4.1 s, because two tips wrap
        // after one change each.
        Sprite first = tips.tipsImage.sprite;
        Assert.Contains(first, new[] { a, b });
        Assert.InRange(tips.tipsImage.color.a, 0f, 0.1f);
        EngineHost.Run(1f);
        Assert.Equal(1f, tips.tipsImage.color.a);
        EngineHost.Run(1.1f);
        Assert.NotEqual(first, tips.tipsImage.sprite);
        EngineHost.Run(2f);
        Assert.Equal(first, tips.tipsImage.sprite);
    }

    [Fact]
    public void jump_starts_on_Space_release()
    {
        jump jumper = Make.Add<jump>("Jumper");
        jumper.transform.position = new Vector3(1, 1, 5);
        EngineHost.PressKey(KeyCode.Space);
        EngineHost.Step();
        EngineHost.ReleaseKey(KeyCode.Space);
        // The release is seen on a frame with no physics step; the next step jumps.
        EngineHost.Step(0.01f);
        EngineHost.Step(0.01f);
        // The starting z of 5 is expected to drop to 0. x and y are expected to grow from 1 to
        // 1.01 on the first jumping step and to 1.03 after the following default Step.
        Make.Near(new Vector3(1.01f, 1.01f, 0), jumper.transform.position);
        EngineHost.Step();
        Make.Near(new Vector3(1.03f, 1.03f, 0), jumper.transform.position);
    }

    [Fact]
    public void AutoRotateUpDown_StopAnim_restores_position()
    {
        AutoRotateUpDown bob = null;
        EngineHost.Build(() =>
        {
            bob = Make.Add<AutoRotateUpDown>("Prop");
            bob.transform.localPosition = new Vector3(0, 1, 0);
        });
        bob.PlayAnim();
        EngineHost.Run(1.5f);
        // After 1.5 s the bob has lifted to y 1.0129 and turned to 30 degrees about y. StopAnim
        // then returns the position to (0, 1, 0) within 0.5 s but leaves the rotation where it
        // was.
        Make.Near(new Vector3(0, 1.0129f, 0), bob.transform.localPosition);
        Assert.Equal(30f, bob.transform.localEulerAngles.y, 1);
        bob.StopAnim();
        EngineHost.Run(0.5f);
        Make.Near(new Vector3(0, 1, 0), bob.transform.localPosition);
        Assert.Equal(30f, bob.transform.localEulerAngles.y, 1);
    }

    [Fact]
    public void ButtonSoundOnClick_plays_on_press()
    {
        ButtonSoundOnClick button = null;
        EngineHost.Build(() =>
        {
            button = Make.Add<ButtonSoundOnClick>("Button");
            button.click = new AudioClip();
        });
        EngineHost.Step();
        // One frame after creation the button's object carries an AudioSource; a pointer-down with
        // no event data starts it playing the click clip.
        AudioSource source = button.GetComponent<AudioSource>();
        button.OnPointerDown(null);
        Assert.True(source.isPlaying && source.clip == button.click);
    }

    [Theory]
    [InlineData(UnlockType.Diamond)]
    public void UnlockPanel_shows_only_its_type(UnlockType _type)
    {
        UnlockPanel panel = Make.Add<UnlockPanel>("UnlockPanel");
        GameObject[] child = Enumerable.Range(0, 4).Select(i => Make.Obj("C" + i, panel.transform).gameObject).ToArray();
        panel.Unlock_Diamond = child[0];
        panel.Unlock_Level = child[1];
        panel.Unlock_WatchAd = child[2];
        panel.Unlock_DailyBonus = child[3];
        panel.ShowLockPanel(_type);
        // Only the child whose index equals the enum's integer value may be active, so the four
        // fields must be assigned in the order of the UnlockType values.
        Assert.Equal(Enumerable.Range(0, 4).Select(i => i == (int)_type), child.Select(c => c.activeSelf));
    }

    [Fact]
    public void SaveMeExmple_Test_pops_the_panel()
    {
        Make.Add<SaveMeExmple>("SaveMe").Test();
        // Test must leave the SaveMePanel widget active in the hierarchy and carrying a
        // SaveMePanel component.
        Widget panel = WidgetManager.Instance.GetWidget(WidgetName.SaveMePanel);
        Assert.True(panel.gameObject.activeInHierarchy && panel.GetComponent<SaveMePanel>() != null);
    }
}
