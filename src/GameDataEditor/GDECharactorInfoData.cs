namespace GameDataEditor
{
    /// <summary>
    /// An outfit: the key of the item worn in each slot.
    /// </summary>
    public class GDECharactorInfoData
    {
        public string back = "";
        public string body = "";
        public string face = "";
        public string foot = "";
        public string hand = "";
        public string head = "";
        public string rail = "";
    }
}
