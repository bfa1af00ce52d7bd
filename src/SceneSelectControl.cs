/*
 * Feeds a scene list to an EnhancedScroller as its delegate, repeating the list dataNumberMuti
 * times so the scroller has copies to move through. LoadData must run first. It sets the delegate
 * and builds the list before ReloadData makes the scroller ask for counts and cells. Each cell
 * gets its index within the original list by taking the data index modulo the list length.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using DG.Tweening;
public class SceneSelectControl : MonoBehaviour, IEnhancedScrollerDelegate
{
    public LevelAndScenePanel levelAndScenePanel;
    private SmallList<GameDataEditor.GDESceneDataData> _data;

    public EnhancedScroller scroller;
    public EnhancedScrollerCellView cellViewPrefab;
    public float CellViewSize=113f;
    void Start()
    {

    }
    public void JumpTo(int item_i,bool useLineMove=false)
    {
        if (_data != null)
        { 
            
            if (useLineMove)
            {

                // Targets an index counted from the end of the repeated list. With 5 scenes and
                // dataNumberMuti 3 there are 15 entries, so JumpTo(1) goes to 15 − 2 + 1 = 14.
                scroller.JumpToDataIndex(_data.Count - 2  + item_i, 0, 0, _easeType: EnhancedScroller.TweenType.linear, _tweenTime: 0.2f);
            }
            else
            {
                scroller.JumpToDataIndex(_data.Count - 2 + item_i);
            }
               
        }
    }

    public void LoadData(List<GameDataEditor.GDESceneDataData> _GDESceneDataData)
    {
        scroller.Delegate = this;
        _data = new SmallList<GameDataEditor.GDESceneDataData>();
        for (int index = 0; index < scroller.dataNumberMuti; index++)
        {
            for (int i = 0; i < _GDESceneDataData.Count; i++)
            {
                _data.Add(_GDESceneDataData[i]);
            }
        }
        scroller.ReloadData();
    }
    public void FreshData(List<GameDataEditor.GDESceneDataData> _GDESceneDataData)
    {
        if (_data != null)
        {
            _data.Clear();
            for (int index = 0; index < scroller.dataNumberMuti; index++)
            {
                for (int i = 0; i < _GDESceneDataData.Count; i++)
                {
                    _data.Add(_GDESceneDataData[i]);
                }
            }

        }
        // Only redraws the cells currently shown; it does not call ReloadData.
        scroller.RefreshActiveCellViews();
    }





    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return _data.Count;
    }
    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return CellViewSize;
    }
    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        SceneSelectItemView _cellView = scroller.GetCellView(cellViewPrefab) as SceneSelectItemView;
        _cellView.name = "Cell_" + dataIndex+"_"+(dataIndex % (_data.Count / scroller.dataNumberMuti)).ToString();
        // The modulo maps every copy back to its scene; for example, dataIndex 12 with 5 scenes
        // gives 2.
        _cellView.number = dataIndex % (_data.Count / scroller.dataNumberMuti);
        _cellView.parentEnhancedScroller = scroller;
        _cellView.SetData(_data[dataIndex]);
        _cellView.levelAndScenePanel = this.levelAndScenePanel;
        return _cellView;
    }
}
