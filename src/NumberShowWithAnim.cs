/*
 * Displays a number in a Text and counts it up or down to each new value. Enabling starts the
 * DoUpdate coroutine and disabling stops it; subclasses override DoUpdate to poll a source and
 * pass the value to FreashCoins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
using DG.Tweening;
public class NumberShowWithAnim : MonoBehaviour
{
    public Text text;
    public int money = 4545;
    /// <summary>
    /// True until the first FreashCoins call, which shows the value without counting.
    /// </summary>
    private bool firstEnter = true;
    public bool FreshFlag = true;
    private Coroutine updateRoutine;

    void Start()
    {
    }

    public virtual void OnEnable()
    {
        
        StartUpdate();
    }

    public virtual void OnDisable()
    {
        
        StopUpdate();
    }

    public void StartUpdate()
    {
        updateRoutine = StartCoroutine(DoUpdate());
    }

    public void StopUpdate()
    {
        if (updateRoutine != null)
        {
            StopCoroutine(updateRoutine);
            updateRoutine = null;
        }
    }

    public virtual IEnumerator DoUpdate()
    {
        // The base version waits one frame and ends.
        yield return null;
    }

    public void FreashCoins(int targetNumber)
    {
        //userdata第一次进来写入
        if (firstEnter)
        {
            if (text != null)
            {
                text.text = targetNumber.ToString();
            }
            money = targetNumber;
            firstEnter = false;

        }

        // Any later change, up or down, counts the text from the shown number to the new one and
        // plays the reward sound.
        if (targetNumber != money)
        {
            FreshFlag = false;
            money = targetNumber;
            int nowNumber = 0;
            if (text != null)
            {
                // Counting starts from the number currently shown, so the text must hold a plain
                // integer.
                nowNumber = int.Parse(text.text.ToString());
                StartCoroutine(DoAnim(text, nowNumber, targetNumber));
            }
            MasterAudio.PlaySound("GetReward");
        }
    }


    public IEnumerator DoAnim(Text numberText, int from, int to, float time = 2, Action callback = null)
    {
        var timer = 0f;

        while (timer <= time)
        {
            // When TimeManager.scale is 0, real frame time keeps the count moving.
            if(TimeManager.scale==0)
            {
                timer += Time.unscaledDeltaTime;
            }
            else
            {
                timer += Time.deltaTime;
            }
            

            if (numberText != null)
                numberText.text = ((int)(from + (timer / time) * (to - from))).ToString();

            yield return null;
        }

        // The loop can end with timer past time, so the exact target is written last.
        if (numberText != null)
            numberText.text = to.ToString();

        if (callback != null)
            callback();
    }

    public static class CoroutineUtil
    {
        public static IEnumerator WaitForRealSeconds(float time)
        {
            // Uses real time since startup, so the wait still ends while the time scale is 0.
            float start = Time.realtimeSinceStartup;
            while (Time.realtimeSinceStartup < start + time)
            {
                yield return null;
            }
        }
    }
}
