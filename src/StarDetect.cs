/*
 * Drives a progress bar with three star thresholds. SetStartPosition must run first. It stores the
 * thresholds and totalTime, places the star markers along the track in proportion, and resets the
 * fill, marker, stars and text. FreshStarShow then takes each new value and animates the bar on a
 * rise of more than 50, or snaps it otherwise. CheckStarsShow pops each star the first time its
 * threshold is met. nowTime is the shared value that the tween, UpdataView and the 50 test all
 * read.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class StarDetect : MonoBehaviour
{


    private float s1Time;
    private float s2Time;
    private float s3Time;
    [HideInInspector]
    public float totalTime;
    private float nowTime;

    public float totalDistance
    {
        get
        {
            return endPoint.anchoredPosition.x - startPoint.anchoredPosition.x;
        }
    }

    public RectTransform startPoint;
    public RectTransform endPoint;


    public Image[] StarsRoot;
    public Image[] Stars;

    public Image fillImage;

    public RectTransform nowPosition;

    public Image fistImage;
    public Image outLineImage;

    public Text scoreText;

    public Text targetScoreText;
    private Tween fistImageTween;

    public Transform multi;
    public Transform multi2;

    public ScoreMultiAnim scoreMultiAnim;
    public ScoreMultiAnim scoreMultiAnim2;
    public void Start()
    {
    }

    /// <summary>
    /// The flags start true and are only ever cleared, so each star's pop tween starts at most once
    /// for this component.
    /// </summary>
    private bool[] starShowFlag = { true, true, true };
    public void SetStartPosition(float _s1Time, float _s2Time, float _s3Time, float _totalTime)
    {
        s1Time = _s1Time;
        s2Time = _s2Time;
        s3Time = _s3Time;
        totalTime = _totalTime;
        if (targetScoreText != null)
        {
            targetScoreText.text = totalTime.ToString();
        }

        // Each marker sits at its threshold's share of the track: s1 100 of totalTime 300 on a 600
        // track puts star one at x 200.
        float s3Position = (_s3Time / totalTime) * totalDistance;
        float s2Position = (_s2Time / totalTime) * totalDistance;
        float s1Position = (_s1Time / totalTime) * totalDistance;
        // StarsRoot and Stars need at least three entries each.
        StarsRoot[0].rectTransform.anchoredPosition = new Vector3(s1Position, StarsRoot[0].rectTransform.anchoredPosition.y);
        StarsRoot[1].rectTransform.anchoredPosition = new Vector3(s2Position, StarsRoot[1].rectTransform.anchoredPosition.y);
        StarsRoot[2].rectTransform.anchoredPosition = new Vector3(s3Position, StarsRoot[2].rectTransform.anchoredPosition.y);



        Stars[0].transform.localScale = Vector3.zero;
        Stars[1].transform.localScale = Vector3.zero;
        Stars[2].transform.localScale = Vector3.zero;

        fillImage.fillAmount = 0;
        nowPosition.anchoredPosition = new Vector3(startPoint.anchoredPosition.x, nowPosition.anchoredPosition.y);
        scoreText.text = "0";

    }

    /// <summary>
    /// Any value other than 1, including 0, shows both multiplier objects.
    /// </summary>
    public void SetMulti(int _multi = 1)
    {

        if (_multi == 1)
        {
            multi.gameObject.SetActive(false);
            multi2.gameObject.SetActive(false);
        }
        else
        {
            multi.gameObject.SetActive(true);
            multi2.gameObject.SetActive(true);
        }
    }
    public bool FreshStarShow(float _nowTime, float duration = 1f)
    {
        // Only a rise of more than 50 animates; a smaller rise or any drop sets nowTime at once.
        if (_nowTime - nowTime > 50)
        {

            PlayChangeTimeAnim();
            // Runs the bar from the old score to the new one.
            DOTween.To(() => nowTime, x => nowTime = x, _nowTime, duration).OnUpdate(UpdataView);
            // The outline fades to its own colour, opaque, and back.
            outLineImage.DOColor(new Color(outLineImage.color.r, outLineImage.color.g, outLineImage.color.b, 1), 0.5f * duration).SetLoops(2, LoopType.Yoyo);
            // The text shows the final value at once while the bar is still catching up.
            scoreText.text = _nowTime.ToString();

           return CheckStarsShow(_nowTime);
        }
        else
        {
            nowTime = _nowTime;
            scoreText.text = _nowTime.ToString();
            UpdataView();
            return CheckStarsShow(_nowTime);
        }
    }
    public void SetShow(float _nowTime)
    {
        scoreText.text = _nowTime.ToString();
    }
    /// <summary>
    /// Thresholds are taken to rise s1 ≤ s2 ≤ s3. With 100, 200 and 300, a value of 250 pops stars
    /// one and two and returns false. A value of 300 or more pops all three and returns true. Below
    /// 100 nothing happens.
    /// </summary>
    public bool CheckStarsShow(float _nowTime)
    {
        if (_nowTime >= s1Time && _nowTime < s2Time)
        {
            if (starShowFlag[0] == true)
            {
                Stars[0].transform.DOScale(Vector3.one, 0.2f);
                
                starShowFlag[0] = false;
            }


        }
        else if (_nowTime >= s2Time && _nowTime < s3Time)
        {
            if (starShowFlag[0] == true)
            {
                Stars[0].transform.DOScale(Vector3.one, 0.2f);
                
                starShowFlag[0] = false;
            }
            if (starShowFlag[1] == true)
            {
                Stars[1].transform.DOScale(Vector3.one, 0.2f);
                
                starShowFlag[1] = false;
            }


        }
        else if (_nowTime >= s3Time)
        {
            if (starShowFlag[0] == true)
            {
                Stars[0].transform.DOScale(Vector3.one, 0.2f);
                
                starShowFlag[0] = false;
            }
            if (starShowFlag[1] == true)
            {
                Stars[1].transform.DOScale(Vector3.one, 0.2f);
                
                starShowFlag[1] = false;
            }
            if (starShowFlag[2] == true)
            {
                Stars[2].transform.DOScale(Vector3.one, 0.2f);
                
                starShowFlag[2] = false;
            }

            return true;

        }
        return false;
    }

    public void PlayChangeTimeAnim()
    {
        // A new pulse starts only when none exists or the last one has stopped, so rapid updates
        // don't stack scale growth.
        if (fistImageTween == null)
        {
            // A relative 0.1 adds 0.1 to the scale, and two Yoyo loops bring it back.
            fistImageTween = fistImage.transform.DOScale(0.1f, 0.1f).SetRelative().SetLoops(2, LoopType.Yoyo);
        }
        else
        { 
            if(!fistImageTween.IsPlaying())
             fistImageTween = fistImage.transform.DOScale(0.1f, 0.1f).SetRelative().SetLoops(2, LoopType.Yoyo);
        }
    }

    void UpdataView()
    {
        // Example: nowTime 150 of totalTime 300 fills half the bar and puts the marker at x 300 on
        // a 600 track; values past totalTime stay at full.
        fillImage.fillAmount = Mathf.Clamp(nowTime / totalTime, 0f, 1f);
        float move = Mathf.Clamp(nowTime / totalTime, 0f, 1f) * totalDistance;
        nowPosition.anchoredPosition = new Vector3(move, nowPosition.anchoredPosition.y);

    }
}
