// Stand-in for the game's modified EnhancedScroller (EnhancedUI.EnhancedScroller): a list view that
// makes cell views only for the cells in view and recycles them (the delegate types are in
// src/EnhancedUI/EnhancedScroller/EnhancedScrollerDelegates.cs). Cells sit one after another along
// the scroll axis (vertical unless scrollDirection is Horizontal) as children of `container`; the view is `viewportSize` long (0: the RectTransform's sizeDelta; neither: the
// whole content). The scroller's own position is the centre of the view. With `loop` set the cells
// repeat without end (cellIndex counts on, dataIndex wraps): the scene picker sets it together with
// dataNumberMuti, the number of times its data is repeated.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScroller : MonoBehaviour
    {
        public enum TweenType { immediate, linear }
        public enum ScrollDirectionEnum { Vertical, Horizontal }

        public ScrollDirectionEnum scrollDirection;
        public float viewportSize;
        public bool loop;
        public int dataNumberMuti = 1;
        public Transform container;
        public SmallList<EnhancedScrollerCellView> activeCellViews = new SmallList<EnhancedScrollerCellView>();

        public IEnhancedScrollerDelegate Delegate { get; set; }

        readonly List<EnhancedScrollerCellView> recycled = new List<EnhancedScrollerCellView>();
        readonly List<float> sizes = new List<float>();
        readonly List<float> offsets = new List<float>();
        float contentSize;
        float scrollPosition;
        Tween jumpTween;

        public int NumberOfCells { get { return sizes.Count; } }

        /// <summary>Distance from the content's start to the view's start.</summary>
        float ScrollPosition
        {
            set { scrollPosition = loop ? value : Mathf.Clamp(value, 0, Mathf.Max(0, contentSize - View)); Layout(); }
        }

        /// <summary>Cells from the view's start to its centre cell (JumpToDataIndex puts a cell at the start).</summary>
        public int centerNumber
        {
            get
            {
                int i = 0;
                while (i < sizes.Count - 1 && offsets[i] + sizes[i] <= View / 2) i++;
                return i;
            }
        }

        float View
        {
            get
            {
                float v = viewportSize;
                RectTransform rt = GetComponent<RectTransform>();
                if (v <= 0 && rt != null) v = scrollDirection == ScrollDirectionEnum.Horizontal ? rt.sizeDelta.x : rt.sizeDelta.y;
                return v > 0 ? v : contentSize;
            }
        }

        /// <summary>Asks the delegate for the count and sizes, recycles every view and shows the start.</summary>
        public void ReloadData()
        {
            sizes.Clear();
            offsets.Clear();
            contentSize = 0;
            int n = Delegate.GetNumberOfCells(this);
            for (int i = 0; i < n; i++)
            {
                offsets.Add(contentSize);
                sizes.Add(Delegate.GetCellViewSize(this, i));
                contentSize += sizes[i];
            }
            for (int i = 0; i < activeCellViews.Count; i++) Recycle(activeCellViews[i]);
            activeCellViews.Clear();
            ScrollPosition = 0;
        }

        /// <summary>A pooled view made from a prefab with the same cellIdentifier, or a new clone.</summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            for (int i = 0; i < recycled.Count; i++)
            {
                if (recycled[i] != null && recycled[i].cellIdentifier == cellPrefab.cellIdentifier)
                {
                    EnhancedScrollerCellView view = recycled[i];
                    recycled.RemoveAt(i);
                    return view;
                }
            }
            return Instantiate(cellPrefab);
        }

        public void RefreshActiveCellViews()
        {
            for (int i = 0; i < activeCellViews.Count; i++) activeCellViews[i].RefreshCellView();
        }

        /// <summary>Puts the cell's point cellOffset (0..1) at the view's point scrollerOffset (0..1) (there is
        /// no spacing to keep in view); looping, the nearest copy. At once, or linearly over
        /// _tweenTime s (unscaled); then _jumpComplete.</summary>
        public void JumpToDataIndex(int dataIndex, float scrollerOffset = 0, float cellOffset = 0, bool useSpacing = true,
            TweenType _easeType = TweenType.immediate, float _tweenTime = 0, Action _jumpComplete = null)
        {
            if (jumpTween != null) jumpTween.Kill();
            int n = sizes.Count;
            if (n == 0)
            {
                if (_jumpComplete != null) _jumpComplete();
                return;
            }
            int d = loop ? Mod(dataIndex) : Math.Clamp(dataIndex, 0, n - 1);
            float target = offsets[d] + cellOffset * sizes[d] - scrollerOffset * View;
            if (loop) target += contentSize * (float)Math.Round((scrollPosition - target) / contentSize);
            if (_easeType == TweenType.immediate || _tweenTime <= 0)
            {
                ScrollPosition = target;
                if (_jumpComplete != null) _jumpComplete();
                return;
            }
            jumpTween = DOTween.To(() => scrollPosition, x => ScrollPosition = x, target, _tweenTime)
                .SetEase(Ease.Linear).SetUpdate(true).SetTarget(this)
                .OnComplete(() => { if (_jumpComplete != null) _jumpComplete(); });
        }

        int Mod(int k) { int n = sizes.Count; return ((k % n) + n) % n; }

        float Offset(int k)
        {
            return (float)Math.Floor((double)k / sizes.Count) * contentSize + offsets[Mod(k)];
        }

        void Recycle(EnhancedScrollerCellView view)
        {
            if (view == null) return;
            view.gameObject.SetActive(false);
            recycled.Add(view);
        }

        void Place(Transform t, float along)
        {
            t.localPosition = scrollDirection == ScrollDirectionEnum.Horizontal ? new Vector3(along, 0, 0) : new Vector3(0, -along, 0);
        }

        /// <summary>Keeps the views still in view, recycles the rest, asks for the new ones, places all.</summary>
        void Layout()
        {
            if (container == null)
            {
                container = new GameObject("Container").transform;
                container.SetParent(transform, false);
            }
            Place(container, -(scrollPosition + View / 2));
            var wanted = new List<int>();
            int n = sizes.Count;
            float end = scrollPosition + View;
            if (n > 0 && contentSize > 0)
            {
                int first = loop ? (int)Math.Floor(scrollPosition / contentSize) * n : 0;
                for (int k = first; (loop || k < n) && k < first + 100 * n && Offset(k) < end; k++)
                {
                    if (Offset(k) + sizes[Mod(k)] > scrollPosition) wanted.Add(k);
                }
            }
            var kept = new Dictionary<int, EnhancedScrollerCellView>();
            for (int i = 0; i < activeCellViews.Count; i++)
            {
                EnhancedScrollerCellView view = activeCellViews[i];
                if (view != null && wanted.Contains(view.cellIndex) && !kept.ContainsKey(view.cellIndex)) kept[view.cellIndex] = view;
                else Recycle(view);
            }
            activeCellViews.Clear();
            foreach (int k in wanted)
            {
                EnhancedScrollerCellView view;
                if (!kept.TryGetValue(k, out view))
                {
                    view = Delegate.GetCellView(this, Mod(k), k);
                    view.dataIndex = Mod(k);
                    view.cellIndex = k;
                    view.transform.SetParent(container, false);
                    view.gameObject.SetActive(true);
                }
                view.parentEnhancedScroller = this;
                Place(view.transform, Offset(k) + sizes[Mod(k)] / 2);
                activeCellViews.Add(view);
            }
        }
    }

    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;
        [NonSerialized] public int dataIndex;
        [NonSerialized] public int cellIndex;
        public EnhancedScroller parentEnhancedScroller;

        /// <summary>Redraws the view from its data; the game's cell views override it.</summary>
        public virtual void RefreshCellView()
        {
        }
    }

    /// <summary>A growable list of items.</summary>
    public class SmallList<T>
    {
        readonly List<T> items = new List<T>();

        public int Count { get { return items.Count; } }
        public T this[int i] { get { return items[i]; } }
        public void Add(T item) { items.Add(item); }
        public void Clear() { items.Clear(); }
    }
}
