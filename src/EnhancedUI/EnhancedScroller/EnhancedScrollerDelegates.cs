/*
 * Declares the scroller's callback types. There are delegates for when a cell view becomes visible
 * or is about to be recycled, and for when the scroller scrolls, starts or stops scrolling, snaps
 * to a cell, or starts or stops tweening. It also declares the data-source interface that reports
 * the cell count, each cell's size by data index and the view for a data and cell index pair. Two
 * demo namespaces add delegates for button clicks that carry an int or a string, and for selection
 * changes.
 */
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    public delegate void CellViewWillRecycleDelegate(EnhancedScrollerCellView cellView);

    public interface IEnhancedScrollerDelegate
    {
        /// <summary>
        /// Cell sizes and views are requested by data index, and GetCellView also receives the cell
        /// index.
        /// </summary>
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex);
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);
}

namespace EnhancedScrollerDemos.CellEvents
{
    public delegate void CellButtonIntegerClickedDelegate(int value);
    public delegate void CellButtonTextClickedDelegate(string value);
}

namespace EnhancedScrollerDemos.SelectionDemo
{
    using EnhancedUI.EnhancedScroller;

    public delegate void SelectedChangedDelegate(bool val);
    public delegate void SelectedDelegate(EnhancedScrollerCellView cellView);
}
