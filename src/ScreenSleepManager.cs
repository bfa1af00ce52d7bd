/*
 * Keeps the screen awake while the app is in the foreground, and hands sleep control back to the
 * system setting when the app is paused, loses focus or quits. Each serialized flag gates one
 * direction, so clearing a flag leaves Screen.sleepTimeout untouched for that transition. One
 * instance persists across scene loads.
 */
using UnityEngine;
public class ScreenSleepManager : MonoBehaviour {
    [SerializeField] bool disableScreenSleepWhenFocuson=true;
    [SerializeField] bool enableScreenSlepWhenQuit = true;

    static ScreenSleepManager _instance = null;
    private void Reset()
    {
        // Unity calls Reset when the component is added or reset in the editor, so the host object
        // takes the class name.
        gameObject.name = typeof(ScreenSleepManager).ToString();
    }
    private void Start()
    {
        if (_instance!=null)
        {
            // A later copy, such as one in a scene loaded again, destroys its whole GameObject,
            // not just this component.
            Destroy(gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            SetScreenNeverSleep();
        }
        else
        {
            SetScreenSleepWithSystemSetting();
        }
        Debug.Log("OnApplicationPause : " + pauseStatus+ " Sleep Time Out "+Screen.sleepTimeout);
    }
    private void OnApplicationFocus(bool focusStatus)
    {
        if (focusStatus)
        {
            SetScreenNeverSleep();
        }
        else
        {
            SetScreenSleepWithSystemSetting();
        }
        Debug.Log("OnApplicationFocus : "+ focusStatus + " Sleep Time Out " + Screen.sleepTimeout);

    }

    private void OnApplicationQuit()
    {
        SetScreenSleepWithSystemSetting();
        Debug.Log("OnApplicationQuit :  Sleep Time Out " + Screen.sleepTimeout);
    }
    public void SetScreenNeverSleep()
    {
        if (disableScreenSleepWhenFocuson)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }
    }
    public void SetScreenSleepWithSystemSetting()
    {
        if (enableScreenSlepWhenQuit)
        {
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }
    }

}
