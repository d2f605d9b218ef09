/*
 * Paints Body with one of seven fixed colours chosen by an index kept in PlayerPrefs under
 * ColorString. Buttons and the C key write the index. Every frame ColorSelect applies it,
 * reloading the saved value through Start between checks, so the index applied matches the stored
 * one.
 */
using UnityEngine;

public class ColorSelectSystem : MonoBehaviour {

	//PlayerPrefs Yardımıyla Arabaların Database Olarak Kayıt Altına Alıyoruz.
	
	public GameObject Body;
	public string ColorString;
    private int ColorBody;
    public bool ResetColor;
  	
	void Start () 
	{
		
		// GetInt returns 0 when the key is missing, so a fresh install starts on colour 0.
		ColorBody  = PlayerPrefs.GetInt(ColorString);

    }

    void Update()
    {
        // While ResetColor is set, index 0 is written and reloaded every frame, overriding the
        // buttons and the C key.
        if (ResetColor != false)
        {
            PlayerPrefs.SetInt(ColorString, 0);
            Start();
        }
        ColorSelect();

        if (Input.GetKeyDown(KeyCode.C))
        {
            // Cycles from 0 to 6: pressing at 6 gives 7, which wraps to 0, and the result is saved
            // at once.
            ColorBody++;
            if (ColorBody > 6)
            {
                ColorBody = 0;
            }
            PlayerPrefs.SetInt(ColorString, ColorBody);
        }

	}

	private void ColorSelect () 
	{
   
        // Renderer.material gives this renderer its own material instance, so only Body changes.
        // An index outside 0 to 6 leaves the colour as it was.
        if (ColorBody == 0)
        {

            Body.GetComponent<Renderer>().material.color = new Color(0.4577079f, 0.2922214f, 0, 1);
          

        }
        Start();
   
        if (ColorBody == 1)
        {
            Body.GetComponent<Renderer>().material.color = new Color(0, 0f, 0.2270291f, 1);


        }
        Start();

        if (ColorBody == 2)
        {
            Body.GetComponent<Renderer>().material.color = new Color(0.2636397f, 0, 0, 1);


        }
        Start();

        if (ColorBody == 3)
        {
            Body.GetComponent<Renderer>().material.color = new Color(0, 0.1794233f, 0, 1);


        }
        Start();

  
        if (ColorBody == 4)
        {
            Body.GetComponent<Renderer>().material.color = new Color(0.2233615f, 0, 0.1574556f, 1f);


        }
        Start();

        if (ColorBody == 5)
        {
            Body.GetComponent<Renderer>().material.color = new Color(0, 0, 0, 1f);
        }
        Start();

        if (ColorBody == 6)
        {

            Body.GetComponent<Renderer>().material.color = new Color(0.5073529f, 0.5073529f, 0.5073529f, 1f);
        }
        Start();
    
   }

	void Kaydet () 
	{
        PlayerPrefs.SetInt(ColorString, ColorBody);
	}

    //Kaydetmek için 7 adet buton

    public void ColorBody0() 
	{
        ColorBody = 0;
        Kaydet();
	}

    public void ColorBody1()
    {
        ColorBody = 1;
        Kaydet();
	}

    public void ColorBody2()
    {
        ColorBody = 2;
        Kaydet();
	}

    public void ColorBody3()
    {
        ColorBody = 3;
        Kaydet();
	}

    public void ColorBody4()
    {
        ColorBody = 4;
        Kaydet();
	}

    public void ColorBody5()
    {
        ColorBody = 5;
        Kaydet();
	}

    public void ColorBody6()
    {
        ColorBody = 6;
        Kaydet();
	}

}
