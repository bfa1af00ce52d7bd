using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SaveMeExmple : MonoBehaviour
{
    /// <summary>
    /// Runs from the component's Inspector context menu, passing no callback.
    /// </summary>
    [ContextMenu("Test")]
    public void Test()
    {
        GameOverPopSaveMe(null);
    }

    public void GameOverPopSaveMe(Action _callBack=null)
    {
    }

    public void SaveMe()
    {
        
    }
}
