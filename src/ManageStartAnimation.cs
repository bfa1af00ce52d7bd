/*
 * Runs the intro sequence. Start stops all music playlists, fades the CanvasGroup out over
 * blackShow and schedules two timed calls. AnimationStart plays the cutscene and switches the
 * scene's AudioSource objects on or off to match the music volume. AnimationOver fades the group
 * back to opaque over blackShow_end and then raises animOverEvent. KillGroup stops tweens on the
 * group.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using Slate;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Events;

public class ManageStartAnimation : MonoBehaviour {
	public  Cutscene startCutScene;
	public  float blackShow;
    public float blackShow_end;
    //按钮移动动画播放的时间
    public float animtionTime;
	//动画的终点过渡黑
	public  float animtionFinishTime;

    //渐变物体
	public CanvasGroup group;
	private float timeEnd;
    public bool isInvoke;
    public UnityEvent animOverEvent = new UnityEvent();
    // Use this for initialization
    void Start ()
    {
		// The cutscene length is read once here, so later changes to it do not move the scheduled
		// end.
		timeEnd = startCutScene.length;
		MasterAudio.StopAllPlaylists ();
        Invoke("AnimationStart", animtionTime);//动画的逐渐变大
        group.DOFade(0, blackShow).SetEase(Ease.Linear);//显示摄像机动画初始渐变
        // The fade to black starts animtionFinishTime before the cutscene, which begins at
        // animtionTime, ends: with 1, a length of 20 and 2, 19 seconds after Start.
        Invoke("AnimationOver", animtionTime + timeEnd - animtionFinishTime);//动画的渐变黑


    }
    /// <summary>
    /// Stops tweens on the group without completing them, so a running end fade never raises
    /// animOverEvent. A scheduled AnimationOver call is not cancelled.
    /// </summary>
    public void KillGroup()
    {
        group.DOKill();
    }

    void AnimationStart() //启动动画
    {
        startCutScene.Play();
        // Collects every AudioSource in the scene at the moment the cutscene starts.
        // ControlTraceVideo depends on this array being filled first.
        trackAudioGroup = GameObject.FindObjectsOfType<AudioSource>();
        ControlTraceVideo();
    }

    void AnimationOver()//动画结束
    {
        // animOverEvent is raised only after the fade to opaque finishes.
        group.DOFade(1, blackShow_end).SetEase(Ease.Linear).OnComplete(delegate() { 
            //物体消失
            if (this.animOverEvent != null)
            {
                this.animOverEvent.Invoke();
            }
        });//结束所有的动画


    }

	private AudioSource[] trackAudioGroup;
	void ControlTraceVideo(){
		Debug.Log (PersistentAudioSettings.MusicVolume);
		// Only the exact values 0 and 1 are handled. Any volume in between leaves the sources'
		// objects as they are.
		if (PersistentAudioSettings.MusicVolume == 0) {
			for (int i = 0; i < this.trackAudioGroup.Length; ++i) {
				this.trackAudioGroup [i].gameObject.SetActive (false);
			}
		}
		if ( PersistentAudioSettings.MusicVolume == 1) {
			for (int i = 0; i < this.trackAudioGroup.Length; ++i) {
				this.trackAudioGroup [i].gameObject.SetActive (true);
			}
		}
	}
}
