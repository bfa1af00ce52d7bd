using UnityEngine;

/// <summary>
/// The road's root: its blocks and the manager that puts things on it.
/// </summary>
public class RoadPools : MonoBehaviour
{
    public RoadManage roadManage;
}
