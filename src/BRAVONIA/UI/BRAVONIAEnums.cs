/*
 * Declares three UI enums: control point handle modes, fly path kinds and the repeat modes of a
 * spline walker.
 */
namespace BRAVONIA.UI
{
    public enum BezierControlPointMode
    {
        Free,
        Aligned,
        Mirrored
    }

    public enum FlyPathType
    {
        Coin,
        AddScorePath
    }

    public enum SplineWalkerMode
    {
        Once,
        Loop,
        PingPong
    }
}
