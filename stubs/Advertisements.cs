// Stand-in for the Unity Ads service: it shows nothing and prints one line for each interstitial, banner shown and banner hidden.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show()
        {
            Debug.Log("ad: interstitial");
        }

        public static class Banner
        {
            public static void Show()
            {
                Debug.Log("ad: banner shown");
            }

            public static void Hide()
            {
                Debug.Log("ad: banner hidden");
            }
        }
    }
}
