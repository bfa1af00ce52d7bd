/*
 * Closet tab button: FillData puts one sprite on all its images, and a click marks it chosen after
 * posting SetUnchoosed, which every tab observes, so only the clicked tab stays selected.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SheetButton : MonoBehaviour
{

    public Image[] iconImage;
    public ThreeStateButton threeStateButton;
    public string dataKey = string.Empty;
    public DecorateType type = DecorateType.Back;
    public List<GameDataEditor.GDEDecorateItemData> decorateItemDatas = new List<GameDataEditor.GDEDecorateItemData>();
    // Use this for initialization
    void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "SetUnchoosed");
        threeStateButton._button.onClick.AddListener(() =>
        {
            SetChoosed();
        });
    }


    public void SetChoosed()
    {
        // Posting first lets the clear reach all tabs before this one is marked chosen.
        NotificationCenter.DefaultCenter.PostNotification(this, "SetUnchoosed");
        threeStateButton.SetChoosed(true);
    }

    public void FillData(Sprite _sprite)
    {
        for (int i = 0; i < iconImage.Length; i++)
        {
            iconImage[i].sprite = _sprite;
            iconImage[i].SetNativeSize();
        }
    }

    public void SetUnchoosed()
    {
        threeStateButton.SetChoosed(false);
    }

}
