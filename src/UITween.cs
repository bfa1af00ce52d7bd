using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// A panel shown and hidden by name: ShowTween scales it in, HideTween scales it out, SetTweenHide
/// hides it at once. Tweens ignore the time scale, as they play behind frozen game panels. Each
/// one registers in Awake, so its object must be active when the scene loads; startHidden then
/// hides it.
/// </summary>
public class UITween : MonoBehaviour
{
    private static List<UITween> all = new List<UITween>();

    public string tweenName;
    public float tweenTime = 0.3f;
    public bool startHidden = false;

    void Awake()
    {
        all.Add(this);
        if (startHidden)
        {
            SetHide();
        }
    }

    void OnDestroy()
    {
        all.Remove(this);
    }

    public static void ShowTween(string _name)
    {
        foreach (UITween _tween in Named(_name))
        {
            _tween.Show();
        }
    }

    public static void HideTween(string _name)
    {
        foreach (UITween _tween in Named(_name))
        {
            _tween.Hide();
        }
    }

    public static void SetTweenHide(string _name)
    {
        foreach (UITween _tween in Named(_name))
        {
            _tween.SetHide();
        }
    }

    private static List<UITween> Named(string _name)
    {
        all.RemoveAll(t => t == null);
        return all.FindAll(t => t.tweenName == _name);
    }

    void Show()
    {
        transform.DOKill();
        gameObject.SetActive(true);
        transform.localScale = Vector3.zero;
        transform.DOScale(Vector3.one, tweenTime).SetUpdate(true).SetEase(Ease.OutBack);
    }

    void Hide()
    {
        transform.DOKill();
        transform.DOScale(Vector3.zero, tweenTime).SetUpdate(true).OnComplete(() =>
        {
            gameObject.SetActive(false);
        });
    }

    void SetHide()
    {
        transform.DOKill();
        transform.localScale = Vector3.zero;
        gameObject.SetActive(false);
    }
}
