// Stand-ins for the two ad services that the scripts call: no ad network is reachable here, so each
// call prints one line that names it; no ad is shown, so none rewards.
using UnityEngine;

public class adcall
{
    public static adcall instance = new adcall();

    public void showbanner() => Debug.Log("adcall.showbanner");

    public void HideBanner() => Debug.Log("adcall.HideBanner");

    public void ineter() => Debug.Log("adcall.ineter");
}

public class GoogleMobileAdsDemoScript
{
    public static GoogleMobileAdsDemoScript instance = new GoogleMobileAdsDemoScript();

    public void RequestRewardBasedVideo() => Debug.Log("GoogleMobileAdsDemoScript.RequestRewardBasedVideo");

    public void ShowRewardBasedVideo() => Debug.Log("GoogleMobileAdsDemoScript.ShowRewardBasedVideo");

    public void Complete_Ad() => Debug.Log("GoogleMobileAdsDemoScript.Complete_Ad");

    public void Fail_Ad() => Debug.Log("GoogleMobileAdsDemoScript.Fail_Ad");

    public void Pause_Ad() => Debug.Log("GoogleMobileAdsDemoScript.Pause_Ad");
}
