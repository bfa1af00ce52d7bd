/*
 * Shows one decoration variant among this object's children. GetLists collects the direct
 * children, and SetDecorate activates only the child at the given index. An out-of-range index
 * such as -1 hides every child.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 装饰物
/// </summary>
public class DecorateItem : MonoBehaviour {

    public DecorateType decorateType;
    public int nowIndex = 0;
	void Start () {
	}
    public List<Transform> lists = new List<Transform>();
    [ContextMenu("Set")]
    public void Set()
    {
        SetDecorate(nowIndex);
    }
    public void SetDecorate(int _index)
    {
        for (int i = 0; i < lists.Count; i++)
        {
            if (i == _index)
            {
                lists[i].gameObject.SetActive(true);
            }
            else
            {
                lists[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor, so the list fills
    /// automatically.
    /// </summary>
    private void Reset()
    {
        GetLists();
    }
    [ContextMenu("GetLists")]
    public void GetLists()
    {
        lists.Clear();
        // Only direct children are collected, not deeper descendants.
        for (int i = 0; i < transform.childCount; i++)
        {
            lists.Add(transform.GetChild(i));
        }
    }
}
