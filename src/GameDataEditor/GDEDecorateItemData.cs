namespace GameDataEditor
{
    /// <summary>
    /// One item of the closet. Key holds its type word ("body", "head", "face", "hand", "back",
    /// "foot", "rail"); unlockType: 1 ad, 2 level, 3 login days, 4 diamonds, 5 real money,
    /// 6 diamonds or money, 7 ad or money, 8 ad or diamonds.
    /// </summary>
    public class GDEDecorateItemData
    {
        public string Key = "";
        public string iconPath = "";
        public bool isunlcok;
        public bool haveUse;
        public bool haveGet;
        public int unlockType;
        //钻石数、关卡数或登录天数
        public float unlockType_Number;
        public float UsdPrice;
        public string UsdBuyKey = "";
        //在同类物品里的序号,从1开始
        public int itemIndex;
    }
}
