using UnityEngine;
using GameDataEditor;

/// <summary>
/// Dresses the garage character in the previewed outfit (Main's temp outfit), which may hold
/// items not yet unlocked. "ResetView" (the closet opening a tab or closing) puts the saved outfit
/// back on.
/// </summary>
public class PlayerDecorateControl : MonoBehaviour
{
    public DecorateItem[] decorateItems;

    void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "ResetView");
    }

    public void FreshView()
    {
        CharactorInfo.Dress(decorateItems, Main.Sington().GetNowTempCharactorData());
    }

    void ResetView()
    {
        GDECharactorInfoData _saved = Main.Sington().GetNowCharactorData();
        GDECharactorInfoData _temp = Main.Sington().GetNowTempCharactorData();
        _temp.back = _saved.back;
        _temp.body = _saved.body;
        _temp.face = _saved.face;
        _temp.foot = _saved.foot;
        _temp.hand = _saved.hand;
        _temp.head = _saved.head;
        _temp.rail = _saved.rail;
        FreshView();
    }
}
