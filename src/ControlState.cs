/*
 * Runs a timed bleed-out on a character. SetBloodParticle starts a countdown that Update advances
 * each frame, lowering the body materials' _Blend1 value and the head bar's fill while it raises
 * the enemy bar's fill. When bloodTime is reached, PlayerAwake hides the blood, sleep and
 * eye-cover objects. Start first resets _Blend1 to 1 on every body material. SetHeadInfo only
 * switches the face camera component on or off.
 */
using UnityEngine;

public interface BloodInterface
{
    /// <summary>
    /// 清空血量
    /// </summary>
    void FreshBlood();
}

public class ControlState : MonoBehaviour
{
    public GameObject bloodParticle;

    public GameObject sleepParticle;

    public GameObject eyeCover;

    public Material[] body;

    public float bloodTime;

    public UnityEngine.UI.Image headInfo;

    public UnityEngine.UI.Image headInfoEnemy;
    public GameObject headInfoObject;
    private float timer;

    private bool isBlooding = false;

    public FaceRenderCamera faceRenderPlayer;

    //苏醒后的血量比
    private float wakeBlood = 0.5f;
    // Use this for initialization
    void Start()
    {
        // Every material in body starts fully blended, so the bleed-out below always begins from
        // the same value.
        for (int i = 0; i < body.Length; i++)
        {
            body[i].SetFloat("_Blend1", 1);
        }
    }


    /// <summary>
    /// Passing true restarts the countdown from zero even if one is already running. Passing false
    /// only hides the particle and leaves a running countdown going.
    /// </summary>
    public void SetBloodParticle(bool isPlay = true)
    {
        if (isPlay)
        {
            bloodParticle.SetActive(true);
            headInfoObject.gameObject.SetActive(true);
            timer = 0f;
            isBlooding = true;
        }
        else
        {
            bloodParticle.SetActive(false);
        }
    }

    public void SetSleepParticle(bool isPlay = true)
    {
        if (isPlay)
        {
            sleepParticle.SetActive(true);
        }
        else
        {
            sleepParticle.SetActive(false);
        }
    }

    void Update()
    {
        if (isBlooding)
        {
            // The countdown only advances while isBlooding is true, and it is cleared once
            // bloodTime is reached.
            timer += Time.deltaTime;
            if (timer >= bloodTime)
            {
                isBlooding = false;
                PlayerAwake();
                timer = 0;
            }
            else
            {
                // With wakeBlood 0.5, bloodTime 10 and timer 4, temp is 1 - 0.05 * 4 = 0.8, so
                // _Blend1 is 0.4 and the head bar shows 0.8. At timer 10, temp bottoms out at 0.5.
                float temp = 1 - (wakeBlood / bloodTime) * timer; //逐渐减少的血量
                for (int i = 0; i < body.Length; i++)
                {
                    body[i].SetFloat("_Blend1", wakeBlood * temp);
                }
                headInfo.fillAmount = temp;
                // Rises from 0.5 toward 1.0 over bloodTime. With the numbers above it is 0.05 * 4
                // + 0.5 = 0.7.
                headInfoEnemy.fillAmount = ((wakeBlood / bloodTime) * timer) + wakeBlood;


            }
        }
        // Pressing Space sets the Animator's IsTest bool. The Animator is looked up again on each
        // press.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            this.gameObject.GetComponent<Animator>().SetBool("IsTest", true);
        }
    }

    //苏醒
    public void PlayerAwake()
    {
        // Called when the countdown ends. It turns the visuals off but leaves the material blend
        // and bar fills at their last values.
        this.bloodParticle.SetActive(false);
        this.sleepParticle.SetActive(false);
        this.eyeCover.SetActive(false);
    }

    public void SetHeadInfo(bool look = true)
    {
        faceRenderPlayer.enabled = look;
    }
}
