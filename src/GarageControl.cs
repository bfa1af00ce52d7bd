using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The garage scene's hub: the closet, cameras, unlock panel and cells reach the robot, the
/// cameras, the character and the buttons through single, set in Awake.
/// </summary>
public class GarageControl : MonoBehaviour
{
    public static GarageControl single;

    public RobotAI robotAI;
    public GarageCameras garageCameras;
    public GarageCharactorAI garageCharactorAI;
    public PlayerControl playerControl;
    public PlayerDecorateControl playerDecorateControl;
    //免广告的房屋广告,装扮时隐藏
    public GameObject housedAd;
    public Button nextButton;

    void Awake()
    {
        single = this;
    }

    /// <summary>
    /// The next button: plays the user's level through the loading scene.
    /// </summary>
    public void OnNext()
    {
        Loading.LoadScene("InGame_Main", "Loading");
    }
}
