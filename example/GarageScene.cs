/*
 * Builds the "Garage" dressing scene in code when EngineHost asks for it. Build first makes the
 * closet cell template once. It then makes a camera rig with one camera per DecorateCameraType,
 * the character with seven outfit slots and touch colliders, and a robot walking four points.
 * After those come the closet UI, the unlock panel and the other canvas parts. GarageControl is
 * made last and receives references to all of them. The types array drives slots, touch parts,
 * tabs and lists alike, so its order fixes their order everywhere.
 */
using System;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;
using static SceneParts;

// The scene "Garage" as its saved scene holds it: the closet (tab template, one scrolling list per
// tab, the cell prefab), the character with its outfit slots, one camera per DecorateCameraType,
// the robot and its walk points, the unlock panel, the remove-ads and house-ad buttons, the next
// button and the message window. Buttons carry their saved (persistent) calls.
public static class GarageScene
{
    /// <summary>
    /// Seven types. A type's index here is its slot index in decorateItems and its closet tab and
    /// list index, and it sets the height of its touch part.
    /// </summary>
    static readonly DecorateType[] types = { DecorateType.Body, DecorateType.Head, DecorateType.Face, DecorateType.Hand, DecorateType.Back, DecorateType.Foot, DecorateType.Rail };

    /// <summary>
    /// This is kept across builds: the first Build creates it and later builds reuse the same
    /// template.
    /// </summary>
    static DecorateItemView cellPrefab;

    public static void Register()
    {
        EngineHost.RegisterScene("Garage", Build);
    }

    // The cell prefab: child 0 is the button the tutorial points at.
    static DecorateItemView MakeCell()
    {
        GameObject _root = UI("DecorateItemCell", null);
        DecorateItemView _view = _root.AddComponent<DecorateItemView>();
        _view.cellIdentifier = "DecorateItem";
        Button _button = Btn("Button", _root.transform, _view.OnClick);
        // The icon goes under the button; Lock, Get, News and Choosed are children of the root
        // beside it.
        _view.icon = Add<Image>("Icon", _button.transform);
        _view.lockObj = UI("Lock", _root.transform);
        _view.getObj = UI("Get", _root.transform);
        _view.newsObj = UI("News", _root.transform);
        _view.choosedObj = UI("Choosed", _root.transform);
        return _view;
    }

    /// <summary>
    /// Each list is placed at (0, -60) with size 120 by 192, the same as the ListPosition
    /// placeholder. It uses the shared cellPrefab, so cellPrefab must be set before this is called.
    /// </summary>
    static DecorateItemsControl MakeList(string _name, Transform _parent, DecorateType _type)
    {
        GameObject _go = UI(_name, _parent, 0, -60);
        ((RectTransform)_go.transform).sizeDelta = new Vector2(120, 192);
        DecorateItemsControl _list = _go.AddComponent<DecorateItemsControl>();
        _list.decorateType = _type;
        _list.scroller = _go.AddComponent<EnhancedScroller>();
        _list.cellViewPrefab = cellPrefab;
        return _list;
    }

    static void Build()
    {
        // This runs first because every MakeList call below reads cellPrefab.
        if (cellPrefab == null)
        {
            cellPrefab = EngineHost.AsAsset(MakeCell);
        }

        // Cameras: one per type, each facing the dressing spot; only the free-walk one is on.
        GarageCameras _cameras = New("GarageCameras").AddComponent<GarageCameras>();
        // Bits 5 and 8 give 32 + 256 = 288, which covers layers 5 and 8 only. Layer 5 is Unity's
        // built-in UI layer.
        _cameras.decorateLayerMask = (1 << 5) | (1 << 8);
        // ~0 sets every bit, so the normal mask covers all layers.
        _cameras.nomalLayerMask = ~0;
        // The eight positions are matched to enum values by index, so DecorateCameraType may have
        // at most eight values for the loop to stay within the array.
        Vector3[] _cameraAt = { new Vector3(0, 3, -8), new Vector3(0, 0.5f, -2.5f), new Vector3(0, 1.2f, -3), new Vector3(1.5f, 1.2f, -2), new Vector3(0, 1.7f, -1.5f), new Vector3(0, 1.2f, 3), new Vector3(3, 1, 0), new Vector3(0, 1.2f, -3) };
        // Enum.GetValues returns the values sorted by their numeric value, and the positions above
        // follow that order.
        DecorateCameraType[] _cameraTypes = (DecorateCameraType[])Enum.GetValues(typeof(DecorateCameraType));
        _cameras.cameras = new CameraItem[_cameraTypes.Length];
        for (int i = 0; i < _cameraTypes.Length; i++)
        {
            GameObject _go = New(_cameraTypes[i] + " Camera", _cameras.transform, _cameraAt[i]);
            _go.tag = "MainCamera";
            _go.AddComponent<Camera>();
            CameraItem _item = _go.AddComponent<CameraItem>();
            _item.type = _cameraTypes[i];
            // The character faces the camera, except from behind and from the side.
            Vector3 _face = _cameraAt[i].z > 0 || _cameraAt[i].x > 2 ? new Vector3(0, 1, -3) : _cameraAt[i];
            _item.faceTarget = New("FaceTarget", null, _face).transform;
            // The target is first placed at the world point and then reparented with
            // worldPositionStays true. It keeps that world position, and its local offset becomes
            // relative to the camera.
            _item.faceTarget.SetParent(_go.transform, true);
            // Only the FreeWalk camera starts active, although all of them are tagged MainCamera.
            _go.SetActive(_cameraTypes[i] == DecorateCameraType.FreeWalk);
            _cameras.cameras[i] = _item;
        }

        // The character, its outfit slots (children numbered by itemIndex) and the parts to touch.
        GameObject _player = New("Player", null, new Vector3(0, 0, 1.5f));
        // Turning 180 degrees about y makes the character face -z, toward the cameras that sit at
        // negative z.
        _player.transform.rotation = Quaternion.Euler(0, 180, 0);
        Animator _animator = _player.AddComponent<Animator>();
        PlayerControl _playerControl = _player.AddComponent<PlayerControl>();
        _playerControl.inScene = InScene.Decorate;
        _playerControl.animator = _animator;
        _playerControl.Rail_Decotate = New("Rail_Decotate", _player.transform);
        // The shadow is listed to be hidden in the dressing scene; nothing is listed for in-game.
        _playerControl.decorateSceneHideObj = new GameObject[] { New("Shadow", _player.transform) };
        _playerControl.inGameSceneHideObj = new GameObject[0];
        DecorateItem[] _items = new DecorateItem[types.Length];
        for (int i = 0; i < types.Length; i++)
        {
            string _key = types[i].ToString().ToLower();
            // Only the Rail slot lives under Rail_Decotate; the rest hang directly under the
            // player.
            Transform _slotParent = types[i] == DecorateType.Rail ? _playerControl.Rail_Decotate.transform : _player.transform;
            _items[i] = New(_key, _slotParent).AddComponent<DecorateItem>();
            _items[i].decorateType = types[i];
            for (int k = 1; k <= 9; k++)
            {
                // There are nine children per slot, named from the lowercase key, e.g. "head_1" to
                // "head_9".
                New(_key + "_" + k, _items[i].transform);
            }
            // GetLists is called only after all nine children exist.
            _items[i].GetLists();
            if (types[i] != DecorateType.Rail)
            {
                // Rail gets no touch part. The others stack 0.3 apart by type index: Body at 0,
                // Head 0.3, Face 0.6, Hand 0.9, Back 1.2 and Foot 1.5.
                GameObject _part = New("Touch " + _key, _player.transform, new Vector3(0, 0.3f * i, 0));
                _part.AddComponent<BoxCollider>();
                _part.AddComponent<BodySelectTrigger>().decorateType = types[i];
            }
        }
        // Rail_Decotate is switched off only after its slot and the slot's children are built
        // under it.
        _playerControl.Rail_Decotate.SetActive(false);
        PlayerDecorateControl _decorate = _player.AddComponent<PlayerDecorateControl>();
        _decorate.decorateItems = _items;
        NPCPersonControl _person = _player.AddComponent<NPCPersonControl>();
        // The same Animator drives both PlayerControl and this NPCPersonControl.
        _person.animator = _animator;
        GarageCharactorAI _charactorAI = _player.AddComponent<GarageCharactorAI>();
        _charactorAI.nPCPersonControl = _person;
        // DressingSpot is made with only a name, no parent or position argument.
        _charactorAI.decoratePosition = New("DressingSpot").transform;

        // The robot and the points it walks between (one where it waves).
        AIPoints _points = New("AIPoints").AddComponent<AIPoints>();
        // The points are the corners of a rectangle from x -4 to 4 and z -2 to 4, and the robot
        // starts on point 0.
        Vector3[] _pointAt = { new Vector3(-4, 0, 4), new Vector3(4, 0, 4), new Vector3(4, 0, -2), new Vector3(-4, 0, -2) };
        _points.points = new AIPoint[_pointAt.Length];
        for (int i = 0; i < _pointAt.Length; i++)
        {
            _points.points[i] = New("AIPoint " + i, _points.transform, _pointAt[i]).AddComponent<AIPoint>();
        }
        // Point 1, at (4, 0, 4), is the waving point.
        _points.points[1].waveHand = true;
        GameObject _robot = New("Robot", null, _pointAt[0]);
        RobotAI _robotAI = _robot.AddComponent<RobotAI>();
        _robotAI.aIPoints = _points;
        _robotAI.speed = 2f;
        _robotAI.nPCPersonControl = _robot.AddComponent<NPCPersonControl>();
        // The robot gets its own NPCPersonControl and Animator, separate from the player's.
        _robotAI.nPCPersonControl.animator = _robot.AddComponent<Animator>();

        // The closet: tabs and lists slide in from the right.
        GameObject _canvas = UI("Canvas", null);
        ClosetPanel _closet = Add<ClosetPanel>("ClosetPanel", _canvas.transform);
        _closet.showPosition = UI("ShowPosition", _closet.transform, 0).transform;
        // AnimRoot starts at x 600, the hide position, while ShowPosition is at x 0.
        _closet.hidePosition = UI("HidePosition", _closet.transform, 600).transform;
        _closet.animRoot = UI("AnimRoot", _closet.transform, 600).transform;
        GameObject _tab = UI("SheetButton", UI("Sheets", _closet.animRoot, 0, 150).transform);
        _tab.AddComponent<Image>();
        SheetButton _sheetButton = _tab.AddComponent<SheetButton>();
        _sheetButton.iconImage = new Image[] { Add<Image>("Icon", _tab.transform) };
        _sheetButton.threeStateButton = _tab.AddComponent<ThreeStateButton>();
        _sheetButton.threeStateButton._button = _tab.AddComponent<Button>();
        _sheetButton.threeStateButton.nomalState = UI("Nomal", _tab.transform);
        _sheetButton.threeStateButton.choosedState = UI("Choosed", _tab.transform);
        // Only the normal state of the tab template is visible at first.
        _sheetButton.threeStateButton.choosedState.SetActive(false);
        _closet.sheetButtonPrefab = _sheetButton;
        _closet.decorateItemsControlPosition = (RectTransform)UI("ListPosition", _closet.animRoot, 0, -60).transform;
        _closet.decorateItemsControlPosition.sizeDelta = new Vector2(120, 192);
        // The template list uses type Body and is deactivated; the per-type lists made below stay
        // active.
        _closet.decorateItemsControlPrefab = MakeList("ListTemplate", _closet.animRoot, DecorateType.Body);
        _closet.decorateItemsControlPrefab.gameObject.SetActive(false);
        _closet.sheetButtonInfos = new ClosetPanel.SheetButtonInfo[types.Length];
        for (int i = 0; i < types.Length; i++)
        {
            // dataKey is the same lowercase name the outfit slots use, e.g. "foot".
            _closet.sheetButtonInfos[i] = new ClosetPanel.SheetButtonInfo { decorateType = types[i], dataKey = types[i].ToString().ToLower() };
            // decorateItemsControls and sheetButtonInfos are filled in the same order, so tab i
            // and list i both belong to types[i].
            _closet.decorateItemsControls.Add(MakeList(types[i] + " List", _closet.animRoot, types[i]));
        }

        // The unlock panel: one sub-panel per unlock way, slid between the two positions.
        UnlockItem _unlock = Add<UnlockItem>("UnlockItem", _canvas.transform);
        _unlock.gameObject.AddComponent<UITween>().tweenName = "WatchAdToUnlockItem";
        _unlock.timeDuration = 0.3f;
        _unlock.startPosition = UI("StartPosition", _unlock.transform).transform;
        // EndPosition is at y -800, the same place where each sub-panel is created.
        _unlock.endPosition = UI("EndPosition", _unlock.transform, 0, -800).transform;
        // Makes one hidden sub-panel with an Image and a Close button calling _unlock.Close. The
        // fields named with "Button" below hold these whole panels.
        Func<string, GameObject> _panel = (_name) =>
        {
            GameObject _go = UI(_name, _unlock.transform, 0, -800);
            _go.AddComponent<Image>();
            Btn("Close", _go.transform, _unlock.Close);
            _go.SetActive(false);
            return _go;
        };
        _unlock.adButton = _panel("AdPanel");
        // _watch is reused for each ad panel: HasAd and NoAd are children of that panel's own
        // Watch button.
        Transform _watch = Btn("Watch", _unlock.adButton.transform, _unlock.OnWatchAd).transform;
        _unlock.hasAd = UI("HasAd", _watch);
        _unlock.noAd = UI("NoAd", _watch);
        _unlock.adText = Label("AdText", _unlock.adButton.transform);
        _unlock.levelButton = _panel("LevelPanel");
        _unlock.levelText = Label("LevelText", _unlock.levelButton.transform);
        Btn("Info", _unlock.levelButton.transform, _unlock.SetLevelMessage);
        _unlock.loginButton = _panel("LoginPanel");
        _unlock.loginText = Label("LoginText", _unlock.loginButton.transform);
        Btn("Info", _unlock.loginButton.transform, _unlock.SetLoginMessage);
        _unlock.buyButton = _panel("DiamondPanel");
        _unlock.diamondText = Label("DiamondText", _unlock.buyButton.transform);
        // BuyButtonClicked serves every diamond purchase here and in the two combined panels, and
        // OnRealMoneyBuy serves every real-money one.
        Btn("Buy", _unlock.buyButton.transform, _unlock.BuyButtonClicked);
        _unlock.onlyMoneyButton = _panel("MoneyPanel");
        _unlock.onlyRealMoney = Label("MoneyText", _unlock.onlyMoneyButton.transform);
        Btn("Buy", _unlock.onlyMoneyButton.transform, _unlock.OnRealMoneyBuy);
        _unlock.twoWayButton = _panel("DiamondOrMoneyPanel");
        _unlock.diamondTextInTwo = Label("DiamondText", _unlock.twoWayButton.transform);
        _unlock.realMoneyInTwo = Label("MoneyText", _unlock.twoWayButton.transform);
        Btn("Buy", _unlock.twoWayButton.transform, _unlock.BuyButtonClicked);
        Btn("BuyMoney", _unlock.twoWayButton.transform, _unlock.OnRealMoneyBuy);
        _unlock.adAndRealmoneyButton = _panel("AdOrMoneyPanel");
        _watch = Btn("Watch", _unlock.adAndRealmoneyButton.transform, _unlock.OnWatchAd).transform;
        _unlock.hasAdTwoWay = UI("HasAd", _watch);
        _unlock.noAdTwoWay = UI("NoAd", _watch);
        _unlock.adTextRealMoney = Label("AdText", _unlock.adAndRealmoneyButton.transform);
        Btn("BuyMoney", _unlock.adAndRealmoneyButton.transform, _unlock.OnRealMoneyBuy);
        _unlock.adAndDiamondButton = _panel("AdOrDiamondPanel");
        _watch = Btn("Watch", _unlock.adAndDiamondButton.transform, _unlock.OnWatchAd).transform;
        _unlock.hasAdTwoWayDA = UI("HasAd", _watch);
        _unlock.noAdTwoWayDA = UI("NoAd", _watch);
        _unlock.adTextDiamond = Label("AdText", _unlock.adAndDiamondButton.transform);
        _unlock.diamondADText = Label("DiamondText", _unlock.adAndDiamondButton.transform);
        Btn("Buy", _unlock.adAndDiamondButton.transform, _unlock.BuyButtonClicked);
        // All eight sub-panels are listed, in an order that differs from the order they were made.
        _unlock.buttonGroup = new GameObject[] { _unlock.adButton, _unlock.buyButton, _unlock.levelButton, _unlock.loginButton, _unlock.twoWayButton, _unlock.onlyMoneyButton, _unlock.adAndRealmoneyButton, _unlock.adAndDiamondButton };

        GameObject _removeAd = UI("RemoveADButton", _canvas.transform, -300, 300);
        _removeAd.AddComponent<Image>();
        // The remove-ads object carries only an Image and UsdRemoveADButton.
        _removeAd.AddComponent<UsdRemoveADButton>();
        GameObject _houseAd = UI("HouseAd", _canvas.transform, 300, 300);
        // The house ad is just an Image, handed to GarageControl as housedAd.
        _houseAd.AddComponent<Image>();

        InfoWindowsCtrl _info = Add<InfoWindowsCtrl>("InfoWindows", _canvas.transform);
        _info.window = UI("Window", _info.transform);
        _info.window.AddComponent<Image>();
        _info.infoText = Label("Text", _info.window.transform);

        // This is built last because it takes references to the robot, the cameras, the
        // character's components, the house ad and the next button.
        GarageControl _garage = New("GarageControl").AddComponent<GarageControl>();
        _garage.robotAI = _robotAI;
        _garage.garageCameras = _cameras;
        _garage.garageCharactorAI = _charactorAI;
        _garage.playerControl = _playerControl;
        _garage.playerDecorateControl = _decorate;
        _garage.housedAd = _houseAd;
        // The next button is made here so its call can target this GarageControl.
        _garage.nextButton = Btn("NextButton", _canvas.transform, _garage.OnNext);
    }
}
