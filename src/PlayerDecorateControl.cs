using UnityEngine;
using GameDataEditor;

/// <summary>
/// Dresses the garage character in the previewed outfit (Main's temp outfit), which may hold
/// items not yet unlocked.
/// </summary>
public class PlayerDecorateControl : MonoBehaviour
{
    public DecorateItem[] decorateItems;

    /// <summary>
    /// Each DecorateItem shows the child of its slot's item: itemIndex counts from 1, children
    /// from 0.
    /// </summary>
    public void FreshView()
    {
        GDECharactorInfoData _data = Main.Sington().GetNowTempCharactorData();
        for (int i = 0; i < decorateItems.Length; i++)
        {
            string _key = string.Empty;
            switch (decorateItems[i].decorateType)
            {
                case DecorateType.Back:
                    _key = _data.back;
                    break;
                case DecorateType.Body:
                    _key = _data.body;
                    break;
                case DecorateType.Face:
                    _key = _data.face;
                    break;
                case DecorateType.Foot:
                    _key = _data.foot;
                    break;
                case DecorateType.Hand:
                    _key = _data.hand;
                    break;
                case DecorateType.Head:
                    _key = _data.head;
                    break;
                case DecorateType.Rail:
                    _key = _data.rail;
                    break;
            }
            decorateItems[i].SetDecorate(Main.Sington().GetDecorateItemData(_key).itemIndex - 1);
        }
    }
}
