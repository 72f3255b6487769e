/*
 * One shared instance hands interstitial and banner show and hide requests straight to the static
 * Unity Ads calls.
 */
using UnityEngine.Advertisements;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public void ShowInterstitail()
    {
        Advertisement.Show();
    }

    public void showBanner()
    {
        Advertisement.Banner.Show();
    }

    public void hideBanner()
    {
        Advertisement.Banner.Hide();
    }
}
