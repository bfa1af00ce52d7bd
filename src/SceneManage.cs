using UnityEngine;

/// <summary>
/// Shows the environment of the chosen scene and hides the others.
/// </summary>
public class SceneManage : MonoBehaviour
{
    public SceneInfo[] scenes = new SceneInfo[0];
    [HideInInspector]
    public SceneInfo nowScene;

    public void SetScene(int _index)
    {
        for (int i = 0; i < scenes.Length; i++)
        {
            scenes[i].gameObject.SetActive(i == _index);
        }
        nowScene = scenes[_index];
    }
}
