using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the camera at the offset of the current setting from its target, easing there on real
/// time, and looking at the target. The first setting is the starting one.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public List<FollowData> followDatas = new List<FollowData>();
    public float smooth = 5;
    [HideInInspector]
    public FollowData nowFollowData;

    void Awake()
    {
        nowFollowData = followDatas[0];
    }

    void LateUpdate()
    {
        if (target == null)
        {
            return;
        }
        transform.position = Vector3.Lerp(transform.position, target.position + nowFollowData.offset, Mathf.Clamp01(smooth * Time.unscaledDeltaTime));
        transform.LookAt(target);
    }

    /// <summary>
    /// An unknown name keeps the current setting.
    /// </summary>
    public void ChangeCameraByName(string _name)
    {
        FollowData _data = followDatas.Find(d => d.name == _name);
        if (_data != null)
        {
            nowFollowData = _data;
        }
    }
}
