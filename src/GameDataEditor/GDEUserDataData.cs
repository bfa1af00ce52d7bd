namespace GameDataEditor
{
    /// <summary>
    /// The player's progress. nowScene is a scene Key and also the name of its music playlist.
    /// </summary>
    public class GDEUserDataData
    {
        public int nowDiamond;
        public int nowlevel = 1;
        public string nowScene = "";
    }
}
