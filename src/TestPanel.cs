/*
 * Shows a debug text, rewritten every frame, with game time, current level and jump wait time from
 * GameRule.singe, each as a name:value line.
 */
using UnityEngine;
using UnityEngine.UI;
public class TestPanel : MonoBehaviour
{

    public Text gameInfo;
    public bool showTestInfo = true;
    void Start()
    {
        // Hiding the text does not stop Update from rewriting it.
        gameInfo.gameObject.SetActive(showTestInfo);
    }

    void Update()
    {
        FreshGameInfo();
    }


    public void FreshGameInfo()
    {
        gameInfo.text = "" +
        StringFormater("Time", GameRule.singe.gameTime.ToString("00:00")) +
           StringFormater("NowLevel", GameRule.singe.nowLevel.ToString()) +
           StringFormater("JumpWaitTime", GameRule.singe.levelData.jumpWaitTime.ToString());

    }

    public string StringFormater(string _name, string _info)
    {
        return _name + ":" + _info + "\n";
    }
}
