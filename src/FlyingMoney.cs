using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Lifts a copy of targetText, moves it to the FinalPosition marker, then fades and destroys it.
/// With animTime 2 and 0.4 up: 0.8s up, 1.0s move, 0.2s fade.
/// </summary>
public class FlyingMoney : MonoBehaviour
{
    public Transform targetText;
    //动画时间
    public float animTime = 2;
    //向上移动的距离
    public float moveUpDistance = 20;
    //向上移动的时间占比
    public float moveUpTimePecent = 0.4f;
    //消失的时间占比
    private float disappearTimepesent = 0.1f;
    //API运动类型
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
            // The template is left alone; the copy is activated, so the template may be inactive.
            // Each call keeps its own copy, handed on to Anim2 and Anim3, so overlapping calls do
            // not share one.
            var _targetObj = Instantiate(targetText, targetText.position, targetText.rotation);
            _targetObj.gameObject.SetActive(true);
            _targetObj.parent = targetText.parent;
            _targetObj.localScale = Vector3.one;
            // SetUpdate(true) runs the tween on unscaled time, so it still plays when the time
            // scale is 0.
            _targetObj.DOMoveY(_targetObj.position.y + moveUpDistance, animTime * moveUpTimePecent).SetUpdate(true).OnComplete(
                () => Anim2(_targetObj)
                );
        }
    }

    public void Anim2(Transform _targetObj)
    {
        Transform finalPoint2;
        //移动到consumenumberFinalPosition
        float timemove = animTime * (1 - moveUpTimePecent - disappearTimepesent);
        if (FindObjectOfType<FinalPosition>() != null)
        {
            finalPoint2 = FindObjectOfType<FinalPosition>().transform;
            // Reparented before moving so the copy ends up under the marker.
            _targetObj.SetParent(finalPoint2);
            _targetObj.DOMove(finalPoint2.position, timemove).SetUpdate(true).SetEase(loopType).OnComplete(() => Anim3(_targetObj));
        }
        else
        {
            // With no marker the move is skipped and the copy fades where it is.
            Anim3(_targetObj);
        }

    }

    public void Anim3(Transform _targetObj)
    {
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
