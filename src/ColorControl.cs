using UnityEngine;
using GameDataEditor;

/// <summary>
/// Holds the road colours; each level paints with one of them, in turn by level order.
/// </summary>
public class ColorControl : MonoBehaviour
{
    public ColorInfo[] colorInfos = new ColorInfo[0];
    public ColorBrush[] brushes = new ColorBrush[0];

    /// <summary>
    /// Hands the level's colour to every brush; a level not in the saved list (the editor's) gets
    /// the first colour.
    /// </summary>
    public void FillLevelData(GDELevelDataData _levelData)
    {
        int _index = Mathf.Max(0, Main.Sington().GetAllLevelsData().IndexOf(_levelData));
        for (int i = 0; i < brushes.Length; i++)
        {
            brushes[i].SetColorInfo(colorInfos[_index % colorInfos.Length]);
        }
    }
}
