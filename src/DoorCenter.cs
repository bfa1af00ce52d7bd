using UnityEngine;

/// <summary>
/// The level's closing door: the player entering it completes the mission.
/// </summary>
public class DoorCenter : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<PlayerControl>() != null)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "MissionComplete");
        }
    }
}
