/*
 * Feeds one EnhancedScroller with the decorate items of a single type by acting as its delegate.
 * LoadData copies a list in and reloads, and the scroller then asks this class for the count, a
 * fixed cell size and each cell view. Every cell handed out is reset first, then marked chosen if
 * its key matches the temp character's current item for the slot.
 */
using System.Collections.Generic;
using EnhancedUI;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

public class DecorateItemsControl : MonoBehaviour, IEnhancedScrollerDelegate
{
    public DecorateType decorateType;
    public SmallList<GameDataEditor.GDEDecorateItemData> _data;
    public EnhancedScroller scroller;
    public EnhancedScrollerCellView cellViewPrefab;
    /// <summary>
    /// Neither field is assigned in this class, so JumpTo uses the enum's default tween type and a
    /// tween time of 0.
    /// </summary>
    EnhancedScroller.TweenType vScrollerTweenType;
    float vScrollerTweenTime;
    /// <summary>
    /// Size returned for every cell, whatever its index.
    /// </summary>
    public int viewSize = 64;

    void Start()
    {
    }
    public void JumpTo(int _index)
    {
        scroller.JumpToDataIndex(_index, 0, 0, true, vScrollerTweenType, vScrollerTweenTime);
    }

    public void LoadData(List<GameDataEditor.GDEDecorateItemData> _GDEDecorateItemData)
    {
        // The delegate is set before ReloadData so the reload queries this instance.
        scroller.Delegate = this;
        _data = new SmallList<GameDataEditor.GDEDecorateItemData>();
        for (int i = 0; i < _GDEDecorateItemData.Count; i++)
        {
            _data.Add(_GDEDecorateItemData[i]);
        }
        scroller.ReloadData();
    }

    public void freshData(List<GameDataEditor.GDEDecorateItemData> _GDEDecorateItemData)
    {
        // Refills only a list that LoadData already created; before that, only the visible cells
        // are refreshed.
        if (_data != null)
        {
            _data.Clear();
            for (int i = 0; i < _GDEDecorateItemData.Count; i++)
            {
                _data.Add(_GDEDecorateItemData[i]);
            }
        }
        scroller.RefreshActiveCellViews();
    }


    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        // Needs LoadData to have run first; the closet panel's OnSheet loads a list the first time
        // its tab opens.
        return _data.Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return viewSize;
    }


    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        DecorateItemView _view = scroller.GetCellView(cellViewPrefab) as DecorateItemView;
        _view.name = "Cell " + dataIndex.ToString();
        _view.parentEnhancedScroller = scroller;
        _view.SetData(_data[dataIndex], decorateType);
        // Cells are recycled, so the previous item's selection is cleared before CheckChoosed may
        // set it again.
        _view.SetUnChoosed();
        CheckChoosed(decorateType, _data[dataIndex], _view);
        return _view;
    }

    /// <summary>
    /// Compares the temp character's key for the slot with the item's key and selects the cell on a
    /// match.
    /// </summary>
    public void CheckChoosed(DecorateType _type, GameDataEditor.GDEDecorateItemData _GDEDecorateItemData, DecorateItemView _DecorateItemView)
    {
        GameDataEditor.GDECharactorInfoData _data = Main.Sington().GetNowTempCharactorData();
        switch (_type)
        {
            case DecorateType.Back:
                if (_data.back == _GDEDecorateItemData.Key)
                {
                    _DecorateItemView.SetChoosed();
                }
                break;
            case DecorateType.Body:
                if (_data.body == _GDEDecorateItemData.Key)
                {
                    _DecorateItemView.SetChoosed();
                }
                break;
            case DecorateType.Face:
                if (_data.face == _GDEDecorateItemData.Key)
                {
                    _DecorateItemView.SetChoosed();
                }
                break;
            case DecorateType.Foot:
                if (_data.foot == _GDEDecorateItemData.Key)
                {
                    _DecorateItemView.SetChoosed();
                }
                break;
            case DecorateType.Hand:
                if (_data.hand == _GDEDecorateItemData.Key)
                {
                    _DecorateItemView.SetChoosed();
                }
                break;
            case DecorateType.Head:
                if (_data.head == _GDEDecorateItemData.Key)
                {
                    _DecorateItemView.SetChoosed();
                }
                break;
            case DecorateType.Rail:
                if (_data.rail == _GDEDecorateItemData.Key)
                {
                    _DecorateItemView.SetChoosed();
                }
                break;
        }
    }

}
