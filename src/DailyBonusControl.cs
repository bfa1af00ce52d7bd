using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The daily bonus canvas. PlayerPrefs "NowDay" is the day of the year last seen and
/// "HasGotReward" 1 once that day's reward is taken; a new day makes the reward claimable again.
/// The rewards run through the seven day slots in turn.
/// </summary>
public class DailyBonusControl : MonoBehaviour
{
    public List<DailyBonusItem> dayList = new List<DailyBonusItem>();
    public DayBonusData dayBonusData;
    //可以领取时显示的按钮
    public GameObject getButton;
    public bool canGet;
    //今天对应的格子
    public int nowDayIndex;

    //每帧读取,DailyBonusExample.OneDayLater改了之后马上生效
    void Update()
    {
        FreshState();
    }

    public void FreshState()
    {
        int _today = DateTime.Now.DayOfYear;
        if (PlayerPrefs.GetInt("NowDay", -1) != _today)
        {
            PlayerPrefs.SetInt("NowDay", _today);
            PlayerPrefs.SetInt("HasGotReward", 0);
        }
        canGet = PlayerPrefs.GetInt("HasGotReward", 0) == 0;
        int _gotDays = PlayerPrefs.GetInt("GotRewardDays", 0);
        // Slots taken in this round of seven, today's included once it is taken.
        int _gotInRound = canGet ? _gotDays % dayList.Count : (_gotDays - 1) % dayList.Count + 1;
        nowDayIndex = canGet ? _gotInRound : _gotInRound - 1;
        for (int i = 0; i < dayList.Count; i++)
        {
            dayList[i].SetState(i < _gotInRound, i == nowDayIndex);
        }
        getButton.SetActive(canGet);
    }

    /// <summary>
    /// Takes today's reward into the diamonds, once a day.
    /// </summary>
    public void GetReward()
    {
        FreshState();
        if (!canGet)
        {
            return;
        }
        Main.Sington().GetUserData().nowDiamond += dayBonusData.datDatas[nowDayIndex].money;
        PlayerPrefs.SetInt("HasGotReward", 1);
        PlayerPrefs.SetInt("GotRewardDays", PlayerPrefs.GetInt("GotRewardDays", 0) + 1);
        FreshState();
    }
}
