using UnityEngine;
using GameDataEditor;

/// <summary>
/// A character's blood and outfit. Blood is full at 100; in hero mode nothing takes it away.
/// </summary>
public class CharactorInfo : MonoBehaviour
{
    public float maxBlood = 100;
    public float nowBlood = 100;
    public bool isHeroMode = false;

    /// <summary>
    /// Adds _addBlood (a negative value hurts), kept between 0 and maxBlood.
    /// </summary>
    public virtual void FreshBlood(float _addBlood = 1)
    {
        if (isHeroMode && _addBlood < 0)
        {
            return;
        }
        nowBlood = Mathf.Clamp(nowBlood + _addBlood, 0, maxBlood);
    }

    public void ReLife()
    {
        nowBlood = maxBlood;
    }

    /// <summary>
    /// Sets the character's scale and shows the saved outfit on its DecorateItem children.
    /// </summary>
    public void FreshView(float _scale)
    {
        transform.localScale = Vector3.one * _scale;
        Dress(GetComponentsInChildren<DecorateItem>(), Main.Sington().GetNowCharactorData());
    }

    /// <summary>
    /// Each DecorateItem shows the worn item of its type (item index counts from 1), or nothing
    /// when none is worn.
    /// </summary>
    public static void Dress(DecorateItem[] _items, GDECharactorInfoData _outfit)
    {
        foreach (DecorateItem _item in _items)
        {
            GDEDecorateItemData _data = Main.Sington().GetDecorateItemData(WornKey(_outfit, _item.decorateType));
            _item.SetDecorate(_data == null ? -1 : _data.itemIndex - 1);
        }
    }

    static string WornKey(GDECharactorInfoData _outfit, DecorateType _type)
    {
        switch (_type)
        {
            case DecorateType.Body:
                return _outfit.body;
            case DecorateType.Head:
                return _outfit.head;
            case DecorateType.Face:
                return _outfit.face;
            case DecorateType.Hand:
                return _outfit.hand;
            case DecorateType.Back:
                return _outfit.back;
            case DecorateType.Foot:
                return _outfit.foot;
            default:
                return _outfit.rail;
        }
    }
}
