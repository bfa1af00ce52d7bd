/*
 * One recycled cell in a decorate item scroller: it shows an item's icon, lock overlay, new badge
 * and selection marker, and on click writes the item's key into the character data for its slot.
 * Unlocked items go to both the saved and the temp character data; locked ones go only to the temp
 * data, after which the unlock prompt opens. Cells coordinate selection by notification: choosing
 * one posts SetUnChoosed so the others clear their markers.
 */
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
public class DecorateItemView : EnhancedScrollerCellView
{
    public DecorateType decorateType;
    public GameDataEditor.GDEDecorateItemData _data;
    public Image icon;
    public GameObject lockObj;
    public GameObject getObj;
    public GameObject newsObj;
    public GameObject choosedObj;

    /// <summary>
    /// Called by the list control each time the cell is reused; decorateType is set after
    /// RefreshCellView, which does not read it.
    /// </summary>
    public void SetData(GameDataEditor.GDEDecorateItemData data, DecorateType _decorateType)
    {
        _data = data;
        RefreshCellView();
        decorateType = _decorateType;
        NotificationCenter.DefaultCenter.AddObserver(this, "SetUnChoosed");

    }

    public override void RefreshCellView()
    {
        SetLock(!_data.isunlcok);
        // The icon sprite is loaded from Resources at the item's iconPath followed by its Key,
        // then sized to its native size.
        icon.overrideSprite = Resources.Load<Sprite>(_data.iconPath + _data.Key);
        icon.SetNativeSize();
        SetLock(!_data.isunlcok);
        SetNew();
    }

    public void SetNew()
    {
        // The badge shows only for unlocked items not yet used; selecting an unlocked item marks
        // it used and hides the badge.
        newsObj.SetActive(!_data.haveUse&&_data.isunlcok);
    }

    public void SetLock(bool isLock = true)
    {
        lockObj.SetActive(isLock);
    }

    public void SetChoosed()
    {
        // Posts before turning its own marker on, so the clear cannot land after the marker is
        // set.
        NotificationCenter.DefaultCenter.PostNotification(this, "SetUnChoosed");
        choosedObj.SetActive(true);
        if (_data.isunlcok)
        {
            // getObj appears only for unlocked items, so a locked item shows the selection marker
            // alone.
            getObj.gameObject.SetActive(true);
            if (!_data.haveUse)
            {
                _data.haveUse = true;
                SetNew();
            }
        }


    }

    public void SetUnChoosed()
    {
        choosedObj.SetActive(false);
        getObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// Selects the cell, writes Key into the slot for decorateType, posts Close, calls FreshView on
    /// the player decorate control, and for a locked item opens the unlock prompt.
    /// </summary>
    public void OnClick()
    {
        SetChoosed();
        GameDataEditor.GDECharactorInfoData _NowCharactorInfoData = Main.Sington().GetNowCharactorData();
        GameDataEditor.GDECharactorInfoData _NowTempCharactorInfoData = Main.Sington().GetNowTempCharactorData();

        switch (decorateType)
        {
            case DecorateType.Back:
                // Unlocked keys go to both records; locked keys go only to the temp record, so the
                // item can be previewed without being kept.
                if (_data.isunlcok)
                {
                    _NowCharactorInfoData.back = _data.Key;
                    _NowTempCharactorInfoData.back = _data.Key;
                }
                else
                {
                    _NowTempCharactorInfoData.back = _data.Key;
                }
                break;
            case DecorateType.Body:
                if (_data.isunlcok)
                {
                    _NowCharactorInfoData.body = _data.Key;
                    _NowTempCharactorInfoData.body = _data.Key;
                }
                else
                {
                    _NowTempCharactorInfoData.body = _data.Key;
                }
                break;
            case DecorateType.Face:
                if (_data.isunlcok)
                {
                    _NowCharactorInfoData.face = _data.Key;
                    _NowTempCharactorInfoData.face = _data.Key;
                }
                else
                {
                    _NowTempCharactorInfoData.face = _data.Key;
                }
                break;
            case DecorateType.Foot:
                if (_data.isunlcok)
                {
                    _NowCharactorInfoData.foot = _data.Key;
                    _NowTempCharactorInfoData.foot = _data.Key;
                }
                else
                {
                    _NowTempCharactorInfoData.foot = _data.Key;
                }
                break;
            case DecorateType.Hand:
                if (_data.isunlcok)
                {
                    _NowCharactorInfoData.hand = _data.Key;
                    _NowTempCharactorInfoData.hand = _data.Key;
                }
                else
                {
                    _NowTempCharactorInfoData.hand = _data.Key;
                }
                break;
            case DecorateType.Head:
                if (_data.isunlcok)
                {
                    _NowCharactorInfoData.head = _data.Key;
                    _NowTempCharactorInfoData.head = _data.Key;
                }
                else
                {
                    _NowTempCharactorInfoData.head = _data.Key;
                }
                break;
            case DecorateType.Rail:
                if (_data.isunlcok)
                {
                    _NowCharactorInfoData.rail = _data.Key;
                    _NowTempCharactorInfoData.rail = _data.Key;
                }
                else
                {
                    _NowTempCharactorInfoData.rail = _data.Key;
                }
                break;
        }

        NotificationCenter.DefaultCenter.PostNotification(this, "Close");
        GarageControl.single.playerDecorateControl.FreshView();

        if (!_data.isunlcok)
        {
            UnLockItem();
        }

    }

    /// <summary>
    /// unlockType 2 and 3 pass an empty string to ShowInfo, while 1 and 4 to 8 pass "LockThisItem";
    /// any other value opens nothing.
    /// </summary>
    public void UnLockItem()
    {

        switch (_data.unlockType)
        {
            case 1:
                UnlockItem.sington.ShowInfo(gameObject, _data, "LockThisItem");
                break;
            case 2:
                UnlockItem.sington.ShowInfo(gameObject, _data, string.Empty);
                break;
            case 3:
                UnlockItem.sington.ShowInfo(gameObject, _data, string.Empty);
                break;
            case 4:
                UnlockItem.sington.ShowInfo(gameObject, _data, "LockThisItem");
                break;
            case 5:
                UnlockItem.sington.ShowInfo(gameObject, _data, "LockThisItem");
                break;
            case 6:
                UnlockItem.sington.ShowInfo(gameObject, _data, "LockThisItem");
                break;
            case 7:
                UnlockItem.sington.ShowInfo(gameObject, _data, "LockThisItem");
                break;
            case 8:
                UnlockItem.sington.ShowInfo(gameObject, _data, "LockThisItem");
                break;
        }
    }

    /// <summary>
    /// Completes an unlock: marks the data unlocked, redraws, then repeats OnClick so the key now
    /// reaches the saved record as well, and plays the Buy sound.
    /// </summary>
    public void LockThisItem()
    {
        _data.isunlcok = true;
        SetLock(false);
        RefreshCellView();
        OnClick();
        MasterAudio.PlaySound("Buy");

    }
}
