/*
 * A remove-ads purchase button. Its image is hidden while the SDK's interstitial flag is off, and
 * pointer release starts a purchase of key only while that flag is on. BuySucceeded turns off
 * banner, interstitial and house ads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class UsdRemoveADButton : ZallalinComponent, IPointerUpHandler
{
    public string key= "RemoveAD";
    private void Start()
    {
        if (!ZallalinSDK.Instance().isAdmobInterstitialOpen)
        {
            GetComponent<Image>().enabled = false;
        }
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (ZallalinSDK.Instance().isAdmobInterstitialOpen)
        {
            Debug.Log("OnPointerUp");
            ZallalinSDK.Instance().BillItem(this, key);
        }
    }

    public override void BuySucceeded()
    {
           ZallalinSDK.Instance().CloseAdMobeBannerAllTheTime();
        ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
        ZallalinSDK.Instance().CloseHouseAdAllTheTime();

        // PlayerPrefs keeps this flag after the app closes.
        PlayerPrefs.SetInt("RemoveLargeHouseAD", 1);
        GetComponent<Image>().enabled = false;
 
    }
}
