using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;

/// <summary>
/// The menu's level map and scene picker. Fills both from Main, keeps one tile selected and makes
/// the picked level and scene the ones to play.
/// </summary>
public class LevelAndScenePanel : MonoBehaviour
{
    public SceneSelectControl sceneSelectControl;
    //地图上的关卡方块,第i个是第i+1关
    public List<levelItem> levelItems = new List<levelItem>();
    //场景选择最后一次滑动的方向,-1向右,1向左
    public int isLeft;

    void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "SetAllnotSelected");
        for (int i = 0; i < levelItems.Count; i++)
        {
            levelItems[i].Init(Main.Sington().GetNowLevelData(i + 1), i + 1);
        }
        int _nowLevel = Main.Sington().GetUserData().nowlevel;
        if (_nowLevel >= 1 && _nowLevel <= levelItems.Count)
        {
            levelItems[_nowLevel - 1].SetSelected(true);
        }
        List<GDESceneDataData> _scenes = Main.Sington().GetAllScenesData();
        sceneSelectControl.LoadData(_scenes);
        sceneSelectControl.JumpTo(_scenes.IndexOf(Main.Sington().GetOneSceneData(Main.Sington().GetUserData().nowScene)));
    }

    /// <summary>
    /// A tile was clicked: every other tile is unselected and its level becomes the one to play.
    /// </summary>
    void SetAllnotSelected(Notification _notification)
    {
        for (int i = 0; i < levelItems.Count; i++)
        {
            if (levelItems[i] == _notification.sender)
            {
                Main.Sington().GetUserData().nowlevel = i + 1;
            }
            else
            {
                levelItems[i].SetSelected(false);
            }
        }
    }

    /// <summary>
    /// The picker stopped on scene _number (its index within one copy of the list); an unlocked
    /// scene becomes the user's scene.
    /// </summary>
    public void SceneButtonDragEnd(int _number)
    {
        GDESceneDataData _scene = Main.Sington().GetAllScenesData()[_number];
        if (_scene.isunlcok)
        {
            Main.Sington().GetUserData().nowScene = _scene.Key;
        }
    }

    /// <summary>
    /// The "Go" button: plays the level to play through the loading scene.
    /// </summary>
    public void OnGo()
    {
        Loading.LoadScene("InGame_Main", "Loading");
    }
}
