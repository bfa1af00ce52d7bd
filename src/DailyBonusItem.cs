using UnityEngine;

/// <summary>
/// One day slot of the daily bonus (CoinItem is one kind). DailyBonusControl marks the days already
/// taken and today's day.
/// </summary>
public class DailyBonusItem : MonoBehaviour
{
    public GameObject gotMark;
    public GameObject todayMark;

    public void SetState(bool _got, bool _today)
    {
        gotMark.SetActive(_got);
        todayMark.SetActive(_today);
    }
}
