using UnityEngine;
using UnityEngine.UI;

public class CarSelectSystem : MonoBehaviour {

	//PlayerPrefs Yardımıyla Arabaların Database Olarak Kayıt Altına Alıyoruz.
	//Ve Garaja ile Oyun Sahnesini Haberleştiriyoruz.

	public string SelectCar;


	public int Level;
	public bool ResetSelect;
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	
		// While ResetSelect is on the saved car is forced to 0 every frame, overriding the
		// buttons.
		if(ResetSelect!=false)
    	{
       	 PlayerPrefs.SetInt(SelectCar,0);
    	}

		Level	= PlayerPrefs.GetInt(SelectCar);
	
	}

	/// <summary>
	/// Button handlers that save a car index under SelectCar, which Update reads back into Level on
	/// the next frame.
	/// </summary>
	public void Car0()
	{
		PlayerPrefs.SetInt(SelectCar,0);
	}
	public void Car1()
	{
		PlayerPrefs.SetInt(SelectCar,1);
	}
	public void Car2()
	{
		PlayerPrefs.SetInt(SelectCar,2);
	}
	public void Car3()
	{
		PlayerPrefs.SetInt(SelectCar,3);
	}
	public void Car4()
	{
		PlayerPrefs.SetInt(SelectCar,4);
	}
	public void Car5()
	{
		PlayerPrefs.SetInt(SelectCar,5);
	}
	public void Car6()
	{
		PlayerPrefs.SetInt(SelectCar,6);
	}
}
