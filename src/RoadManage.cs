using UnityEngine;

/// <summary>
/// Puts the closing door on the road ahead of the player and tells the painter to wind down.
/// </summary>
public class RoadManage : MonoBehaviour
{
    public DoorCenter door;
    public float doorDistance = 20;

    public void InsetRoadDoor()
    {
        Transform _player = GameRule.singe.player.transform;
        door.transform.position = _player.position + _player.forward * doorDistance;
        door.gameObject.SetActive(true);
        NotificationCenter.DefaultCenter.PostNotification(this, "PainterStartOverAnim");
    }
}
