/*
 * Drives the Garage scene through its real buttons and triggers. Load opens the scene, optionally
 * skipping the first-visit tips, and caches the closet panel, garage control and unlock panel.
 * Helpers then open a tab, scroll the head list, click a cell or a named button, and read fields
 * by reflection, each running the engine long enough for slides and scrolls to finish. The tests
 * cover tab switching with camera and pose, list loading and scrolling, the choose, preview and
 * unlock flows for each unlock type, the tutorial tips, the wandering robot, moving on to a level,
 * and removing ads.
 */
using System;
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using GameDataEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The garage scene as example/ builds it.
public class GarageTests : GameTest
{
    /// <summary>
    /// These are filled by Load, which every test calls before using them.
    /// </summary>
    ClosetPanel closet;
    GarageControl garage;
    UnlockItem unlock;

    void Load(bool _tutorial = false)
    {
        // Setting FirstGarageTip beforehand skips the first-visit tips; the tutorial tests pass
        // true to leave it unset.
        if (!_tutorial)
        {
            PlayerPrefs.SetInt("FirstGarageTip", 1);
        }
        SceneManager.LoadScene("Garage");
        // One second after loading lets the scene start before its singletons are read.
        EngineHost.Run(1f);
        closet = Object.FindObjectOfType<ClosetPanel>();
        garage = GarageControl.single;
        unlock = UnlockItem.sington;
    }

    SheetButton Tab(DecorateType _type)
    {
        return closet.sheetButtons.Find(s => s.type == _type);
    }

    void Open(DecorateType _type)
    {
        // 1.5 s covers the panel's slide-in, by which point it has reached x 0.
        Tab(_type).threeStateButton._button.onClick.Invoke();
        EngineHost.Run(1.5f);
    }

    DecorateItemsControl List(DecorateType _type)
    {
        return closet.GetDecorateItemsControlFromType(_type);
    }

    List<DecorateItemView> Views(DecorateType _type)
    {
        List<DecorateItemView> _views = new List<DecorateItemView>();
        // Only the cells the scroller currently has live are returned, so an item scrolled out of
        // view is absent.
        var _active = List(_type).scroller.activeCellViews;
        for (int i = 0; i < _active.Count; i++)
        {
            _views.Add((DecorateItemView)_active[i]);
        }
        return _views;
    }

    // Scrolls the head list to the item and returns its cell.
    DecorateItemView Head(int _itemIndex)
    {
        // JumpTo takes the item index minus one. Find returns null if the item's cell is not among
        // the live views.
        List(DecorateType.Head).JumpTo(_itemIndex - 1);
        return Views(DecorateType.Head).Find(v => v._data.itemIndex == _itemIndex);
    }

    void Click(DecorateItemView _view)
    {
        // The cell's clickable Button is its first child, not the cell itself.
        _view.transform.GetChild(0).GetComponent<Button>().onClick.Invoke();
        EngineHost.Run(1f);
    }

    void Press(GameObject _panel, string _button)
    {
        // Array.Find returns null when no button has that name, so a wrong name fails with a null
        // reference rather than an assertion.
        Array.Find(_panel.GetComponentsInChildren<Button>(), b => b.name == _button).onClick.Invoke();
        EngineHost.Run(1f);
    }

    GameObject Field(string _name)
    {
        // GetField with no binding flags reaches only public fields, so each name must be a public
        // GameObject field of UnlockItem.
        return (GameObject)typeof(UnlockItem).GetField(_name).GetValue(unlock);
    }

    int Shown(DecorateType _type)
    {
        // Returns the index of the first active model in the player's list for that part, or -1 if
        // none is shown; in the tests below, head_N appears at index N - 1.
        return Array.Find(garage.playerDecorateControl.decorateItems, d => d.decorateType == _type).lists.FindIndex(t => t.gameObject.activeSelf);
    }

    /// <summary>
    /// Saved is the stored outfit; Preview is the temporary one shown while browsing.
    /// </summary>
    static GDECharactorInfoData Saved { get { return Main.Sington().GetNowCharactorData(); } }
    static GDECharactorInfoData Preview { get { return Main.Sington().GetNowTempCharactorData(); } }
    static string Info { get { return Object.FindObjectOfType<InfoWindowsCtrl>().infoText.text; } }
    static DecorateCameraType CameraType { get { return Camera.main.GetComponent<CameraItem>().type; } }

    [Fact]
    public void OpenTab_ShowsItsListCameraAndPanel_PosesCharacter_HideUndoes()
    {
        Load();
        Animator _animator = garage.playerControl.animator;
        Tab(DecorateType.Body).threeStateButton._button.onClick.Invoke();
        // Run is set at the click itself, before the slide. After 1.5 s the character stands at
        // the decorate position posing Rotate, and the robot and house ad are hidden.
        Assert.True(_animator.GetBool("Run"));
        Assert.Equal(DecorateCameraType.Body, CameraType);
        Assert.Single(closet.decorateItemsControls, c => c.gameObject.activeSelf);
        Assert.Equal(9, List(DecorateType.Body)._data.Count);
        Assert.Equal(0, Views(DecorateType.Body)[0].dataIndex);
        Assert.True(Tab(DecorateType.Body).threeStateButton.choosedState.activeSelf);
        EngineHost.Run(1.5f);
        Assert.Equal(0, closet.animRoot.position.x, 3);
        Assert.True(garage.playerControl.transform.position == garage.garageCharactorAI.decoratePosition.position);
        Assert.False(_animator.GetBool("Run"));
        Assert.True(_animator.GetBool("Rotate"));
        Assert.False(garage.robotAI.gameObject.activeSelf);
        Assert.False(garage.housedAd.activeSelf);
        // While dressing, the main camera culls to the decorate layers. Hiding the panel restores
        // -1 (every layer), along with the free-walk camera, the robot, the ad, and all tabs
        // unchosen.
        Assert.Equal((int)garage.garageCameras.decorateLayerMask, Camera.main.cullingMask);

        closet.HidePanel();
        EngineHost.Run(1f);
        Assert.Equal(closet.hidePosition.position.x, closet.animRoot.position.x, 3);
        Assert.Equal(DecorateCameraType.FreeWalk, CameraType);
        Assert.Equal(-1, Camera.main.cullingMask);
        Assert.True(garage.robotAI.gameObject.activeSelf);
        Assert.True(garage.housedAd.activeSelf);
        Assert.All(closet.sheetButtons, s => Assert.False(s.threeStateButton.choosedState.activeSelf));
        // Nothing may log an error across opening and hiding.
        Assert.Equal(0, EngineHost.ErrorCount);
    }

    [Theory]
    [InlineData(DecorateType.Hand, DecorateCameraType.Hand, "WaveHands", 143.13f)]
    [InlineData(DecorateType.Rail, DecorateCameraType.Side, "Run", 180f)]
    public void TouchOrTab_SwitchesTabAlone_FacesItsCamera_AndPoses(DecorateType _type, DecorateCameraType _camera, string _pose, float _facing)
    {
        Load();
        Open(DecorateType.Body);
        // The part is touched through its BodySelectTrigger when the scene has one for the type,
        // otherwise through its tab; either way only the new tab and list may stay chosen.
        BodySelectTrigger _part = Array.Find(Object.FindObjectsOfType<BodySelectTrigger>(), b => b.decorateType == _type);
        if (_part != null)
        {
            _part.OnTouch();
        }
        else
        {
            Tab(_type).threeStateButton._button.onClick.Invoke();
        }
        EngineHost.Run(0.6f);
        Assert.True(garage.playerControl.animator.GetBool(_pose));
        // Facing is checked as a y angle to one decimal: 143.13 for the hand camera and 180 for
        // the side view. The rail model shows only for Rail.
        Assert.Equal(_facing, garage.playerControl.transform.eulerAngles.y, 1);
        Assert.Equal(_type == DecorateType.Rail, garage.playerControl.Rail_Decotate.activeSelf);
        Assert.Equal(_camera, CameraType);
        Assert.True(Tab(_type).threeStateButton.choosedState.activeSelf);
        Assert.False(Tab(DecorateType.Body).threeStateButton.choosedState.activeSelf);
        Assert.True(List(_type).gameObject.activeSelf);
        Assert.False(List(DecorateType.Body).gameObject.activeSelf);
    }

    [Fact]
    public void List_LoadsOncePerTab()
    {
        Load();
        Open(DecorateType.Body);
        var _data = List(DecorateType.Body)._data;
        Open(DecorateType.Head);
        Open(DecorateType.Body);
        // Getting the same reference after switching away and back shows the body list's data is
        // built once, not reloaded on each opening.
        Assert.Same(_data, List(DecorateType.Body)._data);
    }

    [Theory]
    [InlineData(5, 4)]
    [InlineData(9, 5)]
    public void Tab_ScrollsToWornItem_ButKeepsThreeCellsAfterIt(int _worn, int _firstShown)
    {
        Load();
        Preview.head = "head_" + _worn;
        Open(DecorateType.Head);
        // Wearing head_5 starts the visible cells at data index 4, its own cell, while head_9
        // starts them at 5 rather than 8.
        Assert.Equal(_firstShown, Views(DecorateType.Head)[0].dataIndex);
    }

    [Fact]
    public void ChooseUnlockedItem_SavedAndWorn_MarkedAlone_NewMarkCleared()
    {
        Load();
        // head_3 is unlocked in the data before the tab opens, so its cell shows the new mark
        // until it is chosen.
        Main.Sington().GetDecorateItemData("head_3").isunlcok = true;
        Open(DecorateType.Head);
        DecorateItemView _view = Head(3);
        Assert.True(_view.newsObj.activeSelf);
        Click(_view);
        Assert.Equal("head_3", Saved.head);
        Assert.Equal("head_3", Preview.head);
        // Choosing the item saves and previews it and shows model index 2. It swaps the new mark
        // for the get mark, leaves this the only chosen cell, and shows no unlock panel.
        Assert.Equal(2, Shown(DecorateType.Head));
        Assert.False(_view.newsObj.activeSelf);
        Assert.True(_view.getObj.activeSelf);
        Assert.Single(Views(DecorateType.Head), v => v.choosedObj.activeSelf);
        Assert.All(unlock.buttonGroup, p => Assert.False(p.activeSelf));
    }

    [Fact]
    public void ChooseLockedItem_PreviewedNotSaved_ThenPrompt()
    {
        Load();
        Open(DecorateType.Head);
        DecorateItemView _view = Head(2);
        Click(_view);
        // A locked pick changes only the preview, and head_2 then offers the ad panel. Hiding the
        // closet reverts the preview to the saved head_1 and model 0 at once, with no frame run.
        Assert.Equal("head_1", Saved.head);
        Assert.Equal("head_2", Preview.head);
        Assert.Equal(1, Shown(DecorateType.Head));
        Assert.True(_view.choosedObj.activeSelf);
        Assert.False(_view.getObj.activeSelf);
        Assert.True(unlock.adButton.activeSelf);
        closet.HidePanel();
        Assert.Equal("head_1", Preview.head);
        Assert.Equal(0, Shown(DecorateType.Head));
    }

    [Theory]
    [InlineData(2, "levelButton", "levelText", "Complete level 6")]
    [InlineData(3, "loginButton", "loginText", "Login for 2 days to unlock")]
    [InlineData(4, "buyButton", "diamondText", "* 30")]
    [InlineData(5, "onlyMoneyButton", "onlyRealMoney", "$ 0.99")]
    [InlineData(6, "twoWayButton", "diamondTextInTwo", "* 50")]
    [InlineData(7, "adAndRealmoneyButton", "adTextRealMoney", "No Ad")]
    [InlineData(8, "adAndDiamondButton", "diamondADText", "* 15")]
    public void LockedItem_ShowsThePanelAndTextOfItsUnlockType(int _type, string _panel, string _text, string _expected)
    {
        Load();
        Open(DecorateType.Head);
        // Unlock type numbers run one below the head numbers here, so type 2 is head_3 and type 8
        // is head_9. Each type shows exactly one panel, placed at startPosition's height, with its
        // own text.
        Click(Head(_type + 1));
        Assert.Single(unlock.buttonGroup, p => p.activeSelf);
        Assert.True(Field(_panel).activeSelf);
        Assert.Equal(unlock.startPosition.position.y, Field(_panel).transform.position.y, 3);
        Assert.Equal(_expected, ((Text)typeof(UnlockItem).GetField(_text).GetValue(unlock)).text);
    }

    [Theory]
    [InlineData(3, "levelButton", "This item won't be unlocked until you complete level 6")]
    [InlineData(4, "loginButton", "You need login for 2nd day")]
    public void LevelAndLoginPanels_TellWhatUnlocks(int _item, string _panel, string _message)
    {
        Load();
        Open(DecorateType.Head);
        Click(Head(_item));
        // The Info button explains the condition in the info window and leaves the item locked.
        Press(Field(_panel), "Info");
        Assert.Equal(_message, Info);
        Assert.False(Main.Sington().GetDecorateItemData("head_" + _item).isunlcok);
    }

    [Theory]
    [InlineData(50, true)]
    [InlineData(29, false)]
    public void DiamondUnlock_PaysOnlyWhenEnough(int _diamonds, bool _unlocked)
    {
        Load();
        Main.Sington().GetUserData().nowDiamond = _diamonds;
        Open(DecorateType.Head);
        DecorateItemView _view = Head(5);
        Click(_view);
        Press(unlock.buyButton, "Buy");
        Assert.Equal(_unlocked, _view._data.isunlcok);
        // head_5 costs 30 diamonds, matching its * 30 text. With 50, 20 remain and the head is
        // saved with the Buy sound. With 29 the balance stays at 29, the panel stays open, and the
        // info window reports the shortfall.
        Assert.Equal(_unlocked ? 20 : 29, Main.Sington().GetUserData().nowDiamond);
        Assert.Equal(_unlocked ? "head_5" : "head_1", Saved.head);
        Assert.Equal(!_unlocked, unlock.buyButton.activeSelf);
        if (_unlocked)
        {
            Assert.Equal("Buy", MasterAudio.LastSoundPlayed);
            Assert.False(_view.lockObj.activeSelf);
        }
        else
        {
            Assert.Equal("Not enough diamonds!", Info);
        }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void AdUnlock_NeedsAReadyVideo(bool _ready)
    {
        Load();
        // videoReady is set before the panel opens and decides whether the hasAd or the noAd face
        // shows; Watch unlocks and saves head_2 only when it is true.
        ZallalinSDK.videoReady = _ready;
        Open(DecorateType.Head);
        DecorateItemView _view = Head(2);
        Click(_view);
        Assert.Equal(_ready, unlock.hasAd.activeSelf);
        Assert.Equal(!_ready, unlock.noAd.activeSelf);
        Press(unlock.adButton, "Watch");
        Assert.Equal(_ready, _view._data.isunlcok);
        Assert.Equal(_ready ? "head_2" : "head_1", Saved.head);
        if (!_ready)
        {
            Assert.StartsWith("No Ad Available", Info);
        }
    }

    [Fact]
    public void MoneyUnlock_StaysUnpaidUntilBillingApproves()
    {
        Load();
        Open(DecorateType.Head);
        DecorateItemView _view = Head(6);
        Click(_view);
        // The first Buy sends the product key but, without approval, leaves the item locked and
        // the panel up. Once approveBilling is set, the same press unlocks the item, saves it and
        // closes the panel.
        Press(unlock.onlyMoneyButton, "Buy");
        Assert.Equal("com.painter.head_6", ZallalinSDK.Instance().lastBillKey);
        Assert.False(_view._data.isunlcok);
        Assert.True(unlock.onlyMoneyButton.activeSelf);
        ZallalinSDK.approveBilling = true;
        Press(unlock.onlyMoneyButton, "Buy");
        Assert.True(_view._data.isunlcok);
        Assert.Equal("head_6", Saved.head);
        Assert.False(unlock.onlyMoneyButton.activeSelf);
    }

    [Fact]
    public void Close_SlidesThePanelOut_CloseImmediateHidesAtOnce()
    {
        Load();
        Open(DecorateType.Head);
        Click(Head(5));
        Array.Find(unlock.buyButton.GetComponentsInChildren<Button>(), b => b.name == "Close").onClick.Invoke();
        // At 0.1 s the panel is still active and partway down, with y strictly between -799 and
        // -1. By 0.6 s it is inactive at endPosition. After reopening, CloseImmediate hides it
        // with no frame run.
        EngineHost.Run(0.1f);
        Assert.True(unlock.buyButton.activeSelf);
        Assert.InRange(unlock.buyButton.transform.position.y, -799f, -1f);
        EngineHost.Run(0.5f);
        Assert.False(unlock.buyButton.activeSelf);
        Assert.Equal(unlock.endPosition.position.y, unlock.buyButton.transform.position.y, 3);
        Click(Head(5));
        Assert.True(unlock.buyButton.activeSelf);
        unlock.CloseImmediate();
        Assert.False(unlock.buyButton.activeSelf);
    }

    [Fact]
    public void FirstVisit_TipsLeadFromTabToItemToNextButton()
    {
        // Load(true) leaves FirstGarageTip unset, so the tip chain starts. ButtonClick_1 sits on
        // the second tab. After that tab opens, ButtonClick_2 sits on the third live cell's
        // button. 4.5 s after that button is clicked, ButtonClick_3 sits on the next button.
        Load(true);
        EngineHost.Run(2f);
        GameObject _tip = TipManage.single.nowTip;
        Assert.Equal("ButtonClick_1", _tip.name);
        Assert.Same(closet.sheetButtons[1].transform, _tip.transform.parent);
        closet.sheetButtons[1].threeStateButton._button.onClick.Invoke();
        EngineHost.Run(1.5f);
        _tip = TipManage.single.nowTip;
        Assert.Equal("ButtonClick_2", _tip.name);
        Assert.Same(closet.decorateItemsControls[1].scroller.activeCellViews[2].transform.GetChild(0), _tip.transform.parent);
        _tip.transform.parent.GetComponent<Button>().onClick.Invoke();
        EngineHost.Run(4.5f);
        _tip = TipManage.single.nowTip;
        Assert.Equal("ButtonClick_3", _tip.name);
        Assert.Same(garage.nextButton.transform, _tip.transform.parent);
    }

    [Fact]
    public void Tutorial_RunsOncePerInstall()
    {
        Load(true);
        EngineHost.Run(2f);
        // By 2 s into the tips the scene has stored FirstGarageTip as 1 itself, so a reload shows
        // no first tip even after 3 s.
        Assert.Equal(1, PlayerPrefs.GetInt("FirstGarageTip"));
        SceneManager.LoadScene("Garage");
        EngineHost.Run(3f);
        Assert.True(GameObject.Find("ButtonClick_1") == null);
    }

    [Fact]
    public void Cameras_OnePerPart_RobotWalksFromPointToPoint()
    {
        Load();
        // Every camera type leaves exactly one camera active, becomes the main camera's type, and
        // returns that camera's face target.
        foreach (DecorateCameraType _type in Enum.GetValues(typeof(DecorateCameraType)))
        {
            Transform _face = garage.garageCameras.ChangeCamera(_type);
            Assert.Equal(_type, CameraType);
            Assert.Single(garage.garageCameras.cameras, c => c.gameObject.activeSelf);
            Assert.Same(Camera.main.GetComponent<CameraItem>().faceTarget, _face);
        }
        RobotAI _robot = garage.robotAI;
        AIPoint _point = _robot.nowPoint;
        int _arrivals = 0;
        // Over 1000 frames, each time the robot's target changes, its position on the frame before
        // must match the old point in x and z, so it switches only on arrival. At least two
        // arrivals are required.
        for (int i = 0; i < 1000; i++)
        {
            Vector3 _at = _robot.transform.position;
            EngineHost.Step();
            if (_robot.nowPoint != _point)
            {
                Assert.Equal(_point.transform.position.x, _at.x, 3);
                Assert.Equal(_point.transform.position.z, _at.z, 3);
                _point = _robot.nowPoint;
                _arrivals++;
            }
        }
        Assert.True(_arrivals >= 2);
    }

    [Fact]
    public void GetRandomPoints_NeverRepeatsTheLastPoint()
    {
        Load();
        AIPoints _points = Object.FindObjectOfType<AIPoints>();
        AIPoint _last = _points.GetRandomPoints();
        // 200 draws in a row must never return the same point twice running.
        for (int i = 0; i < 200; i++)
        {
            AIPoint _next = _points.GetRandomPoints();
            Assert.NotSame(_last, _next);
            _last = _next;
        }
    }

    [Fact]
    public void NextButton_PlaysTheUsersLevelThroughLoading()
    {
        // The user's level is set before the scene loads. Next goes to Loading at once and reaches
        // the level scene within 0.6 s, carrying the very same level 2 record.
        Main.Sington().GetUserData().nowlevel = 2;
        Load();
        garage.nextButton.onClick.Invoke();
        Assert.Equal("Loading", SceneManager.GetActiveScene().name);
        EngineHost.Run(0.6f);
        Assert.Equal("InGame_Main", SceneManager.GetActiveScene().name);
        Assert.Same(Main.Sington().GetNowLevelData(2), GameRule.singe.levelData);
    }

    [Fact]
    public void RemoveAds_BillsAndOnceBoughtClosesEveryAd()
    {
        Load();
        UsdRemoveADButton _button = Object.FindObjectOfType<UsdRemoveADButton>();
        ZallalinSDK _sdk = ZallalinSDK.Instance();
        Assert.True(_button.GetComponent<Image>().enabled);
        // An unapproved purchase records the RemoveAD key and changes nothing. After approval, the
        // same press closes the interstitial, banner and house ads, stores RemoveLargeHouseAD as
        // 1, and hides the button image.
        _button.OnPointerUp(null);
        Assert.Equal("RemoveAD", _sdk.lastBillKey);
        Assert.True(_sdk.isAdmobInterstitialOpen);
        Assert.True(_button.GetComponent<Image>().enabled);
        ZallalinSDK.approveBilling = true;
        _button.OnPointerUp(null);
        Assert.False(_sdk.isAdmobInterstitialOpen || _sdk.isAdmobBannerOpen || _sdk.isHouseAdOpen);
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveLargeHouseAD"));
        Assert.False(_button.GetComponent<Image>().enabled);
    }

    [Fact]
    public void RemoveAds_HiddenWhenInterstitialsAreOff()
    {
        // Turning interstitials off before the scene loads leaves the remove-ads button hidden
        // from the start.
        ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
        Load();
        Assert.False(Object.FindObjectOfType<UsdRemoveADButton>().GetComponent<Image>().enabled);
    }
}
