/*
 * Plays a reward pop-up by copying the targetText template: the copy rises, flies to finalPoint or
 * to a FinalPosition found in the scene, then fades out and is destroyed. Every tween uses
 * SetUpdate(true), so it runs in unscaled time, and each call works on its own copy.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;

public class GetRewardAnim : MonoBehaviour
{
    public Text moneyText;
    //要得到的钻石携程预置体
    public Transform targetText;
    //飘动后的终点
    public Transform finalPoint;

    //动画时间
    public float animTime = 2;
    //向上移动的距离
    public float moveUpDistance = 40;
    //向上移动的时间占比
    public float moveUpTimePecent = 0.5f;
    //消失的时间占比
    private float disappearTimepesent = 0.1f;

    public Ease loopType = Ease.OutExpo;
    void Start()
    {

    }
    //获得对应数量的金币或钻石
    [ContextMenu("PlayAnim")]
    public void PlayAnim()
    {

        if (targetText)
        {
            // The copy is activated, so the template itself may stay inactive.
            var _targetObj = Instantiate(targetText, targetText.position, targetText.rotation);
            _targetObj.gameObject.SetActive(true);
            _targetObj.parent = targetText.parent;
            // Scale is forced to one, whatever the template's scale.
            _targetObj.localScale = Vector3.one;
            _targetObj.DOMoveY(_targetObj.position.y + moveUpDistance, animTime * moveUpTimePecent).SetUpdate(true).OnComplete(
                () =>
                {
                    //移动到consumenumberFinalPosition
                    float timemove = animTime * (1 - moveUpTimePecent - disappearTimepesent);
                    // Phases split animTime: with 2, 0.5 and 0.1 the rise takes 1 s, the flight
                    // 0.8 s and the fade 0.2 s.
                    Transform finalPoint2 = null;
                    // An assigned finalPoint wins over a FinalPosition found in the scene.
                    if (finalPoint != null)
                    {
                        finalPoint2 = finalPoint;
                    }
                    else if (FindObjectOfType<FinalPosition>() != null)
                    {
                        finalPoint2 = FindObjectOfType<FinalPosition>().transform;
                    }

                    if (finalPoint2 != null)
                    {
                        // Reparents under the target before moving, keeping the world position, so
                        // the copy ends as the target's child.
                        _targetObj.SetParent(finalPoint2);
                        _targetObj.DOMove(finalPoint2.position, timemove).SetUpdate(true).SetEase(loopType).OnComplete(() =>
                        {
                            // An existing CanvasGroup on the copy is reused for the fade;
                            // otherwise one is added.
                            if (_targetObj.GetComponent<CanvasGroup>())
                            {
                                _targetObj.GetComponent<CanvasGroup>().DOFade(0, animTime * disappearTimepesent).SetUpdate(true).OnComplete(() =>
                                {
                                    // Only the copy is destroyed, so the template stays for the
                                    // next call.
                                    Destroy(_targetObj.gameObject);
                                });
                            }
                            else
                            {
                                _targetObj.gameObject.AddComponent<CanvasGroup>().DOFade(0, animTime * disappearTimepesent).SetUpdate(true).OnComplete(() =>
                                {
                                    Destroy(_targetObj.gameObject);
                                });
                            }
                        });
                    }
                    else
                    {
                        // With no target, the copy fades where it stopped after rising.
                        if (_targetObj.GetComponent<CanvasGroup>())
                        {
                            _targetObj.GetComponent<CanvasGroup>().DOFade(0, animTime * disappearTimepesent).SetUpdate(true).OnComplete(() =>
                            {
                                Destroy(_targetObj.gameObject);
                            });
                        }
                        else
                        {
                            // A CanvasGroup is added so the whole copy can fade.
                            _targetObj.gameObject.AddComponent<CanvasGroup>().DOFade(0, animTime * disappearTimepesent).SetUpdate(true).OnComplete(() =>
                            {
                                Destroy(_targetObj.gameObject);
                            });
                        }

                    }



                }
                );
        }
    }
}
