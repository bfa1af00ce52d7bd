// Stand-in for the Unity engine (UnityEngine.SceneManagement): scenes are the builders the host
// registered (EngineHost.RegisterScene); loading one destroys every root not kept by DontDestroyOnLoad,
// then runs the builder. Called during a frame, the load happens at the end of that frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { EngineHost.LoadScene(sceneName); }

        public static Scene GetActiveScene() { return new Scene { name = EngineHost.activeScene }; }
    }
}
