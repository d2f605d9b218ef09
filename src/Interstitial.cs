using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Interstitial ad shown once when Showing sets showAd at the end of a fuel break; the next one is
/// loaded at once. Lives on the banner object that is kept across scene loads.
/// </summary>
public class Interstitial : MonoBehaviour {

    public string ID;
    public static bool showAd;

    private InterstitialAd reklamObjesi;

	public void Start ()
	{
        ReklamYukle();
	}

    private void Update()
    {
        if (showAd && reklamObjesi.IsLoaded())
        {
            reklamObjesi.Show();
            showAd = false;
            ReklamYukle();
        }
    }

    private void ReklamYukle()
    {
        reklamObjesi = new InterstitialAd(ID);
        var reklamYükleyici = new AdRequest.Builder().Build();
        reklamObjesi.LoadAd(reklamYükleyici);
    }
}
