/*
 * Holds per-day icons and reward values and, on FreshData, writes them into the CoinItem entries
 * of the linked DailyBonusControl's day list.
 */
using System;
using UnityEngine;

public class DayBonusData : MonoBehaviour
{
    public DailyBonusControl dailyBonusControl;
    [Serializable]
    public class dayData
    {
        public Sprite moneyicon;
        public int money;
        public int aDMoney;
        public string dayname = "DAY1";
    }
    public dayData[] datDatas;

    void Start()
    {
        if (dailyBonusControl == null)
        {
            dailyBonusControl = FindObjectOfType<DailyBonusControl>();
        }
    }
    [ContextMenu("FreshData")]
    public void FreshData()
    {
        // Entry i of dayList is filled from datDatas[i], so datDatas needs at least as many
        // entries; each dayList entry must be a CoinItem for the cast.
        for (int i = 0; i < dailyBonusControl.dayList.Count; i++)
        {
            var coinItem = (CoinItem)dailyBonusControl.dayList[i];
            coinItem.icon.sprite = datDatas[i].moneyicon;
            coinItem.icon.SetNativeSize();
            coinItem.icon2.sprite = datDatas[i].moneyicon;
            coinItem.icon2.SetNativeSize();
            coinItem.nomalReward.text = "+" + datDatas[i].money;
            coinItem.ADReward.text = "+" + datDatas[i].aDMoney;
            coinItem.dayText.text = datDatas[i].dayname;
        }
    }
}
