/*
 * Copies each descendant's local position, local rotation and Curvy spline segment handle settings
 * from the `from` hierarchy to the `to` hierarchy, pairing transforms by their order in
 * GetComponentsInChildren. It runs from the component's context menu.
 */
using UnityEngine;
using System.Collections.Generic;
using FluffyUnderware.Curvy;

/// <summary>
/// 复制子物体的位置 方向
/// </summary>
public class CopyChildPosition : MonoBehaviour {
    public Transform from;
    public Transform to;

    [ContextMenu("CopyData")]
    public void CopyData()
    {
        List<Transform> fromList = new List<Transform>();
        List<Transform> toList = new List<Transform>();

        fromList.Clear();
        toList.Clear();

        fromList.AddRange( from.GetComponentsInChildren<Transform>());
        // GetComponentsInChildren returns the root itself first, so removing index 0 leaves only
        // descendants.
        fromList.RemoveAt(0);

        toList.AddRange(to.GetComponentsInChildren<Transform>());
        toList.RemoveAt(0);

        // The loop runs over fromList, so `to` needs at least as many descendants, and every
        // paired transform needs a CurvySplineSegment.
        for (int i = 0; i < fromList.Count; i++)
        {
            toList[i].transform.localPosition = fromList[i].transform.localPosition;
            toList[i].transform.localEulerAngles = fromList[i].transform.localEulerAngles;


            toList[i].GetComponent<CurvySplineSegment>().AutoHandles = fromList[i].GetComponent<CurvySplineSegment>().AutoHandles;
            toList[i].GetComponent<CurvySplineSegment>().HandleIn = fromList[i].GetComponent<CurvySplineSegment>().HandleIn;
            toList[i].GetComponent<CurvySplineSegment>().HandleOut = fromList[i].GetComponent<CurvySplineSegment>().HandleOut;
            toList[i].GetComponent<CurvySplineSegment>().AutoHandleDistance = fromList[i].GetComponent<CurvySplineSegment>().AutoHandleDistance;
        }
    }
}
