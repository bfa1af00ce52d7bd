namespace GameDataEditor
{
    /// <summary>
    /// One environment of the scene picker; index is the environment SceneManage shows.
    /// </summary>
    public class GDESceneDataData
    {
        public string Key = "";
        public int index;
        public string sceneName = "";
        public string buttonViewImage = "";
        public bool isunlcok;
    }
}
