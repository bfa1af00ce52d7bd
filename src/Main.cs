using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;
using GameDataEditor;

/// <summary>
/// The game's data, read once from Resources/gde_data. Created on first use on its own object that
/// survives scene loads; every lookup hands out the same objects, so a change made through one is
/// seen through the others.
/// </summary>
public class Main : MonoBehaviour
{
    private static Main sington;

    private GDEUserDataData userData;
    private GDECharactorInfoData nowCharactorData;
    private GDECharactorInfoData nowTempCharactorData;
    private List<GDELevelDataData> levelsData;
    private List<GDESceneDataData> scenesData;
    private List<GDEDecorateItemData> decorateItemsData;

    public static Main Sington()
    {
        if (sington == null)
        {
            GameObject _obj = new GameObject("Main");
            DontDestroyOnLoad(_obj);
            sington = _obj.AddComponent<Main>();
            sington.LoadData();
        }
        return sington;
    }

    void LoadData()
    {
        TextAsset _asset = Resources.Load<TextAsset>("gde_data");
        JsonElement _root = JsonDocument.Parse(_asset.text).RootElement;
        userData = Read<GDEUserDataData>(_root, "user");
        nowCharactorData = Read<GDECharactorInfoData>(_root, "outfit");
        //预览用的装扮,开始时和保存的一样
        nowTempCharactorData = Read<GDECharactorInfoData>(_root, "outfit");
        levelsData = Read<List<GDELevelDataData>>(_root, "levels");
        scenesData = Read<List<GDESceneDataData>>(_root, "scenes");
        decorateItemsData = Read<List<GDEDecorateItemData>>(_root, "items");
    }

    // A field the file leaves out keeps its class default.
    static T Read<T>(JsonElement _root, string _name)
    {
        return _root.GetProperty(_name).Deserialize<T>(new JsonSerializerOptions { IncludeFields = true });
    }

    public GDEUserDataData GetUserData()
    {
        return userData;
    }

    /// <summary>
    /// Levels count from 1.
    /// </summary>
    public GDELevelDataData GetNowLevelData(int _level)
    {
        return levelsData[_level - 1];
    }

    public List<GDELevelDataData> GetAllLevelsData()
    {
        return levelsData;
    }

    public GDESceneDataData GetOneSceneData(string _key)
    {
        return scenesData.Find(_scene => _scene.Key == _key);
    }

    public List<GDESceneDataData> GetAllScenesData()
    {
        return scenesData;
    }

    public List<GDEDecorateItemData> GetAllDecorateItemsData()
    {
        return decorateItemsData;
    }

    public GDEDecorateItemData GetDecorateItemData(string _key)
    {
        return decorateItemsData.Find(_item => _item.Key == _key);
    }

    public GDECharactorInfoData GetNowCharactorData()
    {
        return nowCharactorData;
    }

    public GDECharactorInfoData GetNowTempCharactorData()
    {
        return nowTempCharactorData;
    }
}
