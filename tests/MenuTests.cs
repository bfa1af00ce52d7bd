/*
 * Loads the Cover menu scene and checks its level map, scene picker, daily bonus, diamond counter
 * and intro. The tests change Main.Sington()'s shared level, scene and user data before LoadCover,
 * and that data decides which tiles and cells show as locked, starred or selected. Click invokes a
 * named button's handler and steps once so its effects are visible. Cells returns the scroller's
 * visible cell views in order, so index 2 of the five is the centred one.
 */
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The menu scene "Cover" as example/ builds it.
public class MenuTests : GameTest
{
    static LevelAndScenePanel LoadCover()
    {
        SceneManager.LoadScene("Cover");
        EngineHost.Step();
        // Findobjecttype returns the first active LevelAndScenePanel, or null if none is loaded.
        return Object.FindObjectOfType<LevelAndScenePanel>();
    }

    static void Click(string _name)
    {
        GameObject.Find(_name).GetComponent<Button>().onClick.Invoke();
        EngineHost.Step();
    }

    static List<SceneSelectItemView> Cells()
    {
        var _cells = new List<SceneSelectItemView>();
        // The cast below assumes every active view is a SceneSelectItemView and would throw
        // otherwise.
        SmallList<EnhancedScrollerCellView> _views = Object.FindObjectOfType<EnhancedScroller>().activeCellViews;
        for (int i = 0; i < _views.Count; i++)
        {
            _cells.Add((SceneSelectItemView)_views[i]);
        }
        return _cells;
    }

    [Fact]
    public void LevelMapShowsLocksAndSelectsTheClickedTileAlone()
    {
        // Level 5 is unlocked before loading, so its tile is clickable. Level 2 stays locked.
        Main.Sington().GetNowLevelData(5).isunlcok = true;
        List<levelItem> _tiles = LoadCover().levelItems;
        Assert.False(_tiles[0].lockIcon.activeSelf);
        Assert.True(_tiles[1].lockIcon.activeSelf);
        Assert.Equal("40", _tiles[39].levelText.text);
        Assert.Equal(_tiles[0].spritehead, _tiles[0].levelBg.sprite);
        // The last tile is drawn mirrored on x.
        Assert.Equal(-1, _tiles[39].levelBg.transform.localScale.x);
        Assert.True(_tiles[4].doubleImage.gameObject.activeSelf && _tiles[2].reward.sprite != null);
        Click("Level_5");
        Assert.Equal(5, Main.Sington().GetUserData().nowlevel);
        Assert.True(GameObject.Find("Go").activeSelf);
        Assert.True(GameObject.Find("DoubleAd").activeSelf);
        Click("Level_1");
        Assert.Equal(1, Main.Sington().GetUserData().nowlevel);
        // After switching back to level 1, only tile 1 shows its selection mark.
        Assert.Equal(new[] { true, false }, new[] { _tiles[0].selectImg.gameObject.activeSelf, _tiles[4].selectImg.gameObject.activeSelf });
        Assert.Equal(_tiles[0].cubeselected, _tiles[0].levelIcon.sprite);
        Assert.Equal(_tiles[4].normalSize, _tiles[4].levelText.fontSize);
    }

    [Fact]
    public void LockedTileIgnoresAClick()
    {
        LevelAndScenePanel _panel = LoadCover();
        List<levelItem> _tiles = _panel.levelItems;
        Click("Level_2");
        Assert.Equal(1, Main.Sington().GetUserData().nowlevel);
        Assert.False(_tiles[1].selectImg.gameObject.activeSelf);
        Assert.True(_tiles[0].selectImg.gameObject.activeSelf);
        // The panel's transform is used here because GameObject.Find skips inactive objects such
        // as a hidden Go button.
        Assert.False(_panel.transform.Find("Go").gameObject.activeSelf);
    }

    [Theory]
    [InlineData(0, false, false, false)]
    [InlineData(1, true, false, false)]
    [InlineData(2, true, true, false)]
    [InlineData(3, false, false, true)]
    public void TileShowsItsStars(int _stars, bool _star1, bool _star2, bool _diamond)
    {
        // The expected rows show how the star count maps to icons: 1 shows Star1, 2 shows Star1
        // and Star2, 3 shows only the diamond and 0 shows nothing.
        Main.Sington().GetNowLevelData(1).nowStars = _stars;
        levelItem _tile = LoadCover().levelItems[0];
        Assert.Equal(new[] { _star1, _star2, _diamond }, new[] { _tile.Star1.gameObject.activeSelf, _tile.Star2.gameObject.activeSelf, _tile.Diamond.gameObject.activeSelf });
    }

    [Fact]
    public void ScenePickerLoopsTheScenesWithTheUsersSceneInTheCentre()
    {
        LoadCover();
        // Nine cells for three scenes let the picker loop, with cell i showing scene i % 3. Five
        // are visible, and the centre one (index 2) shows the user's scene 0.
        Assert.Equal(9, Object.FindObjectOfType<SceneSelectControl>().GetNumberOfCells(null));
        List<SceneSelectItemView> _cells = Cells();
        Assert.Equal(5, _cells.Count);
        Assert.Equal(0, _cells[2].number);
        foreach (SceneSelectItemView _cell in _cells)
        {
            var _scene = Main.Sington().GetAllScenesData()[_cell.number];
            Assert.Equal(_cell.dataIndex % 3, _cell.number);
            Assert.Equal(_scene.sceneName, _cell.nameText.text);
            Assert.Equal(!_scene.isunlcok, _cell.lockObj.activeSelf);
            // A scene named "News" hides the name and its background, and every other scene shows
            // them.
            Assert.Equal(_scene.sceneName != "News", _cell.nameText.gameObject.activeSelf && _cell.nameBG.activeSelf);
        }
    }

    // A cell that showed "News" and is reused for another scene shows its name again.
    [Fact]
    public void ScenePickerShowsTheNamesAfterAJump()
    {
        LoadCover();
        // Jumping recycles cell views, so a view that showed News must show its name again when it
        // holds another scene.
        Object.FindObjectOfType<SceneSelectControl>().JumpTo(2);
        EngineHost.Step();
        foreach (SceneSelectItemView _cell in Cells())
        {
            Assert.Equal(_cell.nameText.text != "News", _cell.nameText.gameObject.activeSelf && _cell.nameBG.activeSelf);
        }
    }

    [Theory]
    [InlineData(1, 1, "Scene_2")]
    [InlineData(-1, -1, "Scene_1")]
    public void ClickedCellIsCentredAndReportsSceneAndDirection(int _offset, int _isLeft, string _scene)
    {
        // Scene_2 is unlocked so that clicking the cell to the right can select it. Going left is
        // expected to leave the user on Scene_1.
        Main.Sington().GetOneSceneData("Scene_2").isunlcok = true;
        LevelAndScenePanel _panel = LoadCover();
        SceneSelectItemView _cell = Cells()[2 + _offset];
        _cell.GetComponent<Button>().onClick.Invoke();
        // 0.3 s lets the scroll finish, and the clicked cell ends up in the centre slot.
        EngineHost.Run(0.3f);
        Assert.Same(_cell, Cells()[2]);
        Assert.Equal(_isLeft, _panel.isLeft);
        Assert.Equal(_scene, Main.Sington().GetUserData().nowScene);
    }

    [Fact]
    public void GoPlaysTheChosenLevelThroughLoading()
    {
        Main.Sington().GetNowLevelData(4).isunlcok = true;
        LoadCover();
        Click("Level_4");
        Click("Go");
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        EngineHost.Run(0.6f);
        Assert.Equal("InGame_Main", SceneManager.GetActiveScene().name);
        Assert.Same(Main.Sington().GetNowLevelData(4), GameRule.singe.levelData);
    }

    [Fact]
    public void BoughtSceneUnlocksAndBecomesTheUsersScene()
    {
        LoadCover();
        // Cell 3 is right of centre and holds Scene_2. BuySucceed is called directly, as a
        // completed purchase would call it.
        SceneSelectItemView _cell = Cells()[3];
        _cell.BuySucceed();
        EngineHost.Run(0.3f);
        Assert.True(Main.Sington().GetOneSceneData("Scene_2").isunlcok);
        Assert.False(_cell.lockObj.activeSelf);
        Assert.Equal("Scene_2", Main.Sington().GetUserData().nowScene);
    }

    [Fact]
    public void DailyBonusGivesTheDaysSlotOnceADayAndTheNextSlotOnANewDay()
    {
        // The user starts with 50 diamonds, which is the base for the totals below.
        GDEUserDataData _user = Main.Sington().GetUserData();
        LoadCover();
        Click("OpenDailyBonus");
        DailyBonusControl _control = Object.FindObjectOfType<DailyBonusControl>();
        CoinItem _day1 = (CoinItem)_control.dayList[0];
        Assert.Equal(new[] { "+100", "+200", "DAY1" }, new[] { _day1.nomalReward.text, _day1.ADReward.text, _day1.dayText.text });
        Button _get = _control.getButton.GetComponent<Button>();
        Assert.True(_get.gameObject.activeSelf);
        _get.onClick.Invoke();
        // The second click on the same day gives nothing, so the total is 50 + 100.
        _get.onClick.Invoke();
        EngineHost.Step();
        Assert.False(_get.gameObject.activeSelf);
        Assert.Equal(50 + 100, _user.nowDiamond);
        // Each OneDayLater press makes a new day: day 2.
        Click("OneDayLater");
        Assert.True(_get.gameObject.activeSelf);
        _get.onClick.Invoke();
        Assert.Equal(150 + 200, _user.nowDiamond);
        // Six more days: past day 7, day 1 again.
        for (int i = 0; i < 6; i++)
        {
            // Setting NowDay to 0 and stepping counts as a new day each time. Six more days after
            // day 2 reach day 8, which wraps to day 1's +100: 350 + 100.
            PlayerPrefs.SetInt("NowDay", 0);
            EngineHost.Step();
        }
        _get.onClick.Invoke();
        Assert.Equal(350 + 100, _user.nowDiamond);
    }

    [Theory]
    [InlineData(1f)]
    [InlineData(0f)]
    public void DiamondCounterCountsToAChangeFromTheNextPoll(float _scale)
    {
        // The counter is checked at both a scale of 1 and a scale of 0, with the same results.
        TimeManager.scale = _scale;
        LoadCover();
        moneyShow _money = Object.FindObjectOfType<moneyShow>();
        Assert.Equal("50", _money.text.text);
        // The 0.2 s wait makes the change to 80 land before the counter's next poll.
        EngineHost.Run(0.2f);
        Main.Sington().GetUserData().nowDiamond = 80;
        EngineHost.Run(1.3f);
        // Midway through counting from 50 to 80, the text shows a value between 60 and 70, and the
        // reward sound plays.
        Assert.InRange(int.Parse(_money.text.text), 60, 70);
        Assert.Equal("GetReward", MasterAudio.LastSoundPlayed);
        EngineHost.Run(1.2f);
        Assert.Equal("80", _money.text.text);
    }

    [Fact]
    public void IntroFadesInPlaysAndFadesToBlackAtTheEnd()
    {
        // A playlist started before loading is stopped by the cover.
        MasterAudio.StartPlaylist("Scene_1");
        LoadCover();
        ManageStartAnimation _intro = Object.FindObjectOfType<ManageStartAnimation>();
        Assert.Null(MasterAudio.CurrentPlaylistName);
        bool _over = false;
        _intro.animOverEvent.AddListener(() => _over = true);
        // At 1.5 s the intro is fully shown (alpha 0). It is mid-fade by 19.5 s and fully black at
        // 20.1 s, when animOverEvent fires.
        EngineHost.Run(1.5f);
        Assert.Equal(0, _intro.group.alpha);
        EngineHost.Run(18f);
        Assert.InRange(_intro.group.alpha, 0.2f, 0.8f);
        Assert.False(_over);
        EngineHost.Run(0.6f);
        Assert.Equal(1, _intro.group.alpha);
        Assert.True(_over);
    }

    [Theory]
    [InlineData(0f, false)]
    [InlineData(1f, true)]
    public void IntroAudioFollowsMusicVolumeZeroAndOne(float _volume, bool _active)
    {
        // Child 0 of StartCutscene is active with music volume 1 and inactive with volume 0.
        PersistentAudioSettings.MusicVolume = _volume;
        LoadCover();
        EngineHost.Run(1.1f);
        Assert.Equal(_active, GameObject.Find("StartCutscene").transform.GetChild(0).gameObject.activeSelf);
    }
}
