using UnityEngine;
using UnityEngine.UI;

public class DashboardDisplay : MonoBehaviour {

	CarPhysics Player;

	public Text MphUIText;
	public Text GearUIText;
	public RectTransform RPMNeedle;
	public RectTransform KMHNeedle;


	// Use this for initialization
	void Start () 
	{
		if(Player==null)
		{
		Player = GameObject.FindGameObjectWithTag ("Player").GetComponent<CarPhysics> ();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		//Araç vites kutusu
		GearUIText.text = Player.CurrentGear.ToString("0");
		//Araç hızı
		MphUIText.text = Player.Mph.ToString ("000");

		// The speed needle turns one degree clockwise per km/h, so 90 km/h sits at -90 degrees.
		KMHNeedle.transform.eulerAngles = new Vector3(KMHNeedle.transform.eulerAngles.x,KMHNeedle.transform.eulerAngles.y,-Player.Kmh);

		// Revs come from the engine audio pitch. Pitch 0 points at -90 degrees, and each 1.0 of
		// pitch adds 290 degrees clockwise.
		RPMNeedle.transform.eulerAngles = new Vector3(RPMNeedle.transform.eulerAngles.x,RPMNeedle.transform.eulerAngles.y,-90f-Player.Engine.GetComponent<AudioSource>().pitch * 290);

		//Arabanın Kmh Ve Rpm Hesaplamaları
	}
}
