/*
 * Serializable data holders: RoadColorInfo pairs a road transform with the colour currently on it,
 * and ColorInfo describes one colour option with its ID, sound, rate and player textures.
 */
using System;
using DarkTonic.MasterAudio;
using UnityEngine;
/// <summary>
/// 每道路上的资料
/// </summary>
[System.Serializable]
public class RoadColorInfo
{
    public Transform road;
    public ColorInfo nowColorInfo;

    public void ResetRoad()
    {
        // A clear colour and ID -1 are the same unassigned values that ColorInfo starts with.
        this.nowColorInfo.color = Color.clear;
        this.nowColorInfo.ID = -1;

    }
}

[System.Serializable]
public class ColorInfo
{
    /// <summary>
    /// 颜色ID
    /// </summary>
    public int ID = -1;
    /// <summary>
    /// 颜色
    /// </summary>
    public Color color = Color.clear;
    /// <summary>
    /// 颜色
    /// </summary>
    public Color color_buttonFlare = Color.white;
    /// <summary>
    /// 第几号
    /// </summary>
    public int number;

    /// <summary>
    /// 声音
    /// </summary>
    public string soundName = "b1";
    public float rate = 1;
    public Texture playerBodyTexture;
    public Texture playerHatTexture;
    /// <summary>
    /// Copies all eight fields; the colours are structs and are copied by value, while the textures
    /// are copied as references to the same assets.
    /// </summary>
    public void CopyColorInfo(ColorInfo _ColorInfo)
    {
        this.ID = _ColorInfo.ID;
        this.color = _ColorInfo.color;
        this.number = _ColorInfo.number;
        this.soundName = _ColorInfo.soundName;
        this.rate = _ColorInfo.rate;
        this.playerBodyTexture = _ColorInfo.playerBodyTexture;
        this.playerHatTexture = _ColorInfo.playerHatTexture;
        this.color_buttonFlare = _ColorInfo.color_buttonFlare;

    }
}
