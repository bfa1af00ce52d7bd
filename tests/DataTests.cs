using System.IO;
using System.Text.Json;
using GameDataEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Issue 3: the game data served by Main from Resources/gde_data.json.
public class DataTests : GameTest
{
    static JsonElement File()
    {
        string _path = Path.Combine(System.AppContext.BaseDirectory, "Resources", "gde_data.json");
        return JsonDocument.Parse(System.IO.File.ReadAllText(_path)).RootElement;
    }

    // Each field the file gives (the others keep the class defaults) is what the lookup returns.
    static void Holds(JsonElement _json, object _data)
    {
        foreach (JsonProperty _field in _json.EnumerateObject())
        {
            Assert.Equal(_field.Value.GetRawText(), JsonSerializer.Serialize(_data.GetType().GetField(_field.Name).GetValue(_data)));
        }
    }

    [Fact]
    public void LookupsReturnWhatTheFileHolds()
    {
        JsonElement _file = File();
        Main _main = Main.Sington();
        Assert.Equal(40, _file.GetProperty("levels").GetArrayLength());
        int i = 0;
        foreach (JsonElement _level in _file.GetProperty("levels").EnumerateArray())
        {
            Holds(_level, _main.GetNowLevelData(++i));
        }
        foreach (JsonElement _scene in _file.GetProperty("scenes").EnumerateArray())
        {
            Holds(_scene, _main.GetOneSceneData(_scene.GetProperty("Key").GetString()));
        }
        foreach (JsonElement _item in _file.GetProperty("items").EnumerateArray())
        {
            Holds(_item, _main.GetDecorateItemData(_item.GetProperty("Key").GetString()));
        }
        Assert.Equal(_file.GetProperty("items").GetArrayLength(), _main.GetAllDecorateItemsData().Count);
        Holds(_file.GetProperty("outfit"), _main.GetNowCharactorData());
        Holds(_file.GetProperty("user"), _main.GetUserData());
    }

    [Theory]
    [InlineData("body")]
    [InlineData("rail")]
    public void EachItemTypeCoversEveryUnlockType(string _type)
    {
        var _items = Main.Sington().GetAllDecorateItemsData().FindAll(_item => _item.Key.Contains(_type));
        Assert.True(_items[0].isunlcok);
        for (int i = 0; i < _items.Count; i++)
        {
            Assert.Equal(i + 1, _items[i].itemIndex);
        }
        for (int t = 1; t <= 8; t++)
        {
            Assert.Contains(_items, _item => _item.unlockType == t && !_item.isunlcok);
        }
    }

    [Fact]
    public void LookupsShareTheSameObjectsAcrossSceneLoadsUntilReset()
    {
        Main.Sington().GetNowLevelData(2).isunlcok = true;
        Main.Sington().GetDecorateItemData("head_4").isunlcok = true;
        Main.Sington().GetOneSceneData("Scene_2").isunlcok = true;
        Main.Sington().GetUserData().nowDiamond = 7;
        SceneManager.LoadScene("Cover");
        EngineHost.Step();
        Assert.True(Main.Sington().GetAllLevelsData()[1].isunlcok);
        Assert.True(Main.Sington().GetAllDecorateItemsData().Find(_item => _item.Key == "head_4").isunlcok);
        Assert.True(Main.Sington().GetAllScenesData()[1].isunlcok);
        Assert.Equal(7, Main.Sington().GetUserData().nowDiamond);
        EngineHost.Reset();
        Assert.False(Main.Sington().GetNowLevelData(2).isunlcok);
        Assert.Equal(50, Main.Sington().GetUserData().nowDiamond);
    }

    [Fact]
    public void TempOutfitStartsAsTheSavedOneAndCanDiffer()
    {
        GDECharactorInfoData _saved = Main.Sington().GetNowCharactorData();
        GDECharactorInfoData _temp = Main.Sington().GetNowTempCharactorData();
        Assert.Equal(JsonSerializer.Serialize(_saved, new JsonSerializerOptions { IncludeFields = true }),
            JsonSerializer.Serialize(_temp, new JsonSerializerOptions { IncludeFields = true }));
        _temp.body = "body_5";
        Assert.Equal("body_1", Main.Sington().GetNowCharactorData().body);
        Assert.Equal("body_5", Main.Sington().GetNowTempCharactorData().body);
    }

    [Theory]
    [InlineData(99, false)]
    [InlineData(100, true)]
    public void BackPressedHundredTimesUnlocksEverything(int _presses, bool _unlocked)
    {
        new GameObject("UnlockAll").AddComponent<UnlockAll>();
        for (int i = 0; i < _presses; i++)
        {
            EngineHost.PressKey(KeyCode.Escape);
            EngineHost.Step();
            EngineHost.ReleaseKey(KeyCode.Escape);
            EngineHost.Step();
        }
        Main _main = Main.Sington();
        Assert.Equal(_unlocked, _main.GetAllLevelsData().TrueForAll(_level => _level.isunlcok));
        Assert.Equal(_unlocked, _main.GetAllScenesData().TrueForAll(_scene => _scene.isunlcok));
        Assert.Equal(_unlocked, _main.GetAllDecorateItemsData().TrueForAll(_item => _item.isunlcok));
    }
}
