/// <summary>
/// A road block is normal until a brush paints it; then it is right to step on.
/// </summary>
public enum BlockMeshState
{
    normal,
    right
}
