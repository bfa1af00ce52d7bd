using UnityEngine;

/// <summary>
/// One day slot of the daily bonus; CoinItem is one kind.
/// </summary>
public class DailyBonusItem : MonoBehaviour
{
}
