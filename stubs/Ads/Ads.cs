// Stand-in for the game's ad services: the rectangle banner and the ad caller. No ad is shown or
// fetched; each keeps whether its banner is requested to show, so that a test can read it.
using UnityEngine;

public class RectangleBannerAd_aa : MonoBehaviour
{
    public bool showing;

    public void RequestBanner()
    {
        showing = true;
    }

    public void HideBanner()
    {
        showing = false;
    }
}

public class AdsCallerManager : MonoBehaviour
{
    public bool showing;

    public void RequestBanner()
    {
        showing = true;
    }

    public void HideBanner()
    {
        showing = false;
    }
}
