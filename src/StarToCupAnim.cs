/*
 * Only hides cupImage when it starts; its other fields are inspector-set references and a star
 * timing value.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class StarToCupAnim : MonoBehaviour
{

    public StarDetect playerItem;

    public Image cupImage;

    public Transform playerCupPosition;

    private bool haveShow;

    public Vector3[] oldStarPosition;

    public float starTime=0.2f;
    void Start()
    {
        cupImage.gameObject.SetActive(false);
    }

}
