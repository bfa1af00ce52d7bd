using UnityEngine;
using DG.Tweening;

/// <summary>
/// The multiplier mark ("x2") pops each time a multiplied score comes in.
/// </summary>
public class ScoreMultiAnim : MonoBehaviour
{
    public float popScale = 1.5f;
    public float popTime = 0.3f;

    public void PlayAnim()
    {
        transform.DOKill();
        transform.localScale = Vector3.one * popScale;
        transform.DOScale(Vector3.one, popTime);
    }
}
