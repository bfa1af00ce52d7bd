using System;
using UnityEngine.UI;

/// <summary>
/// Offers a revive for a rewarded video: once the video has been watched saveMe runs, a refusal
/// runs giveUp; either way the panel closes.
/// </summary>
public class SaveMePanel : ZallalinComponent
{
    public Button watchButton;
    public Button giveUpButton;

    private Action saveMe;
    private Action giveUp;

    void Start()
    {
        watchButton.onClick.AddListener(() =>
        {
            ZallalinSDK.Instance().WatchRewardUnityVideoAd(this);
        });
        giveUpButton.onClick.AddListener(() =>
        {
            Close(giveUp);
        });
    }

    public void SetWaitSaveMe(Action _saveMe, Action _giveUp)
    {
        saveMe = _saveMe;
        giveUp = _giveUp;
    }

    public override void OnUnityVideoAdCompleted()
    {
        Close(saveMe);
    }

    void Close(Action _then)
    {
        gameObject.SetActive(false);
        if (_then != null)
        {
            _then();
        }
    }
}
