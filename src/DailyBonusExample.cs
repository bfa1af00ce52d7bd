using System;
using UnityEngine;

public class DailyBonusExample : MonoBehaviour {
    public int d = 0;
    public void OnOpen()
    {
        Instantiate(Resources.Load("DailyBonusCanvas"));
    }
    public void OneDayLater()
    {
        DateTime now = DateTime.Now;
        // Each call stores one day further back: yesterday, then the day before, and so on.
        DateTime nowAddDays = now.AddDays(-(++d));
        // Clears the claimed flag so the reward can be taken again.
        PlayerPrefs.SetInt("HasGotReward", 0);
        PlayerPrefs.SetInt("NowDay", nowAddDays.DayOfYear);
        Debug.Log("OneDayLater");
    }
}
