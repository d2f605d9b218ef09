/*
 * Shows one of three cars and its matching feature panel, chosen by an index stored in PlayerPrefs
 * under Database. NextCars and BackCars only step the index. Update then wraps it into 0 to 2,
 * saves it and toggles the arrays every frame.
 */
using UnityEngine;

public class NextCar : MonoBehaviour {

	//PlayerPrefs Yardımıyla Arabaların Database Olarak Kayıt Altına Alıyoruz.
	
	public GameObject[] Cars;
	public GameObject[] Features;

    public string Database;

    private int Number;

    void Start() 
	{
        
        Number = PlayerPrefs.GetInt(Database);
	}
	void Update () 
	{
        // Wrap example: Next at 2 gives 3, which is read here as 0; Back at 0 gives -1, which is
        // read as 2.
        if (Number > 2)
        {
            Number = 0;
        }
        if (Number < 0)
        {
            Number = 2;
        }
        PlayerPrefs.SetInt(Database, Number);
        
        SetActivateFeaturesandCars ();
	}

	//Arabaları ve Niteliklerini Aktif ve Deaktive Ediyoruz.
	void SetActivateFeaturesandCars () 
	{
        // Cars and Features each need at least three entries, since indices 0 to 2 are set
        // directly.
        if (Number == 0)
        {

            Cars[0].SetActive(true);
            Cars[1].SetActive(false);
            Cars[2].SetActive(false);

            Features[0].SetActive(true);
            Features[1].SetActive(false);
            Features[2].SetActive(false);
        }
        if (Number == 1)
        {
            Cars[0].SetActive(false);
            Cars[1].SetActive(true);
            Cars[2].SetActive(false);

            Features[0].SetActive(false);
            Features[1].SetActive(true);
            Features[2].SetActive(false);
        }
        if (Number == 2)
        {
            Cars[0].SetActive(false);
            Cars[1].SetActive(false);
            Cars[2].SetActive(true);
            
            Features[0].SetActive(false);
            Features[1].SetActive(false);
            Features[2].SetActive(true);
        }
	}

    public void NextCars() 
	{
        Number++;
	}

    public void BackCars()
    {
        Number--;
	}
}
