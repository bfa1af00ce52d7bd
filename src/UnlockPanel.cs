/*
 * Keeps one of four unlock-method objects visible according to an UnlockType; a type matching none
 * of the four hides them all.
 */
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.UI;
public class UnlockPanel : MonoBehaviour
{
    public GameObject Unlock_Diamond;
    public GameObject Unlock_Level;
    public GameObject Unlock_WatchAd;
    public GameObject Unlock_DailyBonus;
    void Start()
    {

    }


    /// <summary>
    /// Shows only the child object of the given unlock type.
    /// </summary>
    public void ShowLockPanel(UnlockType _type)
    {
        Unlock_Diamond.SetActive(_type == UnlockType.Diamond);
        Unlock_Level.SetActive(_type == UnlockType.Level);
        Unlock_WatchAd.SetActive(_type == UnlockType.WatchAd);
        Unlock_DailyBonus.SetActive(_type == UnlockType.DailyBonus);
    }
}
