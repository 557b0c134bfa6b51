using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shows the banner ad on the title screen unless no-ads is owned; IAPManager removes it when
/// no-ads is bought or restored.
/// </summary>
public class adObject_script : MonoBehaviour
{
    public static bool noAdsEnabled;
    public static BannerView bannerAd;

    // Start is called before the first frame update
    void Start()
    {
        if (!noAdsEnabled)
        {
            bannerAd = new BannerView("YOUR_ADMOB_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
            AdRequest request = new AdRequest.Builder().Build();
            bannerAd.LoadAd(request);
        }
    }

    public static void destroyBanner()
    {
        bannerAd.Destroy();
        bannerAd = null;
    }
}
