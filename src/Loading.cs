using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Goes to a scene through the loading scene: that scene's Loading loads the wanted one after
/// waitTime. Play starts again at normal speed.
/// </summary>
public class Loading : MonoBehaviour
{
    private static string nextScene;
    public float waitTime = 0.5f;

    public static void LoadScene(string _scene, string _loadingScene)
    {
        nextScene = _scene;
        TimeManager.scale = 1;
        SceneManager.LoadScene(_loadingScene);
    }

    void Start()
    {
        if (!string.IsNullOrEmpty(nextScene))
        {
            Invoke("LoadNext", waitTime);
        }
    }

    void LoadNext()
    {
        string _scene = nextScene;
        nextScene = null;
        SceneManager.LoadScene(_scene);
    }
}
