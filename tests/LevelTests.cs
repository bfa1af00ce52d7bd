/*
 * Drives the InGame_Main scene one engine step at a time and checks how GameRule plays a level:
 * the intro, scoring and the star bar, painting and the player's health, death and the save-me
 * offer, winning and rewards, the next-level choice, pausing and leaving. Load writes the level
 * into the shared user data before the scene loads. Play then runs past the intro and asserts that
 * play has started. RunUntil steps until a condition holds. The tests read state shared across the
 * game to see what the scene did: Main.Sington()'s user and level data, MasterAudio's record of
 * sounds played, Time.timeScale and GameRule.singe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DarkTonic.MasterAudio;
using eeGames.Widget;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Scene "InGame_Main" as example/ builds it: playing a level, then the rules GameRule rests on.
public class LevelTests : GameTest
{
    /// <summary>
    /// Sets the user's current level before loading, so the scene is built for that level. It then
    /// takes one engine step so the new scene's objects are set up before GameRule.singe is read.
    /// </summary>
    static GameRule Load(int _level = 1)
    {
        Main.Sington().GetUserData().nowlevel = _level;
        SceneManager.LoadScene("InGame_Main");
        EngineHost.Step();
        return GameRule.singe;
    }

    // Past the painter's 2 s intro: the countdown runs.
    static GameRule Play(int _level = 1)
    {
        GameRule rule = Load(_level);
        // 2.1 s clears the 2 s intro with a small margin.
        EngineHost.Run(2.1f);
        Assert.Equal(GameState.InGame, rule.gameState);
        return rule;
    }

    static void RunUntil(Func<bool> _done, float _seconds)
    {
        // The condition is checked before every step and each step counts as 0.02 s, so 6 s allows
        // at most 300 steps. If time runs out, the Assert below fails the test.
        for (float t = 0; t < _seconds && !_done(); t += 0.02f)
        {
            EngineHost.Step();
        }
        Assert.True(_done());
    }

    static int Perfects()
    {
        // The sound record is cumulative, so this counts every "Perfect…" sound played since the
        // test began, not only the latest.
        return MasterAudio.SoundsPlayed.Count(s => s.StartsWith("Perfect"));
    }

    static Collider Block(int _index)
    {
        // GameObject.Find returns null when no active object has that name, and GetComponent would
        // then throw.
        return GameObject.Find("Block_" + _index).GetComponent<Collider>();
    }

    [Fact]
    public void StartLevel_SetsTheStageAndStartsPlayAfterThePaintersIntro()
    {
        // Load alone stops inside the intro, so these are the starting values: the state is
        // StartAnim, the first scene is shown and the second hidden, 46 − 17 = 29 s are on the
        // clock and both brushes hold colour ID 1.
        GameRule rule = Load();
        Assert.True(rule.gameUI.blackMask.gameObject.activeSelf);
        Assert.Same(rule.sceneManage.scenes[0], rule.sceneManage.nowScene);
        Assert.False(rule.sceneManage.scenes[1].gameObject.activeSelf);
        Assert.Equal(46 - 17, rule.gameTime, 3);
        Assert.Equal(1, rule.painter.GetComponentInChildren<ColorBrush>().nowColorInfo.ID);
        Assert.Equal(1, rule.player.GetComponentInChildren<ColorBrush>().nowColorInfo.ID);
        Assert.True(rule.painter.GetComponent<CharactorInput>().autoRun);
        Assert.Equal(GameState.StartAnim, rule.gameState);
        Assert.Null(MasterAudio.CurrentPlaylistName);

        // The playlist is not started at load time but within the first 0.1 s.
        EngineHost.Run(0.1f);
        Assert.Equal("Scene_1", MasterAudio.CurrentPlaylistName);
        EngineHost.Run(2f);
        Assert.Equal(GameState.InGame, rule.gameState);
        EngineHost.Run(1f);
        Assert.False(rule.gameUI.blackMask.gameObject.activeSelf);
        Assert.True(rule.gameTime < 29);
        // Posting the notice directly shows that the painter ends the intro with throws and jumps
        // turned off.
        NotificationCenter.DefaultCenter.PostNotification(null, "PainterStartOverAnim");
        Assert.False(rule.painter.throwProbs);
        Assert.False(rule.painter.useJump);
        // Any error logged during the whole run fails the test.
        Assert.Equal(0, EngineHost.ErrorCount);
    }

    // InitStarUI: level 2 (g 0.25/0.4/0.55) and level 5 (g 0.55/0.85/1.15, total raised by
    // g3st + 0.1), on the 400 wide bar; totals 10 * (time / 3) throws * 3 cubes.
    [Theory]
    [InlineData(2, 450f, 100f, 160f, 220f)]
    [InlineData(5, 480f * 1.25f, 176f, 272f, 368f)]
    public void StarThresholds_ArePlacedOnTheBar(int _level, float _total, float _x1, float _x2, float _x3)
    {
        // Worked trace for level 5: 1.15 + 0.1 = 1.25 scales the total to 480 × 1.25 = 600. Each g
        // is placed at g / 1.25 of the 400-wide bar, so 0.55 gives 176, 0.85 gives 272 and 1.15
        // gives 368. Level 2 keeps a scale of 1, so 0.25 × 400 = 100.
        StarDetect bar = Load(_level).gameUI.starDetect;
        Assert.Equal(_total, bar.totalTime, 1);
        Assert.Equal(_x1, bar.StarsRoot[0].rectTransform.anchoredPosition.x, 1);
        Assert.Equal(_x2, bar.StarsRoot[1].rectTransform.anchoredPosition.x, 1);
        Assert.Equal(_x3, bar.StarsRoot[2].rectTransform.anchoredPosition.x, 1);
    }

    // The painter throws three cubes every 3 s onto the road; the player runs into them.
    [Fact]
    public void Score_CaughtCubesScoreAndFillTheBar()
    {
        GameRule rule = Play();
        // The first cube caught scores 10. The other two of the same throw follow within a second,
        // and the third hit plays one Perfect sound.
        RunUntil(() => rule.nowScore > 0, 6);
        Assert.Equal(10, rule.nowScore);
        RunUntil(() => rule.nowScore >= 30, 1);
        Assert.Equal(30, rule.nowScore);
        Assert.Equal(1, Perfects());
        Assert.Equal("30", rule.gameUI.starDetect.scoreText.text);
        // The fill is score over total, here 30 / 450 on level 2's … level 1's bar. 30 is still
        // short of the first star, so Stars[0] stays at scale zero.
        Assert.Equal(30f / 450f, rule.gameUI.starDetect.fillImage.fillAmount, 3);
        Assert.Equal(Vector3.zero, rule.gameUI.starDetect.Stars[0].transform.localScale);

        // A jump of more than 50 runs the bar from the old score; the fist pulses back to its size
        // and the outline flashes its own colour, opaque.
        Image _outline = rule.gameUI.starDetect.outLineImage;
        // g is set to 0.5 and alpha to 0.2, so the checks can tell that the flash keeps this
        // colour and only raises alpha.
        _outline.color = new Color(1, 0.5f, 0, 0.2f);
        rule.AddScore(200);
        EngineHost.Run(0.3f);
        Assert.Equal(0.5f, _outline.color.g, 3);
        Assert.True(_outline.color.a > 0.4f);
        // Midway through the 0.3 s the fill is still climbing from the old 30 toward 230, so it is
        // neither at the start nor at the end.
        Assert.InRange(rule.gameUI.starDetect.fillImage.fillAmount, 40f / 450f, 200f / 450f);
        Make.Near(Vector3.one, rule.gameUI.starDetect.fistImage.transform.localScale);
        EngineHost.Run(1f);
        Assert.Equal(230f / 450f, rule.gameUI.starDetect.fillImage.fillAmount, 3);
        // 230 is past 0.4 × 450 = 180 but short of 0.55 × 450 = 247.5, so the second star is shown
        // and the third is not.
        Assert.Equal(Vector3.one, rule.gameUI.starDetect.Stars[1].transform.localScale);
        Assert.Equal(Vector3.zero, rule.gameUI.starDetect.Stars[2].transform.localScale);
    }

    [Fact]
    public void PerfectSound_OnTheThirdHitWithinASecond_NotAfterAGap()
    {
        GameRule rule = Play();
        rule.AddScore(10);
        rule.AddScore(10);
        // The 1.1 s gap is more than a second, so the next hit starts a new run: it is only hit 1
        // and plays no Perfect.
        EngineHost.Run(1.1f);
        rule.AddScore(10);
        Assert.Equal(0, Perfects());
        // These are hits 2 and 3 within a second of hit 1, so the third plays Perfect.
        rule.AddScore(10);
        rule.AddScore(10);
        Assert.Equal(1, Perfects());
    }

    // Level 5 doubles every score and pops the "x2" marks.
    [Theory]
    [InlineData(1, 10f, false)]
    [InlineData(5, 20f, true)]
    public void Score_IsMultipliedByTheLevelsScoreMulti(int _level, float _score, bool _multi)
    {
        // Load without Play shows that AddScore applies the level's multiplier even during the
        // intro.
        GameRule rule = Load(_level);
        StarDetect bar = rule.gameUI.starDetect;
        rule.AddScore(10);
        Assert.Equal(_score, rule.nowScore);
        Assert.Equal(_multi, bar.multi.gameObject.activeSelf);
        // While the pop animation is running, its scale is away from one.
        Assert.Equal(_multi, bar.scoreMultiAnim.transform.localScale != Vector3.one);
    }

    [Fact]
    public void RunTheRoad_PainterPaintsAheadAndThePlayerHealsOnPaint()
    {
        GameRule rule = Load();
        ColorBrush brush = rule.painter.GetComponentInChildren<ColorBrush>();
        // This runs 1 s inside the intro. The player's health has already dropped below 100, and
        // the painter has painted the road behind it.
        EngineHost.Run(1f);
        Assert.True(rule.player.nowBlood < 100);
        float painterZ = rule.painter.transform.position.z;
        // Blocks are indexed by z / BlockLength. Two blocks behind the painter are painted (right,
        // colour 1) and two ahead are still normal.
        BlockMesh behind = Block((int)(painterZ / InGameMainScene.BlockLength) - 2).GetComponent<BlockMesh>();
        BlockMesh ahead = Block((int)(painterZ / InGameMainScene.BlockLength) + 2).GetComponent<BlockMesh>();
        Assert.Equal(BlockMeshState.right, behind.nowState);
        Assert.Equal(1, behind.colorInfo.ID);
        Assert.Equal(BlockMeshState.normal, ahead.nowState);
        Assert.Equal(Color.yellow, brush.brush.startColor);

        // After 3 more seconds on painted blocks, health is back to the full 100.
        EngineHost.Run(3f);
        Assert.Equal(100, rule.player.nowBlood);

        // The painter's jump (at 5 s) stops the paint; the player's jump plays its sound and leaves
        // the shadow on the ground.
        RunUntil(() => !rule.painter.GetComponent<CharactorControl>().isGrounded, 2);
        Assert.False(brush.brush.enableEmission);
        // Press, one step, then release gives a single tap of the jump key.
        EngineHost.PressKey(KeyCode.Space);
        EngineHost.Step();
        EngineHost.ReleaseKey(KeyCode.Space);
        EngineHost.Run(0.1f);
        Assert.Equal("Jump", MasterAudio.LastSoundPlayed);
        Assert.True(rule.player.transform.position.y > InGameMainScene.Ground);
        // The shadow stays at ground height while the player is in the air.
        Assert.Equal(0.88f, rule.player.GetComponentInChildren<PlayerShadow>().transform.position.y, 3);
    }

    // Level 31 drains 5 a wrong block; the clothes are retextured only when the colour ID changes.
    [Fact]
    public void PlayerBlood_FollowsTheBlockAndRetexturesOnANewColourOnly()
    {
        GameRule rule = Load(31);
        PlayerControl player = rule.player;
        ColorInfo[] colors = rule.colorControl.colorInfos;
        // Starting from 50, the unpainted block 200 costs 5 on level 31, giving 45.
        player.nowBlood = 50;
        player.SendMessage("OnTriggerEnterRoad", Block(200));
        Assert.Equal(45, player.nowBlood);

        Block(200).GetComponent<BlockMesh>().ChangeColor(colors[0]);
        Block(201).GetComponent<BlockMesh>().ChangeColor(colors[0]);
        Block(202).GetComponent<BlockMesh>().ChangeColor(colors[1]);
        // Block 200 now has colour 0, so entering it heals 5 (back to 50) and puts colour 0's body
        // and hat textures on the player.
        player.SendMessage("OnTriggerEnterRoad", Block(200));
        Assert.Equal(50, player.nowBlood);
        Assert.Same(colors[0].playerBodyTexture, player.clothesMaterial.GetTexture(PlayerControl.material_Texture));
        Assert.Same(colors[0].playerHatTexture, player.hatMaterial.GetTexture(PlayerControl.material_Texture));

        // The texture is cleared first. Block 201 has the same colour ID, so the heal to 55
        // happens, but the texture staying null proves no retexture took place.
        player.clothesMaterial.SetTexture(PlayerControl.material_Texture, null);
        player.SendMessage("OnTriggerEnterRoad", Block(201));
        Assert.Equal(55, player.nowBlood);
        Assert.Null(player.clothesMaterial.GetTexture(PlayerControl.material_Texture));
        // Block 202 carries a different colour ID, so the player is retextured.
        player.SendMessage("OnTriggerEnterRoad", Block(202));
        Assert.Same(colors[1].playerBodyTexture, player.clothesMaterial.GetTexture(PlayerControl.material_Texture));

        // In hero mode, the unpainted block 203 heals 5 instead of draining, giving 60.
        player.isHeroMode = true;
        player.SendMessage("OnTriggerEnterRoad", Block(203));
        Assert.Equal(60, player.nowBlood);
    }

    // No video → fail screen; a video watched → revived; refused → fail screen.
    [Theory]
    [InlineData(false, false)]
    [InlineData(true, true)]
    [InlineData(true, false)]
    public void Lose_DeathOffersSaveMeOnlyWithAReadyVideo(bool _video, bool _watch)
    {
        GameRule rule = Play();
        ZallalinSDK.videoReady = _video;
        // Low but positive health shows the hurt effect.
        rule.player.nowBlood = 30;
        EngineHost.Step();
        Assert.True(rule.gameUI.hurtEffect.image.gameObject.activeSelf);
        rule.player.nowBlood = -10;  // a painted block may still heal 5 this frame
        EngineHost.Step();
        // On death the hurt effect hides, the camera switches to its die setup and the player
        // stops auto-running.
        Assert.False(rule.gameUI.hurtEffect.image.gameObject.activeSelf);
        Assert.Equal("Camera_PlayerDie", rule.smoothFollow.nowFollowData.name);
        Assert.False(rule.player.GetComponent<CharactorInput>().autoRun);
        // After 1.6 s the player object is hidden and a die particle has been spawned. The next
        // 1.5 s reaches the point where the save-me offer or the fail screen appears.
        EngineHost.Run(1.6f);
        Assert.False(rule.player.gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("DieParticle(Clone)"));
        EngineHost.Run(1.5f);

        Widget widget = WidgetManager.Instance.GetWidget(WidgetName.SaveMePanel);
        // The panel is only open when a video was reported ready.
        Assert.Equal(_video, widget != null && widget.gameObject.activeSelf);
        if (_video)
        {
            Assert.False(rule.gameUI.failPanel.activeSelf);
            // One step lets the panel finish opening before its button is clicked.
            EngineHost.Step();
            SaveMePanel panel = widget.GetComponent<SaveMePanel>();
            (_watch ? panel.watchButton : panel.giveUpButton).onClick.Invoke();
            Assert.False(widget.gameObject.activeSelf);
            EngineHost.Step();
        }
        // The fail screen and the game-over object appear exactly when the video was not watched,
        // whether by refusal or because there was none.
        Assert.Equal(!_watch, rule.gameUI.failPanel.activeSelf);
        Assert.Equal(!_watch, rule.gameOverObj.activeSelf);
        if (_watch)
        {
            Assert.True(rule.player.gameObject.activeSelf);
            // Watching revives the player at full health, restarts both runners, switches the
            // camera back and sets time back to normal.
            Assert.Equal(100, rule.player.nowBlood);
            Assert.True(rule.player.GetComponent<CharactorInput>().autoRun);
            Assert.True(rule.painter.GetComponent<CharactorInput>().autoRun);
            Assert.Equal("Camera_Normal", rule.smoothFollow.nowFollowData.name);
            Assert.Equal(1, Time.timeScale);
        }
        else
        {
            // Without a revive, the game is over and time is frozen. The banner compares equal to
            // null through Unity's destroyed-object equality.
            Assert.Equal(GameState.Over, rule.gameState);
            Assert.Equal(0, Time.timeScale);
            Assert.Equal("3", ZallalinSDK.Instance().lastInterstitialPlace);
            Assert.True(rule.zallalinAdMobBanner == null);
        }
    }

    // On level 3 (its prop is body_3) with a three-star score.
    [Fact]
    public void Win_DoorThenLevelCompleteScreenWithRewards()
    {
        // Level 3 must be unlocked before playing it.
        Main.Sington().GetNowLevelData(3).isunlcok = true;
        GameRule rule = Play(3);
        int diamonds = Main.Sington().GetUserData().nowDiamond;
        // 500 is enough for three stars. Setting 0.01 s on the clock ends the time on the next
        // step, which brings up the door ahead of the player.
        rule.AddScore(500);
        rule.gameTime = 0.01f;
        EngineHost.Step();
        DoorCenter door = UnityEngine.Object.FindObjectOfType<DoorCenter>();
        Assert.True(door.transform.position.z > rule.player.transform.position.z);

        // Past the painter's next jump and throw time: the door has stopped both.
        RunUntil(() => rule.gameState == GameState.Win, 5);
        // No thrown cube is left, and the painter is on the ground, so the door stopped both the
        // throwing and the jumping.
        Assert.Null(GameObject.Find("MagicCube(Clone)"));
        Assert.True(rule.painter.GetComponent<CharactorControl>().isGrounded);
        RunUntil(() => rule.gameUI.winPanel.activeSelf, 6);
        Assert.Equal(0, Time.timeScale);
        // Winning moves the user on to level 4 and unlocks it, stores 3 stars for level 3, gives
        // one diamond and unlocks body_3.
        Assert.Equal(4, Main.Sington().GetUserData().nowlevel);
        Assert.True(Main.Sington().GetNowLevelData(4).isunlcok);
        Assert.Equal(3, Main.Sington().GetNowLevelData(3).nowStars);
        Assert.Equal(diamonds + 1, Main.Sington().GetUserData().nowDiamond);
        Assert.True(Main.Sington().GetDecorateItemData("body_3").isunlcok);

        // The result buttons share a parent, which is only shown once the result animations have
        // run.
        GameObject buttons = rule.gameUI.nextLevelButton.transform.parent.gameObject;
        RunUntil(() => buttons.activeSelf, 10);
        Assert.Equal("1", rule.gameUI.cubeNumberText.text);
        Assert.Equal("500", rule.gameUI.totalScoreText.text);
        Assert.True(rule.gameUI.missonCompleteStarToCupAnim.cupRoot.gameObject.activeSelf);
        Assert.True(rule.gameUI.propRewardAnim.flare.gameObject.activeSelf);
        Assert.True(Main.Sington().GetDecorateItemData("body_3").haveGet);
        EngineHost.Run(1f);
        // One second later, a child named after the next level (4) is attached under the
        // next-level button.
        Assert.NotNull(rule.gameUI.nextLevelButton.transform.Find("ButtonClick_4"));

        // A second notice does nothing; a second three-star result gives no second diamond.
        NotificationCenter.DefaultCenter.PostNotification(null, "MissionComplete");
        Assert.Single(MasterAudio.SoundsPlayed, "LevelComplete");
        rule.ShowLevelCompleteUI();
        Assert.Equal(diamonds + 1, Main.Sington().GetUserData().nowDiamond);
        Assert.Equal(0, EngineHost.ErrorCount);
    }

    // Level 1 played with every cube caught (the player runs into each throw) ends with three stars.
    [Fact]
    public void EveryCubeCaught_GivesThreeStars()
    {
        GameRule rule = Play();
        // This plays a full level with no input for up to 60 s. The player's auto-run catches
        // every throw.
        RunUntil(() => rule.gameUI.winPanel.activeSelf, 60);
        Assert.Equal(3, Main.Sington().GetNowLevelData(1).nowStars);
    }

    // The diamond comes with the first three-star result, also after a win with fewer stars.
    [Fact]
    public void ThreeStarsAfterAWinWithTwo_GiveTheDiamond()
    {
        // Level 2 already has 2 stars and its reward flag set. A first three-star result still
        // pays one diamond.
        Main.Sington().GetNowLevelData(2).nowStars = 2;
        Main.Sington().GetNowLevelData(2).haveGetReward = true;
        GameRule rule = Play(2);
        int diamonds = Main.Sington().GetUserData().nowDiamond;
        rule.AddScore(500);
        rule.ShowLevelCompleteUI();
        Assert.Equal(diamonds + 1, Main.Sington().GetUserData().nowDiamond);
        Assert.Equal(3, Main.Sington().GetNowLevelData(2).nowStars);
    }

    [Theory]
    [InlineData(39, 40, 40)]
    [InlineData(40, 1, 39)]
    public void SetLevel_AdvancesOrPicksARandomLevelPast40(int _from, int _min, int _max)
    {
        GameRule rule = Load();
        HashSet<int> levels = new HashSet<int>();
        // 1000 tries make it near certain that every allowed level turns up. From 39 the only
        // result is 40, while from 40 the results must cover exactly 1 to 39.
        for (int i = 0; i < 1000; i++)
        {
            Main.Sington().GetUserData().nowlevel = _from;
            rule.SetLevel();
            levels.Add(Main.Sington().GetUserData().nowlevel);
        }
        Assert.Equal(Enumerable.Range(_min, _max - _min + 1), levels.OrderBy(l => l));
        // The lowest level the result can reach is unlocked.
        Assert.True(Main.Sington().GetNowLevelData(_min).isunlcok);
    }

    // Through the top bar's pause button and the panel's resume button.
    [Fact]
    public void PauseAndResume()
    {
        GameRule rule = Play();
        // The first Button in the top bar is the pause button.
        rule.gameTopUI.GetComponentInChildren<Button>().onClick.Invoke();
        Assert.Equal(0, Time.timeScale);
        Assert.True(rule.gameUI.pausePanel.activeSelf);
        float left = rule.gameTime;
        EngineHost.Run(1f);
        // With timeScale at 0, the level clock does not move over 1 s of engine time.
        Assert.Equal(left, rule.gameTime);

        rule.gameUI.pausePanel.GetComponentInChildren<Button>().onClick.Invoke();
        Assert.Equal(1, Time.timeScale);
        Assert.False(rule.gameUI.pausePanel.activeSelf);
        // The banner comes back between 0.9 s and 1.1 s after resuming.
        EngineHost.Run(0.9f);
        Assert.False(rule.zallalinAdMobBanner.isShowing);
        EngineHost.Run(0.2f);
        Assert.True(rule.zallalinAdMobBanner.isShowing);
    }

    // Each way out goes through "Loading", which starts the next scene at normal speed.
    [Theory]
    [InlineData("OnGarage", "Garage")]
    [InlineData("OnMenu", "Cover")]
    [InlineData("OnReset", "InGame_Main")]
    public void Leave_GoesThroughLoading(string _way, string _scene)
    {
        GameRule rule = Play();
        rule.ShowPause();
        // GetMethod finds only public methods, so a missing name would give null and Invoke would
        // throw.
        typeof(GameRule).GetMethod(_way).Invoke(rule, null);
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        // Leaving from the pause screen still puts time back to normal speed before the next
        // scene.
        Assert.Equal(1, Time.timeScale);
        EngineHost.Run(0.6f);
        Assert.Equal(_scene, SceneManager.GetActiveScene().name);
    }

    // OnReset replays the level played, though a win has moved nowlevel on.
    [Fact]
    public void OnReset_ReplaysTheLevelPlayed()
    {
        GameRule rule = Play(2);
        // SetLevel moves nowlevel on to 3, yet OnReset reloads level 2 with a new GameRule
        // instance.
        rule.SetLevel();
        rule.OnReset();
        EngineHost.Run(0.6f);
        Assert.NotSame(rule, GameRule.singe);
        Assert.Equal(2, Main.Sington().GetUserData().nowlevel);
        Assert.Same(Main.Sington().GetNowLevelData(2), GameRule.singe.levelData);
    }

    [Fact]
    public void TestPanel_ShowsTimeLevelAndJumpWaitTime()
    {
        // Level 11 is played for 1 s after the intro. The test panel's text then holds the
        // remaining time, the level and the jump wait time.
        Play(11);
        EngineHost.Run(1f);
        Text info = UnityEngine.Object.FindObjectOfType<TestPanel>().gameInfo;
        Assert.Contains("Time:00:38", info.text);
        Assert.Contains("NowLevel:11", info.text);
        Assert.Contains("JumpWaitTime:2.5", info.text);
    }
}
