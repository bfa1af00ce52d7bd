using UnityEngine.UI;

/// <summary>
/// A day slot that gives coins: the rewards DayBonusData writes, plain and after an ad.
/// </summary>
public class CoinItem : DailyBonusItem
{
    public Image icon;
    public Image icon2;
    public Text nomalReward;
    public Text ADReward;
    public Text dayText;
}
