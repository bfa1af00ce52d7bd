/*
 * Checks that Main hands out the same data objects on every lookup and across a scene load, that
 * the temporary outfit begins as a copy of the saved one, and that UnlockAll opens every level,
 * scene and decorate item after a hundred Escape presses.
 */
using System.Text.Json;
using GameDataEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game data served by Main from Resources/gde_data.json.
public class DataTests : GameTest
{
    [Fact]
    public void LookupsShareTheSameObjectsAcrossSceneLoads()
    {
        // Level 2 and Scene_2 are read back at list index 1, so these lookups take one-based
        // numbers against zero-based lists. Writes made through single lookups show up in the full
        // lists after Cover loads.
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
    }

    [Fact]
    public void TempOutfitStartsAsTheSavedOneAndCanDiffer()
    {
        GDECharactorInfoData _saved = Main.Sington().GetNowCharactorData();
        GDECharactorInfoData _temp = Main.Sington().GetNowTempCharactorData();
        // Serializing the fields of both records compares every value. The later edit then shows
        // the temp record is a separate object, leaving the saved outfit at body_1.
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
        // Each press is a down frame followed by an up frame. 99 presses must leave something
        // locked in each list, and the hundredth unlocks all three.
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
