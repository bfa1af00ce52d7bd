using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Poses of a garage person through its animator: "Run" while running, "Rotate" and "WaveHands"
/// for poseTime each; SetFacedTarget turns it round (about the vertical axis) to a target.
/// </summary>
public class NPCPersonControl : MonoBehaviour
{
    public Animator animator;
    public float poseTime = 2f;

    Coroutine face;

    public void PlayRun()
    {
        animator.SetBool("Run", true);
    }

    public void StopRun()
    {
        animator.SetBool("Run", false);
    }

    public void PlayRotate()
    {
        StartCoroutine(Pose("Rotate"));
    }

    public void WaveHands()
    {
        StartCoroutine(Pose("WaveHands"));
    }

    IEnumerator Pose(string _name)
    {
        animator.SetBool(_name, true);
        yield return new WaitForSeconds(poseTime);
        animator.SetBool(_name, false);
    }

    /// <summary>
    /// Turns over _time seconds to face _target, then calls back; a new call replaces a turn still
    /// running, whose callback is then dropped.
    /// </summary>
    public void SetFacedTarget(Transform _target, Action _callBack, float _time)
    {
        if (face != null)
        {
            StopCoroutine(face);
        }
        face = StartCoroutine(TurnTo(_target, _callBack, _time));
    }

    IEnumerator TurnTo(Transform _target, Action _callBack, float _time)
    {
        Vector3 _direction = _target.position - transform.position;
        float _from = transform.eulerAngles.y;
        float _to = Mathf.Atan2(_direction.x, _direction.z) * Mathf.Rad2Deg;
        for (float t = 0; t < _time; t += Time.deltaTime)
        {
            transform.rotation = Quaternion.Euler(0, Mathf.LerpAngle(_from, _to, t / _time), 0);
            yield return null;
        }
        transform.rotation = Quaternion.Euler(0, _to, 0);
        face = null;
        if (_callBack != null)
        {
            _callBack();
        }
    }
}
