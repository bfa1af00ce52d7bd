using System.Collections;
using UnityEngine;

/// <summary>
/// The garage robot: walks to a random AI point, stays waitTime there (waving where the point
/// asks), then goes on to another. Hide takes it out of the scene while the closet is open; Show
/// brings it back walking.
/// </summary>
public class RobotAI : MonoBehaviour
{
    public AIPoints aIPoints;
    public NPCPersonControl nPCPersonControl;
    public float speed = 1f;
    public float waitTime = 2f;

    [HideInInspector]
    public AIPoint nowPoint;

    void OnEnable()
    {
        StartCoroutine(Walk());
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    IEnumerator Walk()
    {
        while (true)
        {
            nowPoint = aIPoints.GetRandomPoints();
            Vector3 _target = nowPoint.transform.position;
            _target.y = transform.position.y;
            nPCPersonControl.PlayRun();
            if (transform.position != _target)
            {
                transform.LookAt(_target);
            }
            while (transform.position != _target)
            {
                transform.position = Vector3.MoveTowards(transform.position, _target, speed * Time.deltaTime);
                yield return null;
            }
            nPCPersonControl.StopRun();
            if (nowPoint.waveHand)
            {
                nPCPersonControl.WaveHands();
            }
            yield return new WaitForSeconds(waitTime);
        }
    }
}
