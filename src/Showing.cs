/*
 * Runs the in-level fuel countdown that nearly freezes play behind an ad screen, and drives the
 * banner flags on BannerTop and BannerBottom on the same object. Each frame, Find lazily caches
 * scene objects by tag according to the loaded scene name, and the two ad methods read them.
 * IsThereInternet runs last, so ad decisions use the previous frame's reachability, and the first
 * frame sees Internet as false. Close restores play afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;


public class Showing : MonoBehaviour {
	
private Image Fueling;

	private GameObject Loading,Levels,Paused,Canvas,Missions;
    private float Saniye = 5f;

    public Text Loadings;
    public Text FuelingOver;

    public GameObject Exit;
    public GameObject Advertisement;

    public int Min;
    public int Max;

    public float Second;


    private bool Internet;

   

  


    private void Awake()
    {
 
        Find();
    }
    private void Update()
    {
        Find();
        BannerShowAds();
        InterstitialShowAds();
        IsThereInternet();
    }

    private void Find()
        {
        // Garage needs only Levels, other scenes except Start need the HUD objects, and Loading is
        // sought in every scene. The null checks repeat each search until the tag is found.
        if (Application.loadedLevelName == "Garage")
        {
            if (Levels == null)
            {

                Levels = GameObject.FindGameObjectWithTag("Levels");
            }
        }
        else if (Application.loadedLevelName != "Garage" && Application.loadedLevelName != "Start")
        {
            if (Fueling == null)
            {
                   Fueling = GameObject.FindGameObjectWithTag("Fueling").GetComponent<Image>();
            }

            if (Canvas == null)
            {
                Canvas = GameObject.FindGameObjectWithTag("Canvas");
            }

            if (Paused == null)
            {
                Paused = GameObject.FindGameObjectWithTag("Paused");
            }
            if (Missions == null)
            {
                Missions = GameObject.FindGameObjectWithTag("MissionManager");
            }

        }
       
         if (Loading == null)
         {
             Loading = GameObject.FindGameObjectWithTag("Loading");
         }

    }

    private void BannerShowAds()
    {
        if (Internet != false)
        {
            // A non-null Levels takes the Garage branch, where both banners show only while Levels
            // is active in Garage.
            if (Levels != null)
            {
                if (Levels.activeSelf != false && Application.loadedLevelName == "Garage")
                {
                    gameObject.GetComponent<BannerTop>().reklamDurumu = true;
                    gameObject.GetComponent<BannerBottom>().reklamDurumu = true;
                }
                else
                {
                    gameObject.GetComponent<BannerTop>().reklamDurumu = false;
                    gameObject.GetComponent<BannerBottom>().reklamDurumu = false;
                }

            }
            else if (Application.loadedLevelName != "Start")
            {
                // In a level, banners show when exactly one of Loading and Paused is
                // active, and hide otherwise.
                if (Loading.activeSelf != false && Paused.activeSelf != true)
                {
                    gameObject.GetComponent<BannerTop>().reklamDurumu = true;
                    gameObject.GetComponent<BannerBottom>().reklamDurumu = true;
                }
                else if (Loading.activeSelf != true && Paused.activeSelf != false)
                {
                    gameObject.GetComponent<BannerTop>().reklamDurumu = true;
                    gameObject.GetComponent<BannerBottom>().reklamDurumu = true;
                }
                else
                {
                    gameObject.GetComponent<BannerTop>().reklamDurumu = false;
                    gameObject.GetComponent<BannerBottom>().reklamDurumu = false;
                }
            }
        }
    }


    private void InterstitialShowAds()
    {
        if (Application.loadedLevelName != "Garage" && Application.loadedLevelName != "Start" && Internet != false)
        {
            if (Paused.activeSelf != true)
            {
                if (Exit.activeSelf != true)
                {
                    // This counts in fixed steps per frame rather than by Time.deltaTime, so it
                    // keeps moving while timeScale is 0.01. At 60 fps, 0.02 per frame is 1.2 per
                    // second.
                    Second -= 0.02f;
                    if (Second > 5f && Second < 10f)
                    {
                        // When Second starts above 10, Saniye loses 5 over the 250 frames Second
                        // spends between 10 and 5, so the warning countdown ends about when the ad
                        // screen starts.
                        Saniye -= 0.02f;

                    }
                }
                if (Saniye > 0f && Saniye < 5f)
                {
                    FuelingOver.enabled = true;
                    FuelingOver.text = "Fuel is running out, please wait. " + Saniye.ToString("0");
                }
                if (Second > 1f && Second < 5f)
                {
                    // While Second is between 1 and 5, the game is nearly frozen, audio is paused
                    // and the HUD is swapped for Advertisement.
                    Time.timeScale = 0.01f;
                    AudioListener.pause = true;
                    Canvas.SetActive(false);
                    Missions.SetActive(false);
                    Advertisement.SetActive(true);
                    Loadings.text = "Getting Fuel, please wait. ";
                    // The % format multiplies by 100, so Second 3.5 prints 350%.
                    Loadings.text += Second.ToString("%000");
                    gameObject.GetComponent<BannerTop>().reklamDurumu = true;
                    gameObject.GetComponent<BannerBottom>().reklamDurumu = true;
                }

                if (Second > 0f && Second < 1f)
                {
                    gameObject.GetComponent<BannerTop>().reklamDurumu = false;
                    gameObject.GetComponent<BannerBottom>().reklamDurumu = false;
                    Interstitial.showAd = true;

                    // Once Exit is shown, the decrement above stops and Second holds its new value
                    // until Close hides Exit.
                    Exit.SetActive(true);

                    // Integer Random.Range excludes Max, so Second becomes a whole number from Min
                    // to Max - 1.
                    Second = Random.Range(Min, Max);

                    Loadings.text = "Fuel was taken!";


                }



                // The bar is full at Second 50 and empty at 0; for example, Second 25 fills half.
                Fueling.fillAmount = 0.02f * Second;
            }

            // While Loading is active, the timer is re-rolled every frame and the warning reset,
            // so the countdown starts only after loading ends.
            if (Loading.activeSelf != false)
            {
                Second = Random.Range(Min, Max);

                FuelingOver.enabled = false;


                Saniye = 5f;
            }
        }
        else
        {
            FuelingOver.enabled = false;

            Advertisement.SetActive(false);
        }

    }

    private void IsThereInternet()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Internet = false;
        }
        else
        {
            Internet = true;
        }
    }


    public void Close()
    {
        // Puts back the time scale, audio, HUD and fuel bar that the ad screen changed, and
        // refills the warning countdown.
        Saniye = 5f;
        Time.timeScale = 1f;
        Fueling.fillAmount = 1f;
        FuelingOver.enabled = false;
        Exit.SetActive(false);
        AudioListener.pause = false;
        Canvas.SetActive(true);
        Missions.SetActive(true);
        Advertisement.SetActive(false);
    }
}
