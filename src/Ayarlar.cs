/*
 * Loads saved settings into UI sliders and dropdowns at start, then every frame applies them to
 * cameras, music volume, screen resolution and quality level, and writes them back to PlayerPrefs.
 * Start fills the widgets first, so Update writes back stored values until the player changes
 * them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class Ayarlar : MonoBehaviour {

	public Slider Music;
	public Slider Distance;
    
	public Dropdown Quality;
	public Dropdown Control;
	public Dropdown Resolution;
	public Dropdown Correction;

	public AudioSource Muzik;
	/// <summary>
	/// Outside Garage, index 7 is read, so the array needs at least eight slots, and all must be
	/// non-null before the distance loop reads them.
	/// </summary>
	public Camera[] Kameralar;

	void Start(){

		// Missing keys read as 0, so a first launch starts with zero music volume.
		Music.value = PlayerPrefs.GetFloat("Music");
		Distance.value = PlayerPrefs.GetInt("Distance");

		Quality.value = PlayerPrefs.GetInt ("Quality");
		Control.value = PlayerPrefs.GetInt ("Control");
		Resolution.value = PlayerPrefs.GetInt ("Resolution");
		Correction.value = PlayerPrefs.GetInt ("Correction");
	
	}

	void Update () {

        if (Application.loadedLevelName != "Garage" && Kameralar[7] == null)
        {
            // Slot 7 comes from the third ChangeScreens entry on the object tagged "Kameralar";
            // once set, it is not looked up again.
            Kameralar[7] = GameObject.FindGameObjectWithTag("Kameralar").GetComponent<ChangeScreen>().ChangeScreens[2].GetComponent<Camera>();
        }

        for (int i = 0; i < Kameralar.Length ; i++)
        {
            Kameralar[i].farClipPlane = Distance.value;
            // The distance is stored as an int, so 450.7 is saved as 450.
            PlayerPrefs.SetInt("Distance", (int)Distance.value);
        }

		if(Application.loadedLevelName != "Garage"){
			this.GetComponent<AndroidPhone>().Kontrol = Control.value;
		}

		PlayerPrefs.SetInt ("Control", Control.value);

		Muzik.volume = Music.value;
		PlayerPrefs.SetFloat ("Music", Music.value);

        for (int i = 0; i < Kameralar.Length; i++){
            // Value 0 turns color correction on for each camera, and value 1 turns it off.
            if (Correction.value == 0) {
                Kameralar[i].GetComponent<ColorCorrectionCurves>().enabled = true;
                PlayerPrefs.SetInt("Correction", 0);
            }
			if (Correction.value == 1) {
                Kameralar[i].GetComponent<ColorCorrectionCurves>().enabled = false;
                PlayerPrefs.SetInt("Correction", 1);
            }
        }
		
		// Each index sets a fullscreen size, so 1 gives 1024x600; any other index changes nothing
		// and is not saved.
		if (Resolution.value == 0) {
            Screen.SetResolution(800,480,true);
			PlayerPrefs.SetInt ("Resolution", Resolution.value);
		}
		if (Resolution.value == 1) {
			Screen.SetResolution(1024,600,true);
			PlayerPrefs.SetInt ("Resolution", Resolution.value);
		}
		if (Resolution.value == 2) {
            Screen.SetResolution(1280, 720, true);
			PlayerPrefs.SetInt ("Resolution", Resolution.value);
		}

		// Indices 0 to 5 are passed through unchanged as the quality level.
		if (Quality.value == 0) {
			QualitySettings.SetQualityLevel(0);
			PlayerPrefs.SetInt ("Quality", Quality.value);
		}
		if (Quality.value == 1) {
			QualitySettings.SetQualityLevel(1);
			PlayerPrefs.SetInt ("Quality", Quality.value);
		}
		if (Quality.value == 2) {
			QualitySettings.SetQualityLevel(2);
			PlayerPrefs.SetInt ("Quality", Quality.value);
		}
		if (Quality.value == 3) {
			QualitySettings.SetQualityLevel(3);
			PlayerPrefs.SetInt ("Quality", Quality.value);
		}
		if (Quality.value == 4) {
			QualitySettings.SetQualityLevel(4);
			PlayerPrefs.SetInt ("Quality", Quality.value);
		}
		if (Quality.value == 5) {
			QualitySettings.SetQualityLevel(5);
			PlayerPrefs.SetInt ("Quality", Quality.value);
		}
	}


}
