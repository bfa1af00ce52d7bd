using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The daily bonus canvas. PlayerPrefs "NowDay" is the day of the year last seen, "HasGotReward"
/// 1 once that day's reward is taken and "BonusDay" the slot of that day; a new day makes the
/// next slot's reward claimable (after the last slot, the first again).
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
            PlayerPrefs.SetInt("BonusDay", (PlayerPrefs.GetInt("BonusDay", -1) + 1) % dayList.Count);
        }
        getButton.SetActive(PlayerPrefs.GetInt("HasGotReward", 0) == 0);
    }

    /// <summary>
    /// Adds the money of today's slot to the user's diamonds and marks it taken: not claimable
    /// again until a new day.
    /// </summary>
    public void GetReward()
    {
        if (PlayerPrefs.GetInt("HasGotReward", 0) == 1)
        {
            return;
        }
        PlayerPrefs.SetInt("HasGotReward", 1);
        Main.Sington().GetUserData().nowDiamond += FindObjectOfType<DayBonusData>().datDatas[PlayerPrefs.GetInt("BonusDay", 0)].money;
    }
}
