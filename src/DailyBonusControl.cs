using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The daily bonus canvas. PlayerPrefs "NowDay" is the day of the year last seen and
/// "HasGotReward" 1 once that day's reward is taken; a new day makes the reward claimable again.
/// </summary>
public class DailyBonusControl : MonoBehaviour
{
    public List<DailyBonusItem> dayList = new List<DailyBonusItem>();
    //可以领取时显示的按钮
    public GameObject getButton;

    //每帧读取,DailyBonusExample.OneDayLater改了之后马上生效
    void Update()
    {
        int _today = DateTime.Now.DayOfYear;
        if (PlayerPrefs.GetInt("NowDay", -1) != _today)
        {
            PlayerPrefs.SetInt("NowDay", _today);
            PlayerPrefs.SetInt("HasGotReward", 0);
        }
        getButton.SetActive(PlayerPrefs.GetInt("HasGotReward", 0) == 0);
    }

    /// <summary>
    /// Marks today's reward taken: not claimable again until a new day.
    /// </summary>
    public void GetReward()
    {
        PlayerPrefs.SetInt("HasGotReward", 1);
    }
}
