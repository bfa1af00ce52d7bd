/*
 * Shows the unlock panel for a decorate item. ShowInfo stores the target object, item data and
 * method name, then SetButtonShow picks one of eight button panels from the item's unlock type and
 * slides it in with PlayAnimation. Each way to unlock (ad completed, diamonds spent, purchase
 * succeeded) calls the stored method on the target with SendMessage and then runs Close, which
 * slides the visible panel away. Update checks ad availability every frame to switch the ad
 * panels' ready and not-ready visuals.
 */
using UnityEngine;
using UnityEngine.UI;

using GameDataEditor;

using DG.Tweening;


/// <summary>
///  解锁物品面板
/// </summary>
public class UnlockItem : ZallalinComponent
{

    /// <summary>
    /// Assigned in Start, so it stays null until this component has started.
    /// </summary>
    public static UnlockItem sington;

    #region Attributes

    /// <summary>
    /// Receives SendMessage(function) when an unlock succeeds.
    /// </summary>
    public GameObject messTarget;
    /// <summary>
    /// Set only by ShowInfo. SetButtonShow and BuyButtonClicked read it, so ShowInfo must run
    /// before either.
    /// </summary>
    GDEDecorateItemData itemData;

    public Text adText, loginText, levelText, diamondText, diamondTextInTwo, realMoneyInTwo, onlyRealMoney, adTextRealMoney, adTextDiamond,diamondADText;

    public GameObject adButton, buyButton, levelButton, loginButton, twoWayButton, onlyMoneyButton, adAndRealmoneyButton, adAndDiamondButton;

    /// <summary>
    /// The panels that Close, CloseImmediate and SetButtonShow search. Each takes the first one
    /// active in the hierarchy.
    /// </summary>
    public GameObject[] buttonGroup;
    //当前起作用的函数
    public string function;
    public GameObject hasAd,noAd, hasAdTwoWay, noAdTwoWay, hasAdTwoWayDA, noAdTwoWayDA;

    /// <summary>
    /// A whole-number copy of the unlock number, used by the login and level messages.
    /// </summary>
    public int num;

    /// <summary>
    /// Length of each slide. Swapping panels takes twice this long.
    /// </summary>
    public float timeDuration;
    /// <summary>
    /// Panels rest at startPosition when shown and slide to endPosition when hidden.
    /// </summary>
    public Transform startPosition, endPosition;

    #endregion

    // Use this for initialization
    void Start()
    {
        sington = this;

        // Registers with the notification center under the name Close.
        NotificationCenter.DefaultCenter.AddObserver(this, "Close");
    }

    void Update()
    {
        // Runs only while the panel is active. Unlike the two branches below, the not-ready case
        // here leaves adText as it was.
        if (adButton.activeInHierarchy)
        {
            if (ZallalinSDK.Instance().IsRewardUnityVideoAdReady())
            {

                adText.text = "Watch Ad To Unlock";
                hasAd.SetActive(true);
                noAd.SetActive(false);
            }
            else
            {
                hasAd.SetActive(false);
                noAd.SetActive(true);
            }
        }


        if (adAndRealmoneyButton.activeInHierarchy)
        {
            if (ZallalinSDK.Instance().IsRewardUnityVideoAdReady())
            {

                adTextRealMoney.text = "Watch Ad To Unlock";
                hasAdTwoWay.SetActive(true);
                noAdTwoWay.SetActive(false);
            }
            else
            {
                adTextRealMoney.text = "No Ad";
                hasAdTwoWay.SetActive(false);
                noAdTwoWay.SetActive(true);
            }
        }

        if (adAndDiamondButton.activeInHierarchy)
        {
            if (ZallalinSDK.Instance().IsRewardUnityVideoAdReady())
            {

                adTextDiamond.text = "Watch Ad To Unlock";
                hasAdTwoWayDA.SetActive(true);
                noAdTwoWayDA.SetActive(false);
            }
            else
            {
                adTextDiamond.text = "No Ad";
                hasAdTwoWayDA.SetActive(false);
                noAdTwoWayDA.SetActive(true);
            }
        }
    }

    #region WatchAll
    //watch ad function every kind
    //当触发已有的事件的按钮被按下
    public void OnWatchAd()
    {
        // Does nothing when no method name has been stored. When no ad is ready, it shows an info
        // message instead.
        if (function != string.Empty)
        {
            if (ZallalinSDK.Instance().IsRewardUnityVideoAdReady())
            {
                ZallalinSDK.Instance().WatchRewardUnityVideoAd(this);
            }
            else
            {
                InfoWindowsCtrl.AddInfo(gameObject, "No Ad Available PLEASE CHECK YOUR INTERNET CONNECTION.");
            }
        }

    }

    //remind the observer to applay the event after watch ad
    public override void OnUnityVideoAdCompleted()
    {
        // With Unity's default SendMessage option, an error is logged if messTarget has no method
        // named function.
        messTarget.SendMessage(function);
        Close();
    }


    #endregion





    //关闭动画播放
    public void Close()
    {
        // Only the first active panel is slid out. If none is active, Close does nothing.
        int showIndex = -1;
        for (int i = 0; i < buttonGroup.Length; i++)
        {
            if (buttonGroup[i].activeInHierarchy)
            {
                showIndex = i;
                break;
            }
        }
        if (showIndex >= 0)
        {
            // The panel is deactivated only after the slide reaches endPosition.
            buttonGroup[showIndex].transform.DOMoveY(endPosition.position.y, timeDuration).OnComplete(delegate ()
            {
                buttonGroup[showIndex].SetActive(false);
            });
        }
    }
    /// <summary>
    /// Hides every active panel at once, with no tween.
    /// </summary>
    public void CloseImmediate()
    {
        for (int i = 0; i < buttonGroup.Length; i++)
        {
            if (buttonGroup[i].activeInHierarchy)
            {
                buttonGroup[i].SetActive(false);
            }

        }
    }


    #region ShowChoice
    //当需要解锁的方块被选择时 发送过来需要用到的信息
    //显示解锁物品按钮通过点和数值
    public void ShowInfo(GameObject target, GDEDecorateItemData data, string function = "")
    {
        // The panel is shown through UITween under the name WatchAdToUnlockItem before any button
        // is chosen.
        UITween.ShowTween("WatchAdToUnlockItem");

        //当表现弹出物品的时候要小方块变为整页的样式
        transform.localScale = Vector3.one;

        this.messTarget = target;

        itemData = data;
        num = (int)itemData.unlockType_Number;
        // Stored before SetButtonShow so that any unlock path started from the new button sends
        // the right method.
        this.function = function;
        SetButtonShow(itemData.unlockType);
    }

    //根据判断的字符串显示相应的button
    public void SetButtonShow(int type)
    {

        // Stays null when no panel is showing, which makes PlayAnimation slide the new button in
        // without first hiding another.
        GameObject closeButton = null;

        for (int i = 0; i < buttonGroup.Length; i++)
        {
            if (buttonGroup[i].activeInHierarchy)
            {
                closeButton = buttonGroup[i];
                break;
            }
        }


        // Types 1 to 8 each select one panel. Any other value leaves the current panel as it is.
        // For example, type 4 with an unlock number of 50 shows the buy panel with "* 50".
        switch (type)
        {
            // The ad panel's text is not set here, because Update sets it every frame.
            case 1:
                PlayAnimation(closeButton, adButton);
                break;
            case 2:
                PlayAnimation(closeButton, levelButton);
                levelText.text = "Complete level " + itemData.unlockType_Number;
                break;
            case 3:
                PlayAnimation(closeButton, loginButton);
                loginText.text = "Login for " + itemData.unlockType_Number + " days to unlock";
                break;
            case 4:
                PlayAnimation(closeButton, buyButton);
                diamondText.text = "* " + itemData.unlockType_Number;
                break;
            case 5:
                PlayAnimation(closeButton, onlyMoneyButton);
                onlyRealMoney.text = "$ " + itemData.UsdPrice.ToString();
                break;
            case 6:
                PlayAnimation(closeButton, twoWayButton);
                diamondTextInTwo.text = "* " + itemData.unlockType_Number;
                realMoneyInTwo.text = "$ " + itemData.UsdPrice.ToString();
                break;
            case 7:
                PlayAnimation(closeButton, adAndRealmoneyButton);
                // Writes the same label as case 6, since both panels share realMoneyInTwo.
                realMoneyInTwo.text = "$ " + itemData.UsdPrice.ToString();
                break;
            case 8:
                PlayAnimation(closeButton, adAndDiamondButton);
                diamondADText.text = "* " + itemData.unlockType_Number;
                break;
        }
    }
    #endregion

    #region LoginShow
    public void SetLoginMessage()
    {
        // Only counts 1 to 7 produce a message. Any other num shows nothing.
        switch (num)
        {
            case 1:
                InfoWindowsCtrl.AddInfo(gameObject, "You need login for 1st day");
                break;
            case 2:
                InfoWindowsCtrl.AddInfo(gameObject, "You need login for 2nd day");
                break;
            case 3:
                InfoWindowsCtrl.AddInfo(gameObject, "You need login for 3rd day");
                break;
            case 4:
                InfoWindowsCtrl.AddInfo(gameObject, "You need login for 4th day");
                break;
            case 5:
                InfoWindowsCtrl.AddInfo(gameObject, "You need login for 5th day");
                break;
            case 6:
                InfoWindowsCtrl.AddInfo(gameObject, "You need login for 6th day");
                break;
            case 7:
                InfoWindowsCtrl.AddInfo(gameObject, "You need login for 7th day");
                break;
            default:
                break;
        }
    }
    #endregion

    #region LevelShow
    public void SetLevelMessage()
    {
        InfoWindowsCtrl.AddInfo(gameObject, "This item won't be unlocked until you complete level " + num);
    }
    #endregion


    #region DiamondPurchase
    public void BuyButtonClicked()
    {
        // Example: with 120 diamonds and a cost of 50, the check passes and 70 remain. With 40
        // diamonds, only the warning appears.
        if (Main.Sington().GetUserData().nowDiamond >=
            itemData.unlockType_Number)
        {
            Main.Sington().GetUserData().nowDiamond -=
                                        (int)itemData.unlockType_Number;
            // Diamonds are deducted before the target's method runs and the panel closes.
            messTarget.SendMessage(function);
            Close();
        }
        else
        {
            InfoWindowsCtrl.AddInfo(gameObject, "Not enough diamonds!");
        }
    }

    public void OnRealMoneyBuy()
    {
        // Passes this component and the item's purchase key. BuySucceeded below finishes the
        // unlock.
        ZallalinSDK.Instance().BillItem(this, itemData.UsdBuyKey);
    }

    /// <summary>
    /// Sends the stored method and closes, the same as the ad and diamond paths.
    /// </summary>
    public override void BuySucceeded()
    {
        messTarget.SendMessage(function);
        Close();
    }
    #endregion


    /// <summary>
    /// Both paths use gameobject2, so it must not be null.
    /// </summary>
    public void PlayAnimation(GameObject gameobject1 = null, GameObject gameobject2 = null)
    {
        if (gameobject1 != null)
        {
            // Snaps the outgoing panel to startPosition first, so it always slides from the shown
            // position.
            gameobject1.transform.position = startPosition.position;
            gameobject1.SetActive(true);
            // The incoming panel appears only after the outgoing slide completes, so the two
            // panels never move at the same time.
            gameobject1.transform.DOMoveY(endPosition.position.y, timeDuration).OnComplete(delegate ()
            {
                gameobject1.SetActive(false);
                gameobject2.transform.position = endPosition.position;
                gameobject2.SetActive(true);
                gameobject2.transform.DOMoveY(startPosition.position.y, timeDuration);
            });
        }
        else
        {
            gameobject2.transform.position = endPosition.position;
            gameobject2.SetActive(true);
            gameobject2.transform.DOMoveY(startPosition.position.y, timeDuration);
        }

    }

}
