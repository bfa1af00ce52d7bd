/*
 * Plays a reward reveal as a chain of DOTween callbacks. The fill bar fills over fillTime, the get
 * image pops in with OutBack, then the icon drops from 100× to normal size. Only after that do the
 * sound, particles, flare and callback fire. With the defaults the whole chain takes 0.9 s (0.5 +
 * 0.2 + 0.2). Every step uses SetUpdate(true), so it runs while Time.timeScale is 0.
 */
using System;
using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PropRewardAnim : SequenceAnimItem
{
  
    public Image icon;
    public Image flare;
    public Image get;


    public Image fillImage;

    public float fillTime = 0.5f;
    public float scaleTime=0.2f;

    public string sound = "GetCup";
    // Use this for initialization
    void Start()
    {
        Init();
    }

    public override void Init()
    {
        base.Init();
        icon.gameObject.SetActive(false);
        flare.gameObject.SetActive(false);
        get.gameObject.transform.localScale = Vector3.zero;
        fillImage.fillAmount = 0;
    }

    public void Test()
    {
        StartAnim();
    }

    public override void StartAnim(Action _callBack = null)
    {
        // Resets to the hidden, empty state so that a replay starts from scratch.
        Init();

        fillImage.DOFillAmount(1, fillTime).SetUpdate(true).OnComplete(() =>
        {
            get.gameObject.transform.DOScale(Vector3.one, scaleTime).SetUpdate(true).SetEase(Ease.OutBack).OnComplete(() =>
            {
                icon.gameObject.SetActive(true);
                icon.transform.localScale = Vector3.one * 100;

                icon.transform.DOScale(Vector3.one, 0.2f).SetUpdate(true).OnComplete(() =>
                {
                    MasterAudio.PlaySound(sound);
                    icon.gameObject.SetActive(true);
                    UIParticlesManage.single.PlayParticle(icon.transform.position, UIParticlesManage.single.congratulationParticle, transform);
                    flare.gameObject.SetActive(true);
                    if (_callBack != null)
                        _callBack();
                });
            });
        });

    }

    /// <summary>
    /// Jumps straight to the finished look, without sound, particles or callback.
    /// </summary>
    public void SetGet()
    {
        icon.gameObject.SetActive(true);
        flare.gameObject.SetActive(true);
        get.gameObject.transform.localScale =Vector3.one;
        fillImage.fillAmount = 1;
    }
}
