/*
 * Shows the SaveMe panel through the widget manager on game over, then passes it this component's
 * SaveMe method and the caller's optional callback.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using eeGames.Widget;

public class SaveMeExmple : MonoBehaviour
{
    /// <summary>
    /// Lets the popup be opened from the Inspector's context menu, with no callback.
    /// </summary>
    [ContextMenu("Test")]
    public void Test()
    {
        GameOverPopSaveMe(null);
    }

    public void GameOverPopSaveMe(Action _callBack=null)
    {
        WidgetManager.Instance.Push(WidgetName.SaveMePanel, true, false, false, false);
        (WidgetManager.Instance.GetWidget(WidgetName.SaveMePanel) as SaveMePanelW).GetComponent<SaveMePanel>().SetWaitSaveMe(SaveMe, _callBack);
    }

    public void SaveMe()
    {
        
    }
}
