using UnityEngine;

/// <summary>
/// What drives a character: autoRun makes it run forward; the jump key (none by default) makes it
/// jump while it runs.
/// </summary>
public class CharactorInput : MonoBehaviour
{
    public bool autoRun = false;
    public KeyCode jumpKey = KeyCode.None;

    void Update()
    {
        if (autoRun && jumpKey != KeyCode.None && Input.GetKeyDown(jumpKey))
        {
            GetComponent<CharactorControl>().Jump();
        }
    }
}
