/*
 * Registers the "Cover" menu scene, a shared sprite asset and the "DailyBonusCanvas" prefab with
 * EngineHost, and builds each one when called. Build lays out forty level tiles in a zigzag under
 * the panel. It then adds the looping scene picker, whose cells come from BuildSceneCell, the
 * diamond counter, the daily bonus buttons and the intro. The intro's end event logs the menu
 * state, read from the panel, the counter and Main. BuildDailyBonusCanvas makes seven day slots,
 * fills their data array and then calls FreshData.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using Slate;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;
using static SceneParts;

// Scene "Cover", the menu: the level map and scene picker (LevelAndScenePanel), the diamond counter,
// the daily bonus opener, the intro cutscene; and the "DailyBonusCanvas" prefab it loads.
public static class CoverScene
{
    /// <summary>
    /// Build is passed by reference under the name "Cover". The prefab is registered as the root
    /// GameObject of the DailyBonusControl that AsAsset returns.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene("Cover", Build);
        EngineHost.RegisterAsset("DailyBonusCanvas", EngineHost.AsAsset(BuildDailyBonusCanvas).gameObject);
        // The reward mark of the tiles that give a prop (levelItem.SetRewardImage).
        EngineHost.RegisterAsset("scene4", MakeSprite(64, 64));
    }

    /// <summary>
    /// Each call makes a new blank texture of the given size and a sprite covering all of it with a
    /// centred pivot. A 64 by 64 call gives the rect (0, 0, 64, 64) and pivot (0.5, 0.5).
    /// </summary>
    static Sprite MakeSprite(int _width, int _height)
    {
        return EngineHost.AsAsset(() => Sprite.Create(new Texture2D(_width, _height), new Rect(0, 0, _width, _height), new Vector2(0.5f, 0.5f)));
    }

    static void Build()
    {
        Transform _canvas = UI("Canvas", null).transform;

        // The level map and the scene picker.
        LevelAndScenePanel _panel = Add<LevelAndScenePanel>("LevelAndScenePanel", _canvas);
        Transform _map = UI("LevelMap", _panel.transform).transform;
        // The three sprites are made once and shared by every tile.
        Sprite _head = MakeSprite(120, 90), _selected = MakeSprite(110, 110), _notSelected = MakeSprite(90, 90);
        for (int i = 1; i <= 40; i++)
        {
            levelItem _tile = Add<levelItem>("Level_" + i, _map);
            // Tiles alternate sides and climb 150 per level: level 1 sits at (-120, 150), level 2
            // at (120, 300) and level 40 at (120, 6000).
            _tile.transform.localPosition = new Vector3(i % 2 == 0 ? 120 : -120, i * 150, 0);
            _tile.levelBg = Add<Image>("Bg", _tile.transform);
            _tile.levelIcon = Add<Image>("Icon", _tile.transform);
            _tile.selectImg = Add<Image>("Select", _tile.transform);
            _tile.levelText = Add<Text>("Number", _tile.transform);
            _tile.buttonMask = Add<Image>("Mask", _tile.transform).gameObject;
            _tile.lockIcon = Add<Image>("Lock", _tile.transform).gameObject;
            _tile.reward = Add<Image>("Reward", _tile.transform);
            _tile.doubleImage = Add<Image>("Double", _tile.transform);
            _tile.Star1 = Add<Image>("Star1", _tile.transform);
            _tile.Star2 = Add<Image>("Star2", _tile.transform);
            _tile.Diamond = Add<Image>("Diamond", _tile.transform);
            // These five overlays start hidden; background, icon, number, mask, lock and reward
            // stay active.
            foreach (Image _off in new Image[] { _tile.doubleImage, _tile.Star1, _tile.Star2, _tile.Diamond, _tile.selectImg })
            {
                _off.gameObject.SetActive(false);
            }
            _tile.spritehead = _head;
            _tile.cubeselected = _selected;
            _tile.cubeNotSelected = _notSelected;
            _tile.normalSize = 30;
            _tile.selectedSize = 40;
            // Double-score levels and levels that give a prop, as the map was laid out.
            _tile.isdouble = i % 5 == 0;
            // This picks levels 3, 6, 9, 12, 15, 18 and 21, seven in all. The line above marks 5,
            // 10 up to 40, eight levels, so 15 is the only level that is both.
            _tile.isreward = i % 3 == 0 && i <= 21;
            // AddListener registers a runtime listener that is not serialized, unlike the
            // persistent listeners used for the scene cell and the Get button.
            _tile.gameObject.AddComponent<Button>().onClick.AddListener(_tile.ButtonClicked);
            // The panel's list receives tiles in level order, so index 0 is level 1.
            _panel.levelItems.Add(_tile);
        }
        foreach (string _name in new string[] { "Go", "DoubleAd" })
        {
            // Only "Go" gets an action (_panel.OnGo), while "DoubleAd" is made with a null action.
            // Both carry a UITween named after the button that starts hidden.
            UITween _tween = Btn(_name, _panel.transform, _name == "Go" ? _panel.OnGo : null).gameObject.AddComponent<UITween>();
            _tween.tweenName = _name;
            _tween.startHidden = true;
        }

        EnhancedScroller _scroller = Add<EnhancedScroller>("ScenePicker", _panel.transform);
        _scroller.scrollDirection = EnhancedScroller.ScrollDirectionEnum.Horizontal;
        // Five cells in view: SceneSelectControl.JumpTo puts a scene two cells after the view start, the centre.
        _scroller.viewportSize = 5 * 113f;
        _scroller.loop = true;
        _scroller.dataNumberMuti = 3;
        _scroller.container = UI("Container", _scroller.transform).transform;
        SceneSelectControl _picker = _scroller.gameObject.AddComponent<SceneSelectControl>();
        _picker.scroller = _scroller;
        _picker.levelAndScenePanel = _panel;
        // This must match the 113 used for viewportSize above, or the five-cell view and the
        // centring described there no longer agree.
        _picker.CellViewSize = 113f;
        // The cell template is made by BuildSceneCell through EngineHost.AsAsset.
        _picker.cellViewPrefab = EngineHost.AsAsset(BuildSceneCell);
        _panel.sceneSelectControl = _picker;

        // The diamond counter.
        moneyShow _money = Add<moneyShow>("MoneyShow", _canvas);
        _money.text = Add<Text>("Number", _money.transform);
        // The counter starts as "0"; the intro's end log reads this text when it fires.
        _money.text.text = "0";

        // The daily bonus buttons.
        DailyBonusExample _bonus = Add<DailyBonusExample>("DailyBonus", _canvas);
        Btn("OpenDailyBonus", _bonus.transform, _bonus.OnOpen);
        Btn("OneDayLater", _bonus.transform, _bonus.OneDayLater);

        // The intro: a cutscene seen through a black mask that fades in, then out to the menu.
        ManageStartAnimation _intro = Add<ManageStartAnimation>("StartAnimation", _canvas);
        _intro.startCutScene = Add<Cutscene>("StartCutscene", _intro.transform);
        _intro.startCutScene.length = 20;
        Add<AudioSource>("IntroMusic", _intro.startCutScene.transform);
        _intro.group = Add<CanvasGroup>("BlackMask", _intro.transform);
        _intro.group.gameObject.AddComponent<Image>().color = Color.black;
        _intro.blackShow = 1;
        _intro.blackShow_end = 1;
        _intro.animtionTime = 1;
        _intro.animtionFinishTime = 2;
        // The lambda captures _panel and _money, so the log reports their values when the intro
        // ends, not when the scene is built. It reads the level and scene from Main's user data at
        // that same moment.
        _intro.animOverEvent.AddListener(() =>
        {
            _intro.gameObject.SetActive(false);
            Debug.Log("Intro over. Menu: " + _panel.levelItems.Count + " levels, level "
                + Main.Sington().GetUserData().nowlevel + " to play, scene " + Main.Sington().GetOneSceneData(Main.Sington().GetUserData().nowScene).sceneName
                + ", diamonds " + _money.text.text);
        });
    }

    static SceneSelectItemView BuildSceneCell()
    {
        SceneSelectItemView _cell = Add<SceneSelectItemView>("SceneCell", null);
        _cell.cellIdentifier = "SceneCell";
        _cell.view = Add<Image>("View", _cell.transform);
        _cell.lockObj = Add<Image>("Lock", _cell.transform).gameObject;
        _cell.nameBG = Add<Image>("NameBG", _cell.transform).gameObject;
        _cell.nameText = Add<Text>("Name", _cell.transform);
        // A persistent listener is serialized with the cell, so copies made from it keep the
        // OnClick call.
        UnityEventTools.AddPersistentListener(_cell.gameObject.AddComponent<Button>().onClick, _cell.OnClick);
        return _cell;
    }

    static DailyBonusControl BuildDailyBonusCanvas()
    {
        DailyBonusControl _control = Add<DailyBonusControl>("DailyBonusCanvas", null);
        DayBonusData _data = _control.gameObject.AddComponent<DayBonusData>();
        _data.dailyBonusControl = _control;
        Sprite _coin = MakeSprite(64, 64);
        var _days = new List<DayBonusData.dayData>();
        for (int i = 0; i < 7; i++)
        {
            // Slots are named Day1 to Day7 and go into dayList in the same order as the entries go
            // into _days, so list index and data index match.
            CoinItem _day = Add<CoinItem>("Day" + (i + 1), _control.transform);
            _day.icon = Add<Image>("Icon", _day.transform);
            _day.icon2 = Add<Image>("Icon2", _day.transform);
            _day.nomalReward = Add<Text>("Reward", _day.transform);
            _day.ADReward = Add<Text>("ADReward", _day.transform);
            _day.dayText = Add<Text>("Day", _day.transform);
            _control.dayList.Add(_day);
            // Rewards grow linearly: day 1 gives 100, or 200 with the ad, and day 7 gives 700, or
            // 1400.
            _days.Add(new DayBonusData.dayData { moneyicon = _coin, money = 100 * (i + 1), aDMoney = 200 * (i + 1), dayname = "DAY" + (i + 1) });
        }
        // The array is assigned after all seven slots and entries exist and before FreshData is
        // called.
        _data.datDatas = _days.ToArray();
        // The slots were filled with the editor's FreshData before the prefab was saved.
        _data.FreshData();
        Button _get = Add<Button>("Get", _control.transform);
        // Get is wired persistently to GetReward and its GameObject is also kept as getButton.
        UnityEventTools.AddPersistentListener(_get.onClick, _control.GetReward);
        _control.getButton = _get.gameObject;
        return _control;
    }
}
