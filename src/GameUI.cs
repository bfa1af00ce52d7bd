using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's screen: star bar, hurt effect, the black mask of the start, and the win, fail and
/// pause panels.
/// </summary>
public class GameUI : MonoBehaviour
{
    public Image blackMask;
    public StarDetect starDetect;
    public HurtEffect hurtEffect;

    public GameObject winPanel;
    public GameObject failPanel;
    public GameObject pausePanel;

    public MissonCompleteStarToCupAnim missonCompleteStarToCupAnim;
    public PropRewardAnim propRewardAnim;
    public Transform cubeRoot;
    public Transform totaoRoot;
    public Text cubeNumberText;
    public Text totalScoreText;
    public Button nextLevelButton;

    public void OpenWin()
    {
        winPanel.SetActive(true);
    }

    public void OpenFail()
    {
        failPanel.SetActive(true);
    }

    public void OpenPause()
    {
        pausePanel.SetActive(true);
    }

    public void ClosePause()
    {
        pausePanel.SetActive(false);
    }

    public void SetWinInfo(string _cubeNumber, string _totalScore)
    {
        cubeNumberText.text = _cubeNumber;
        totalScoreText.text = _totalScore;
    }
}
