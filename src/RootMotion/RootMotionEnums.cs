namespace RootMotion
{
    [System.Serializable]
    public enum Axis
    {
        X,
        Y,
        Z
    }
}

namespace RootMotion.FinalIK
{
    [System.Serializable]
    public enum FullBodyBipedChain
    {
        LeftArm,
        RightArm,
        LeftLeg,
        RightLeg
    }

    /// <summary>
    /// Body comes first, followed by the left and right pairs. Saved fields store the index, so
    /// keep the order stable.
    /// </summary>
    [System.Serializable]
    public enum FullBodyBipedEffector
    {
        Body,
        LeftShoulder,
        RightShoulder,
        LeftThigh,
        RightThigh,
        LeftHand,
        RightHand,
        LeftFoot,
        RightFoot
    }
}
