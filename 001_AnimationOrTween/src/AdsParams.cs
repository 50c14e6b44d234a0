/// <summary>
/// Ad switches. ShuaZuan (free gems through the pay call) is never on. A failed fight may be
/// continued once with a video ad; pausing shows an interstitial.
/// </summary>
public class AdsParams
{
    public static readonly bool ShuaZuan = false;
    public static bool HasToShowAds = true;
    public static bool CanContinueWithVideoAds = true;

    public void Pause()
    {
        Singleton<SinglePay>.Instance.ShowInterstitial();
    }
}
