using UnityEngine;

/// <summary>
/// A named camera setting: where the camera sits from its target.
/// </summary>
[System.Serializable]
public class FollowData
{
    public string name;
    public Vector3 offset;
}
