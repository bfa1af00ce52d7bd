/*
 * Cycles tipsImage through tipsSprite every changetime seconds, fading each sprite in from
 * transparent over half a second.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ChangeTips : MonoBehaviour {

    public string[] strs;
    [HideInInspector]
    public int nowIndex = 0;

    public Image tipsImage;
    public Sprite[] tipsSprite;
    public float changetime = 2f;

    void Start () {
        nowIndex = Random.Range(0, tipsSprite.Length);
        // Change steps forward before showing, so the first sprite is the one after the random
        // index, wrapping to 0.
        Change();
    }

    void Change()
    {
        nowIndex++;
        if (nowIndex>=tipsSprite.Length)
        {
            nowIndex = 0;
        }
        tipsImage.sprite = tipsSprite[nowIndex];
        Invoke("Change", changetime);
        tipsImage.color = new Color(tipsImage.color.r, tipsImage.color.g, tipsImage.color.b, 0);
        tipsImage.DOFade(1, 0.5f);
    }
}
