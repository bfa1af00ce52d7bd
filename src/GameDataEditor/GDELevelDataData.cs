namespace GameDataEditor
{
    /// <summary>
    /// One level of the map (levels 1..40). The defaults are what a new level holds in the inspector.
    /// </summary>
    public class GDELevelDataData
    {
        public string Key = "";
        //关卡时间
        public float time = 60;
        //画家跳跃扔方块的间隔
        public float jumpWaitTime = 3;
        //踩到未上色方块的掉血
        public float decreaseBloodSpeed = 2;
        //星星的位置
        public float g1st = 0.3f;
        public float g2st = 0.6f;
        public float g3st = 0.9f;
        public int scoreMulti = 1;
        //通关奖励的物品Key
        public string unlockProps = "";
        public bool isunlcok;
        public int nowStars;
        public bool haveGetReward;
    }
}
