using UnityEngine;

/// <summary>
/// One environment of the level scene and the road pools it runs on.
/// </summary>
public class SceneInfo : MonoBehaviour
{
    public RoadPools RoadPools;
}
