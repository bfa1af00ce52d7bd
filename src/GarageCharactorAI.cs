using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Moves the garage character: ForceSetInDecorate walks it to the dressing spot and calls back on
/// arrival; ForceSetFree stops the walk where it is, and a callback still pending is dropped.
/// </summary>
public class GarageCharactorAI : MonoBehaviour
{
    public NPCPersonControl nPCPersonControl;
    //装扮位置
    public Transform decoratePosition;
    public float speed = 2f;

    Coroutine walk;

    public void ForceSetInDecorate(Action _callBack)
    {
        StopWalk();
        walk = StartCoroutine(WalkToDecorate(_callBack));
    }

    public void ForceSetFree()
    {
        StopWalk();
        nPCPersonControl.StopRun();
    }

    void StopWalk()
    {
        if (walk != null)
        {
            StopCoroutine(walk);
            walk = null;
        }
    }

    /// <summary>
    /// Walks on the ground plane: the height of the character is kept.
    /// </summary>
    IEnumerator WalkToDecorate(Action _callBack)
    {
        Vector3 _target = decoratePosition.position;
        _target.y = transform.position.y;
        if (transform.position != _target)
        {
            nPCPersonControl.PlayRun();
            transform.LookAt(_target);
            while (transform.position != _target)
            {
                transform.position = Vector3.MoveTowards(transform.position, _target, speed * Time.deltaTime);
                yield return null;
            }
            nPCPersonControl.StopRun();
        }
        walk = null;
        if (_callBack != null)
        {
            _callBack();
        }
    }
}
