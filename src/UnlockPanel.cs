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
    /// Empty: the unlock type has no effect on which child object is shown.
    /// </summary>
    public void ShowLockPanel(UnlockType _type)
    {
    }
}
