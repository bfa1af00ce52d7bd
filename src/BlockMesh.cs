using UnityEngine;

/// <summary>
/// One block of the road: starts unpainted; a brush's colour makes it right.
/// </summary>
public class BlockMesh : MonoBehaviour
{
    public BlockMeshState nowState = BlockMeshState.normal;
    public ColorInfo colorInfo = new ColorInfo();

    public void ChangeColor(ColorInfo _colorInfo)
    {
        colorInfo.CopyColorInfo(_colorInfo);
        nowState = BlockMeshState.right;
    }
}
