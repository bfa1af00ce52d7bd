/*
 * Keeps the shown diamond count in step with the user data, reading nowDiamond at once and then
 * every half second through FreashCoins.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.UI;



public class moneyShow : NumberShowWithAnim
{


    public enum moneyType
    {
        money

    }

    public moneyType _moneyType;
    public override void OnEnable()
    {
        base.OnEnable();
    }

    public override void OnDisable()
    {
        base.OnDisable();
    }
    public override IEnumerator DoUpdate()
    {
        this.FreashCoins(Main.Sington().GetUserData().nowDiamond);

        while (true)
        {
            // With TimeManager.scale at 0 it waits on real time, since WaitForSeconds counts
            // scaled time.
            if(TimeManager.scale==0)
            {
                yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(0.5f));
            }
            else
            {
                yield return new WaitForSeconds(0.5f);
            }
            
            this.FreashCoins(Main.Sington().GetUserData().nowDiamond);
        }


    }
}
