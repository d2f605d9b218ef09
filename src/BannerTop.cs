/*
 * Loads a smart banner ad at the top of the screen in Start, then each frame shows or hides it by
 * reklamDurumu and keeps one instance alive across scenes.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class BannerTop : MonoBehaviour {

    private static BannerTop Obje = null;

    public string ID;
    [HideInInspector]
    public bool reklamDurumu;

    private BannerView reklamObjesi;

	public void Start ()
	{
        reklamObjesi = new BannerView(ID, AdSize.SmartBanner, AdPosition.Top);
        var reklamYükleyici = new AdRequest.Builder().Build();
        reklamObjesi.LoadAd(reklamYükleyici);
	}
	
    private void Update()
    {
        Reklam();
        DontDestroyBanner();
    }
	
	private void Reklam () 
	{
        if (reklamDurumu)
        {
            reklamObjesi.Show();
        }
        else
        {
            reklamObjesi.Hide();
        }
	}
    private void DontDestroyBanner()
    {
        // The first instance here is kept via DontDestroyOnLoad; any later one destroys its own
        // banner and game object.
        if (Obje == null)
        {
            Obje = this;
            DontDestroyOnLoad(this);
        }
        else if (this != Obje)
        {
            reklamObjesi.Destroy();
            Destroy(gameObject);
        }
    }
}
