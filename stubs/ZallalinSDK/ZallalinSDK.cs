// Stand-in for the Zallalin ad and billing SDK (ZallalinSDK, ZallalinComponent, ZallalinAdMobBanner;
// global namespace). Nothing is sold and no ad network exists: BillItem answers unpaid (logs, never
// calls BuySucceeded) and no rewarded video is ready, unless a test's own call says otherwise:
//     ZallalinSDK.approveBilling = true;   // BillItem then calls the buyer's BuySucceeded()
//     ZallalinSDK.videoReady = true;       // IsRewardUnityVideoAdReady() true; watching calls OnUnityVideoAdCompleted()
// Both default to false. They live on the SDK object, made on demand on a DontDestroyOnLoad
// GameObject, so EngineHost.Reset (which destroys it) sets them back. Interstitials, banner and
// house ad start on; the Close...AllTheTime calls turn them off. ZallalinSDK.lastBillKey and
// lastInterstitialPlace record the last request.
using UnityEngine;

public class ZallalinSDK : MonoBehaviour
{
    static ZallalinSDK instance;
    bool approve;
    bool video;

    public bool isAdmobInterstitialOpen = true;
    public bool isAdmobBannerOpen = true;
    public bool isHouseAdOpen = true;
    public string lastBillKey;
    public string lastInterstitialPlace;

    public static ZallalinSDK Instance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject("ZallalinSDK");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<ZallalinSDK>();
        }
        return instance;
    }

    /// <summary>Test switch: purchases succeed.</summary>
    public static bool approveBilling { set { Instance().approve = value; } }

    /// <summary>Test switch: a rewarded video is ready.</summary>
    public static bool videoReady { set { Instance().video = value; } }

    public bool IsRewardUnityVideoAdReady()
    {
        return video;
    }

    public void WatchRewardUnityVideoAd(ZallalinComponent _listener)
    {
        if (!video) return;
        Debug.Log("ZallalinSDK: rewarded video watched");
        _listener.OnUnityVideoAdCompleted();
    }

    public void BillItem(ZallalinComponent _buyer, string _key)
    {
        lastBillKey = _key;
        if (!approve)
        {
            Debug.Log("ZallalinSDK: purchase of " + _key + " not paid");
            return;
        }
        _buyer.BuySucceeded();
    }

    public void ShowInterstisialAdmob(string _place)
    {
        if (!isAdmobInterstitialOpen) return;
        lastInterstitialPlace = _place;
        Debug.Log("ZallalinSDK: interstitial " + _place);
    }

    public void CloseAdMobeBannerAllTheTime() { isAdmobBannerOpen = false; }

    public void CloseAdMobeInterstitialAllTheTime() { isAdmobInterstitialOpen = false; }

    public void CloseHouseAdAllTheTime() { isHouseAdOpen = false; }
}

/// <summary>Base of the game's buyers and ad watchers: the SDK calls these back.</summary>
public class ZallalinComponent : MonoBehaviour
{
    public virtual void BuySucceeded()
    {
    }

    public virtual void OnUnityVideoAdCompleted()
    {
    }
}

/// <summary>The banner; it shows only while banners are on.</summary>
public class ZallalinAdMobBanner : MonoBehaviour
{
    public bool isShowing;

    public void LoadBannerAd()
    {
        isShowing = ZallalinSDK.Instance().isAdmobBannerOpen;
    }

    public void CloseBanner()
    {
        isShowing = false;
    }
}
