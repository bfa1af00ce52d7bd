/*
 * Plays a result animation in which up to three stars pop in one after another. With three stars
 * and showCup set, a cup then shrinks into place and replaces them with a particle burst. Show
 * stores the star count and cup flag in fields and calls StartAnim, which reads them. StartAnim
 * called directly therefore reuses the last Show values, which is 0 stars before any Show.
 * StartAnim calls Init itself to reset scales and visibility before any tween starts.
 */
using System;
using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class MissonCompleteStarToCupAnim : SequenceAnimItem
{

    public Transform starsRoot;
    public Image star1;
    public Image star2;
    public Image star3;
    public Transform cupRoot;

    int starNumber;
    /// <summary>
    /// 音效：得到星星（1）
    /// </summary>
    public string star1Sound = "level_star1";
    /// <summary>
    /// 音效：得到星星（2）
    /// </summary>
    public string star2Sound = "level_star1";
    /// <summary>
    /// 音效：得到星星（3）
    /// </summary>
    public string star3Sound = "level_star1";
    /// <summary>
    /// 音效：得到奖杯
    /// </summary>
    public string getCupSound = "GetCup";
    /// <summary>
    /// Length of each star's pop, and also the gap between consecutive stars.
    /// </summary>
    private float showStarTime = 0.5f;
    /// <summary>
    /// Time the cup takes to shrink from 100× to normal scale.
    /// </summary>
    private float showCupAnim = 0.2f;
    private bool showCup=true;
    void Start()
    {
    }

    public void Test()
    {
        Show(3,true);
    }
    public override void Init()
    {
        starsRoot.gameObject.SetActive(true);
        cupRoot.gameObject.SetActive(false);

        star1.transform.localScale = Vector3.zero;
        star2.transform.localScale = Vector3.zero;
        star3.transform.localScale = Vector3.zero;
    }
    /// <summary>
    /// 播放获得星星
    /// </summary>
    /// <param name="_starNumber">播放需要的数量</param>
    /// <param name="_showCup">获得之后是有显示一个奖杯</param>
    /// <param name="_callBack">播放完之后的回调函数</param>
    public void Show(int _starNumber, bool _showCup=true, Action _callBack = null)
    {
        starNumber = _starNumber;
        showCup = _showCup;
        StartAnim(_callBack);
    }

    /// <summary>
    /// Each star waits showStarTime more than the one before. delayShowWinOverTime adds up to the
    /// callback delay: 3 stars gives 1.5 s, and the cup adds showCupAnim.
    /// </summary>
    public override void StartAnim(Action _callBack = null)
    {
        Init();
        float delayShowWinOverTime = 0;

        if (starNumber >= 1)
        {
            MasterAudio.PlaySound(star1Sound);
            // Star tweens use SetUpdate(true), so they run on unscaled time and still play when
            // Time.timeScale is 0.
            star1.transform.DOScale(Vector3.one, showStarTime).SetUpdate(true).SetEase(Ease.OutBack).SetDelay(0);
            delayShowWinOverTime += showStarTime;
        }

        if (starNumber >= 2)
        {
            DOVirtual.DelayedCall(delayShowWinOverTime, () =>
            {
                MasterAudio.PlaySound(star2Sound);
            });
            // Star delays are fixed multiples of showStarTime (0.5 s, then 1 s), matching the
            // accumulated delay used for each star's sound.
            star2.transform.DOScale(Vector3.one, showStarTime).SetUpdate(true).SetEase(Ease.OutBack).SetDelay(showStarTime);
            delayShowWinOverTime += showStarTime;
        }

        if (starNumber >= 3)
        {
            DOVirtual.DelayedCall(delayShowWinOverTime, () =>
            {
                MasterAudio.PlaySound(star3Sound);
            });
            star3.transform.DOScale(Vector3.one, showStarTime).SetUpdate(true).SetEase(Ease.OutBack).SetDelay(2 * showStarTime);
            delayShowWinOverTime += showStarTime;
            // The cup can only appear with three stars; with fewer stars it never shows, whatever
            // showCup says.
            if (showCup)
            {
                DOVirtual.DelayedCall(delayShowWinOverTime, () =>
                {
                    cupRoot.gameObject.SetActive(true);
                    // Starting at 100× makes the cup slam down to its size over showCupAnim.
                    cupRoot.transform.localScale = Vector3.one * 100;
                    cupRoot.transform.DOScale(Vector3.one, showCupAnim).SetUpdate(true).OnComplete(() =>
                    {
                        MasterAudio.PlaySound(getCupSound);
                        cupRoot.gameObject.SetActive(true);
                        // Once the cup lands, the star row is hidden and only the cup stays.
                        starsRoot.gameObject.SetActive(false);
                        UIParticlesManage.single.PlayParticle(cupRoot.transform.position, UIParticlesManage.single.congratulationParticle, transform);

                    });
                });
                // Counted so the callback waits until the cup's shrink has finished.
                delayShowWinOverTime+=showCupAnim;
            }

        }

        // With 0 stars the callback fires at once. With 3 it fires at 1.5 s, or 1.7 s with the cup.
        DOVirtual.DelayedCall(delayShowWinOverTime, () =>
        {
            if (_callBack != null)
                _callBack();
        });

    }
}
