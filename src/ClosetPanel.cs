/*
 * Drives the garage closet panel. It builds one tab button per configured SheetButtonInfo and
 * pairs each tab with a DecorateItemsControl list by index. On a tab click it shows that list,
 * fills it from the decorate items whose keys contain the tab's word, scrolls to the item the temp
 * character wears, and switches camera and character animation. ShowPanel and HidePanel slide
 * animRoot between two marker positions, with the flags isShow and isReach deciding when the enter
 * callback runs. A one-time chain of tutorial tips starts shortly after the tabs are built.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

public class ClosetPanel : MonoBehaviour
{
    /// <summary>
    /// Template cloned once per entry in sheetButtonInfos; it is deactivated before cloning, so
    /// only the copies show.
    /// </summary>
    public SheetButton sheetButtonPrefab;

    public DecorateItemsControl decorateItemsControlPrefab;
    /// <summary>
    /// Placeholder rect whose anchored position and size every list control built by
    /// InstantiateDecorateItemsControl copies.
    /// </summary>
    public RectTransform decorateItemsControlPosition;

    /// <summary>
    /// Inspector-set description of one tab: its icon, the DecorateType it opens, and the substring
    /// used to pick its items from the decorate data.
    /// </summary>
    [System.Serializable]
    public class SheetButtonInfo
    {
        public Sprite iconSprite;
        public DecorateType decorateType;
        public string dataKey = string.Empty;
    }

    /// <summary>
    /// animRoot only moves along X, toward showPosition or hidePosition, so only the x of those two
    /// markers matters.
    /// </summary>
    public Transform animRoot;
    public Transform showPosition;
    public Transform hidePosition;

    /// <summary>
    /// Filled by InstantiateSheetButtons in sheetButtonInfos order; the tutorial reads index 1, so
    /// it expects at least two tabs.
    /// </summary>
    public List<SheetButton> sheetButtons = new List<SheetButton>();
    /// <summary>
    /// Matched to sheetButtonInfos by index in Instantiate_DecorateItemsControl, and searched by
    /// decorateType in GetDecorateItemsControlFromType.
    /// </summary>
    public List<DecorateItemsControl> decorateItemsControls = new List<DecorateItemsControl>();

    public SheetButtonInfo[] sheetButtonInfos;


    /// <summary>
    /// Duration in seconds of each slide of animRoot, in and out.
    /// </summary>
    public float animTime = 0.5f;

    List<GameDataEditor.GDEDecorateItemData> _allDecorateDatas;

    /// <summary>
    /// Loaded from Main on first read and then cached; assigning null makes the next read load it
    /// again.
    /// </summary>
    public List<GameDataEditor.GDEDecorateItemData> allDecorateDatas
    {
        get
        {
            if (_allDecorateDatas == null)
            {
                _allDecorateDatas = Main.Sington().GetAllDecorateItemsData();
            }
            return _allDecorateDatas;
        }

        set
        {
            _allDecorateDatas = value;
        }
    }

    /// <summary>
    /// Tab chosen most recently through OnSheet; the ShowPanel callback reads it when it finally
    /// runs, so a later tab click changes which animation plays.
    /// </summary>
    public DecorateType nowDecorateType;

    /// <summary>
    /// Tabs are built first, then the coroutine tags each existing list control with its type over
    /// successive waits.
    /// </summary>
    private void Start()
    {
        InstantiateSheetButtons();
        DelayAdd();
    }

    public void DelayAdd()
    {
        StartCoroutine(Instantiate_DecorateItemsControl());
    }

    /// <summary>
    /// _sheetButton is declared inside the loop, so each click lambda captures its own button and
    /// passes that button's type to OnSheet. Each tab's item list is also prepared here by key
    /// substring.
    /// </summary>
    public void InstantiateSheetButtons()
    {
        sheetButtonPrefab.gameObject.SetActive(false);
        for (int i = 0; i < sheetButtonInfos.Length; i++)
        {
            SheetButton _sheetButton = CopyObj(sheetButtonPrefab.gameObject).GetComponent<SheetButton>();
            _sheetButton.type = sheetButtonInfos[i].decorateType;
            _sheetButton.dataKey = sheetButtonInfos[i].dataKey;
            _sheetButton.threeStateButton._button.onClick.AddListener(() =>
            {
                OnSheet(_sheetButton.type);
            });
            _sheetButton.FillData(sheetButtonInfos[i].iconSprite);
            _sheetButton.decorateItemDatas = GetDecoratesData(sheetButtonInfos[i].dataKey);
            sheetButtons.Add(_sheetButton);
        }

        // After 1.5 seconds, a three-step tutorial runs once per device, gated by the
        // FirstGarageTip PlayerPrefs flag, which is set before the first tip so it does not repeat
        // even if the chain is left unfinished.
        DOVirtual.DelayedCall(1.5f, () =>
        {
            if (PlayerPrefs.GetInt("FirstGarageTip", 0) == 0)
            {
                PlayerPrefs.SetInt("FirstGarageTip", 1);

                // Step one points at the second tab. When it is acknowledged, that tab's list
                // jumps to index 6, and the next tip's target defaults to the third visible cell.
                TipManage.single.ShowTip("ButtonClick_1", sheetButtons[1].gameObject, () =>
                {
                    decorateItemsControls[1].JumpTo(6);
                    EnhancedScrollerCellView _view = decorateItemsControls[1].scroller.activeCellViews[2];
                    // Prefers the first visible cell whose data has unlockType_Number equal to 1;
                    // if there is none, the default third cell stays the target.
                    for (int i = 0; i < decorateItemsControls[1].scroller.activeCellViews.Count; i++)
                    {
                        if (decorateItemsControls[1].scroller.activeCellViews[i].GetComponent<DecorateItemView>()._data.unlockType_Number == 1)
                        {
                            _view = decorateItemsControls[1].scroller.activeCellViews[i];
                            break;
                        }
                    }
                    TipManage.single.ShowTip("ButtonClick_2", _view.transform.GetChild(0).gameObject, () =>
                    {
                        // Clicking the next button clears shownextButton, so the third tip appears
                        // only if the player has not pressed it within the four-second delay.
                        GarageControl.single.nextButton.onClick.AddListener(() =>
                        {
                            shownextButton = false;
                        });

                       

                        DOVirtual.DelayedCall(4, () =>
                        {
                            if (shownextButton)
                            {
                                TipManage.single.ShowTip("ButtonClick_3", GarageControl.single.nextButton.gameObject, null, 0f);
                            }
                        });


                    }, 1);
                }, 1);
            }

        });



    }

    /// <summary>
    /// Shared by the listener and the delayed check in the tutorial; it starts true and this class
    /// only sets it to false.
    /// </summary>
    bool shownextButton = true;

    /// <summary>
    /// Editor helper that rebuilds the list from child components in hierarchy order, which must
    /// line up with sheetButtonInfos by index.
    /// </summary>
    [ContextMenu("GetDecorateItemControl")]
    public void GetDecorateItemControl()
    {
        decorateItemsControls.Clear();
        decorateItemsControls.AddRange(this.GetComponentsInChildren<DecorateItemsControl>());
    }

    /// <summary>
    /// Gives each list control the type of the sheetButtonInfos entry at the same index, waiting
    /// 0.1 seconds between controls; sheetButtonInfos needs at least as many entries as there are
    /// controls.
    /// </summary>
    public IEnumerator Instantiate_DecorateItemsControl()
    {



        for (int i = 0; i < decorateItemsControls.Count; i++)
        {

            decorateItemsControls[i].decorateType = sheetButtonInfos[i].decorateType;

            yield return new WaitForSeconds(0.1f);

        }
    }

    /// <summary>
    /// Alternative to using scene children: clones one list control per tab, places and sizes it
    /// like decorateItemsControlPosition, tags it with that tab's type and appends it after any
    /// controls already in the list.
    /// </summary>
    public void InstantiateDecorateItemsControl()
    {

        decorateItemsControlPrefab.gameObject.SetActive(false);
        for (int i = 0; i < sheetButtonInfos.Length; i++)
        {
            DecorateItemsControl _ItemsControl = CopyObj(decorateItemsControlPrefab.gameObject).GetComponent<DecorateItemsControl>();
            RectTransform _ItemsControlPosition = _ItemsControl.GetComponent<RectTransform>();
            _ItemsControlPosition.anchoredPosition = decorateItemsControlPosition.anchoredPosition;
            _ItemsControlPosition.sizeDelta = decorateItemsControlPosition.sizeDelta;
            _ItemsControl.decorateType = sheetButtonInfos[i].decorateType;
            decorateItemsControls.Add(_ItemsControl);

        }
    }


    /// <summary>
    /// Entry point for a tab click. In order it shows only the matching list, loads that list's
    /// data on first visit, scrolls to the worn item, switches camera, then slides the panel in
    /// with a callback that sets the character's facing and pose.
    /// </summary>
    public void OnSheet(DecorateType _DecorateType)
    {
        nowDecorateType = _DecorateType;
        ChangeDecorateItemsControls(nowDecorateType);
        DecorateItemsControl _decorateItemsControl = GetDecorateItemsControlFromType(nowDecorateType);

        GameDataEditor.GDECharactorInfoData _data = Main.Sington().GetNowTempCharactorData();

        switch (nowDecorateType)
        {
            case DecorateType.Back:
                // Lists load lazily: _data stays null until the tab is first opened, and later
                // visits reuse what was loaded.
                if (_decorateItemsControl._data == null)
                {
                    _decorateItemsControl.LoadData(GetDecoratesData("back"));
                }
                Jump(_decorateItemsControl, _data.back);
                break;
            case DecorateType.Body:
                if (_decorateItemsControl._data == null)
                {
                    _decorateItemsControl.LoadData(GetDecoratesData("body"));
                }
                Jump(_decorateItemsControl, _data.body);
                break;
            case DecorateType.Face:
                if (_decorateItemsControl._data == null)
                {
                    _decorateItemsControl.LoadData(GetDecoratesData("face"));
                }
                Jump(_decorateItemsControl, _data.face);
                break;
            case DecorateType.Foot:
                if (_decorateItemsControl._data == null)
                {
                    _decorateItemsControl.LoadData(GetDecoratesData("foot"));
                }
                Jump(_decorateItemsControl, _data.foot);
                break;
            case DecorateType.Hand:
                if (_decorateItemsControl._data == null)
                {
                    _decorateItemsControl.LoadData(GetDecoratesData("hand"));
                }
                Jump(_decorateItemsControl, _data.hand);
                break;
            case DecorateType.Head:
                if (_decorateItemsControl._data == null)
                {
                    _decorateItemsControl.LoadData(GetDecoratesData("head"));
                }
                Jump(_decorateItemsControl, _data.head);
                break;
            case DecorateType.Rail:
                if (_decorateItemsControl._data == null)
                {
                    _decorateItemsControl.LoadData(GetDecoratesData("rail"));
                }
                // Rail also starts the character running here; the panel callback stops the run
                // and then starts it again for this tab.
                GarageControl.single.garageCharactorAI.nPCPersonControl.PlayRun();
                Jump(_decorateItemsControl, _data.rail);
                break;
        }


        // Kept as the target if no case matches; Face shares the Head camera and Rail uses the
        // Side camera.
        Transform _faceTarget = Camera.main.transform;
        switch (nowDecorateType)
        {
            case DecorateType.Back:
                _faceTarget = GarageControl.single.garageCameras.ChangeCamera(DecorateCameraType.Back);
                break;
            case DecorateType.Body:
                _faceTarget = GarageControl.single.garageCameras.ChangeCamera(DecorateCameraType.Body);
                break;
            case DecorateType.Face:
                _faceTarget = GarageControl.single.garageCameras.ChangeCamera(DecorateCameraType.Head);
                break;
            case DecorateType.Foot:
                _faceTarget = GarageControl.single.garageCameras.ChangeCamera(DecorateCameraType.Foot);
                break;
            case DecorateType.Hand:
                _faceTarget = GarageControl.single.garageCameras.ChangeCamera(DecorateCameraType.Hand);
                break;
            case DecorateType.Head:
                _faceTarget = GarageControl.single.garageCameras.ChangeCamera(DecorateCameraType.Head);
                break;
            case DecorateType.Rail:
                _faceTarget = GarageControl.single.garageCameras.ChangeCamera(DecorateCameraType.Side);
                GarageControl.single.garageCharactorAI.nPCPersonControl.PlayRun();
                break;
        }

        // The callback runs at once if the panel is already in place, otherwise when
        // ForceSetInDecorate calls back; a call made while the slide is still in progress is
        // dropped.
        ShowPanel(() =>
        {
            GarageControl.single.garageCharactorAI.nPCPersonControl.SetFacedTarget(_faceTarget,null,0.5f);
            GarageControl.single.garageCharactorAI.nPCPersonControl.StopRun();
            // Rail_Decotate is hidden on every tab change and shown again only for Rail.
            if (GarageControl.single.playerControl.Rail_Decotate.activeSelf)
            {
                GarageControl.single.playerControl.Rail_Decotate.SetActive(false);
            }

            switch (nowDecorateType)
            {
                case DecorateType.Back:
                    break;
                case DecorateType.Body:
                    GarageControl.single.garageCharactorAI.nPCPersonControl.PlayRotate();
                    break;
                case DecorateType.Face:
                    GarageControl.single.garageCharactorAI.nPCPersonControl.WaveHands();
                    break;
                case DecorateType.Foot:
                    break;
                case DecorateType.Hand:
                    GarageControl.single.garageCharactorAI.nPCPersonControl.WaveHands();
                    break;
                case DecorateType.Head:
                    GarageControl.single.garageCharactorAI.nPCPersonControl.WaveHands();
                    break;
                case DecorateType.Rail:
                    GarageControl.single.playerControl.Rail_Decotate.SetActive(true);
                    GarageControl.single.garageCharactorAI.nPCPersonControl.PlayRun();
                    break;
            }
        });

        NotificationCenter.DefaultCenter.PostNotification(this, "ResetView");
    }

    /// <summary>
    /// Jumps to the worn item unless it sits among the last three, then to a fixed spot near the
    /// end. With 20 items, itemIndex 10 gives a correction of 10, above 3, so it jumps to 9;
    /// itemIndex 18 gives 2, so it jumps to 20 - 3 - 1 = 16.
    /// </summary>
    public void Jump(DecorateItemsControl __DecorateItemsControl, string _type = "")
    {
        int _correction = __DecorateItemsControl._data.Count - Main.Sington().GetDecorateItemData(_type).itemIndex;
        if (_correction > 3)
        {
            __DecorateItemsControl.JumpTo(Main.Sington().GetDecorateItemData(_type).itemIndex - 1);
        }
        else
        {
            __DecorateItemsControl.JumpTo(__DecorateItemsControl._data.Count - 3 - 1);
        }

    }

    /// <summary>
    /// Returns the first control with a matching type; with no match it falls back to index 0, and
    /// an empty list makes the indexer throw.
    /// </summary>
    public DecorateItemsControl GetDecorateItemsControlFromType(DecorateType _type)
    {
        int _index = 0;
        for (int i = 0; i < decorateItemsControls.Count; i++)
        {
            if (decorateItemsControls[i].decorateType == _type)
            {
                _index = i;
                break;
            }
        }
        return decorateItemsControls[_index];
    }

    /// <summary>
    /// Only controls of the given type stay active, so several controls sharing a type would all
    /// show together.
    /// </summary>
    public void ChangeDecorateItemsControls(DecorateType _Type)
    {
        for (int i = 0; i < decorateItemsControls.Count; i++)
        {
            if (decorateItemsControls[i].decorateType == _Type)
            {
                decorateItemsControls[i].gameObject.SetActive(true);
            }
            else
            {
                decorateItemsControls[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Matches by substring of each Key rather than by equality, keeping the order of
    /// allDecorateDatas; every key containing the word is included.
    /// </summary>
    public List<GameDataEditor.GDEDecorateItemData> GetDecoratesData(string _KeyWorlds = "body")
    {
        List<GameDataEditor.GDEDecorateItemData> decorateItemDatas = new List<GameDataEditor.GDEDecorateItemData>();
        for (int i = 0; i < allDecorateDatas.Count; i++)
        {
            if (allDecorateDatas[i].Key.Contains(_KeyWorlds))
            {
                decorateItemDatas.Add(allDecorateDatas[i]);
            }
        }

        return decorateItemDatas;
    }

    #region  Animantor
    /// <summary>
    /// isShow marks that a show began and has not been hidden; isReach marks that the character
    /// reached decorate mode, after which callbacks run immediately.
    /// </summary>
    bool isShow = false;
    bool isReach = false;

    public void ShowPanel(System.Action _callBack = null)
    {

        if (isReach)
        {
            if (_callBack != null)
                _callBack();
        }
        else
        {
            // A second call while the show is still under way returns here, and its callback is
            // never invoked.
            if (isShow)
                return;

            isShow = true;
            // DOKill stops any running hide slide so the two tweens do not compete.
            animRoot.DOKill();
            animRoot.DOMoveX(showPosition.position.x, animTime);
            GarageControl.single.garageCameras.SetDecorateCamera();
            GarageControl.single.housedAd.SetActive(false);
            GarageControl.single.garageCharactorAI.ForceSetInDecorate(() =>
            {
                // Skips the callback if HidePanel ran before ForceSetInDecorate called back.
                if (!isShow)
                    return;

                isReach = true;
                if (_callBack != null)
                    _callBack();
            });

        }

    }


    /// <summary>
    /// Reverses ShowPanel: ignored unless shown, it clears both flags so the next ShowPanel starts
    /// over, slides out, frees the character, restores cameras and ad, closes the unlock prompt and
    /// deselects every tab.
    /// </summary>
    public void HidePanel()
    {



        if (!isShow)
            return;

        isShow = false;
        isReach = false;
        animRoot.DOKill();
        animRoot.DOMoveX(hidePosition.position.x, animTime);

        GarageControl.single.garageCharactorAI.ForceSetFree();
        GarageControl.single.garageCameras.ChangeCamera(DecorateCameraType.FreeWalk);
        UnlockItem.sington.Close();
        NotificationCenter.DefaultCenter.PostNotification(this, "ResetView");
        GarageControl.single.garageCameras.SetNomalCamera();
        GarageControl.single.housedAd.SetActive(true);
        if (GarageControl.single.playerControl.Rail_Decotate.activeSelf)
        {
            GarageControl.single.playerControl.Rail_Decotate.SetActive(false);
        }


        for (int i = 0; i < sheetButtons.Count; i++)
        {
            sheetButtons[i].SetUnchoosed();
        }
    }
    #endregion
    /// <summary>
    /// Clones a template under the same parent with unit scale and the template's local position,
    /// then activates the clone, since the templates themselves are deactivated.
    /// </summary>
    public GameObject CopyObj(GameObject _prefab)
    {
        GameObject _object = Instantiate(_prefab);
        _object.SetActive(true);
        _object.transform.SetParent(_prefab.transform.parent);
        _object.transform.localScale = Vector3.one;
        _object.transform.localPosition = _prefab.transform.localPosition;
        return _object;

    }
}
