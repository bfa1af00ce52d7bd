/*
 * A cell in the repeating scene scroller that shows the scene's sprite, name and lock. On click it
 * jumps the scroller to its dataIndex minus centerNumber, wrapping around the cell count. When
 * that jump ends, JumpOver reports the scene's original-list index to the panel. It also compares
 * the start and end positions to tell the panel which way the cell moved.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using EnhancedUI.EnhancedScroller;

public class SceneSelectItemView :  EnhancedScrollerCellView {

        private GameDataEditor.GDESceneDataData _data;

    public Image view;
    public GameObject lockObj;
    public LevelAndScenePanel levelAndScenePanel;
    public int number;
    public Text nameText;
    public GameObject nameBG;
    Vector3 _StartPosition;
    Vector3 _endPosition;

    private int _number;





    public void SetData(GameDataEditor.GDESceneDataData data)
    {
        this._data = data;
        RefreshCellView();
    }

    void Start()
    {
        
    }

    /// <summary>
    /// Sprite paths are loaded from Resources on every refresh. A scene named "News" hides its name
    /// and name background; any other scene shows them, also in a reused cell.
    /// </summary>
    public override void RefreshCellView()
    {
        SetLock(!_data.isunlcok);
        view.overrideSprite = Resources.Load<Sprite>(_data.buttonViewImage);
        view.SetNativeSize();
        nameText.text = _data.sceneName;
        nameText.gameObject.SetActive(_data.sceneName != "News");
        nameBG.SetActive(_data.sceneName != "News");
    }
    public void SetLock(bool isLock = true)
    {
        lockObj.SetActive(isLock);
    }

    public void OnClick()
    {
        _StartPosition = transform.position;
        // Example: dataIndex 3, centerNumber 5 and 15 cells give −2, which wraps to 13.
        int number = dataIndex - parentEnhancedScroller.centerNumber;
        if (number < 0)
        {
            number = dataIndex - parentEnhancedScroller.centerNumber + parentEnhancedScroller.NumberOfCells;
        }
        // The local number hides the field; _number keeps the field's original-list index for
        // JumpOver.
        _number = this.number;
        parentEnhancedScroller.JumpToDataIndex(number,0,0,_easeType: EnhancedScroller.TweenType.linear, _tweenTime: 0.2f, _jumpComplete:JumpOver);

    }

    public int GetPreviousIndex()
    {
        // Moving right (start x below end x) gives −1; any other case, equal positions included,
        // gives 1.
        if (_StartPosition.x < _endPosition.x)
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }
    /// <summary>
    /// 松手跳转结束
    /// </summary>
    public void JumpOver()
    {
        levelAndScenePanel.SceneButtonDragEnd(_number);
        _endPosition = transform.position;
        transform.GetComponentInParent<LevelAndScenePanel>().isLeft = GetPreviousIndex();
    }
    /// <summary>
    /// 购买成功
    /// </summary>
    public void BuySucceed()
    {
        // Unlocks the scene, redraws to hide the lock, then scrolls to the cell as if it were
        // clicked.
        this._data.isunlcok = true;
        RefreshCellView();
        OnClick();
    }

}
