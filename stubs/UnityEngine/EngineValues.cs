// Stand-in for the Unity engine (UnityEngine): one call for the host's Reset to put the static engine
// state of Time, Input, PlayerPrefs, Random and Screen back to a fresh start.
namespace UnityEngine
{
    internal static class EngineValues
    {
        internal static void Reset()
        {
            Time.Reset();
            Input.Clear();
            PlayerPrefs.Clear();
            Random.InitState(0);
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }
    }
}
