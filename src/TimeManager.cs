using UnityEngine;

/// <summary>
/// The game's time scale: 0 freezes play behind a panel, 1 resumes it.
/// </summary>
public static class TimeManager
{
    public static float scale
    {
        get
        {
            return Time.timeScale;
        }
        set
        {
            Time.timeScale = value;
        }
    }
}
