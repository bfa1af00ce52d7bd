/*
 * Bobs the object up and down while spinning it about Y with endless DOTween loops; Awake records
 * the rest position that StopAnim puts back after killing the tweens.
 */
using DG.Tweening;
using UnityEngine;

public class AutoRotateUpDown : MonoBehaviour {

    public Vector3 oldPosition;
    private bool autoPlay=false;

    private void Awake()
    {
        oldPosition = transform.localPosition;
    }

    // Use this for initialization
    void Start () {
        if (autoPlay)
        {
            PlayAnim();
        }
	}

    [ContextMenu("PlayAnim")]
    public void PlayAnim()
    {
        StopAnim();

        // Yoyo moves it 0.0258 up and back each second, while Incremental adds 20° of Y rotation
        // every second without end.
        transform.DOLocalMove(new Vector3(0,0.0258f,0),  1.0f).SetRelative().SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
        transform.DOLocalRotate(new Vector3(0, 20, 0),  1.0f).SetRelative().SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);
    }

    [ContextMenu("StopAnim")]
    public void StopAnim()
    {
        transform.DOKill();
        transform.localPosition = oldPosition;
    }
	
}
