using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Tutorial tips: after a real-time delay a pointer named after the tip is put on the target; a
/// click on the target's button takes the pointer away and runs the callback once. The scene's
/// one sets single in Awake (with its pointer prefab); without one, one is made on demand.
/// </summary>
public class TipManage : MonoBehaviour
{
    private static TipManage _single;

    public static TipManage single
    {
        get
        {
            if (_single == null)
            {
                _single = new GameObject("TipManage").AddComponent<TipManage>();
            }
            return _single;
        }
    }

    public GameObject tipPrefab;

    [HideInInspector]
    public GameObject nowTip;

    void Awake()
    {
        _single = this;
    }

    public void ShowTip(string _name, GameObject _target, Action _callBack, float _delay)
    {
        DOVirtual.DelayedCall(_delay, () =>
        {
            if (_target == null)
            {
                return;
            }
            HideTip();
            GameObject _tip = tipPrefab != null ? Instantiate(tipPrefab) : new GameObject();
            _tip.name = _name;
            _tip.transform.SetParent(_target.transform);
            _tip.transform.localPosition = Vector3.zero;
            _tip.SetActive(true);
            nowTip = _tip;
            Debug.Log("Tip " + _name + " on " + _target.name);

            Button _button = _target.GetComponentInChildren<Button>();
            if (_button == null)
            {
                return;
            }
            bool _clicked = false;
            _button.onClick.AddListener(() =>
            {
                if (_clicked)
                {
                    return;
                }
                _clicked = true;
                if (nowTip == _tip)
                {
                    HideTip();
                }
                if (_callBack != null)
                {
                    _callBack();
                }
            });
        });
    }

    private void HideTip()
    {
        if (nowTip != null)
        {
            Destroy(nowTip);
        }
        nowTip = null;
    }
}
