using UnityEngine;

/// <summary>
/// Player's car. AndroidPhone sets Pedal (-1 brake to 1 gas) and Direksiyon (-1 left to 1 right);
/// the car moves with Translate and keeps its speed in Hiz, in units per second.
/// </summary>
public class CarPhysics : MonoBehaviour {

	public GameObject Engine;              // Motor sesi olan obje

	[Header("Yapılandırmalar")]
	public float MaksimumHiz = 50f;        // 180 km/h
	public float Hizlanma = 6f;            // Gaz basiliyken saniyede artis
	public float Fren = 20f;               // Fren basiliyken saniyede azalma
	public float Surtunme = 2f;            // Pedal birakilinca saniyede azalma
	public float DonusHizi = 60f;          // Tam direksiyonda saniyede derece
	public float[] Vitesler = { 30f, 60f, 100f, 140f, 180f }; // Her vitesin en yuksek km/h

	[HideInInspector]
	public float Pedal;
	[HideInInspector]
	public float Direksiyon;

	public float Hiz;
	public int CurrentGear;
	public float Kmh;
	public float Mph;

	void Update ()
	{
		if (Pedal > 0)
		{
			Hiz += Pedal * Hizlanma * Time.deltaTime;
		}
		else if (Pedal < 0)
		{
			Hiz += Pedal * Fren * Time.deltaTime;
		}
		else
		{
			Hiz -= Surtunme * Time.deltaTime;
		}
		if (Hiz > MaksimumHiz)
		{
			Hiz = MaksimumHiz;
		}
		if (Hiz < 0)
		{
			Hiz = 0;
		}

		if (Hiz > 0)
		{
			transform.Rotate(new Vector3(0, Direksiyon * DonusHizi * Time.deltaTime, 0));
			transform.Translate(Vector3.forward * Hiz * Time.deltaTime);
		}

		Kmh = Hiz * 3.6f;
		Mph = Kmh * 0.621371f;

		// The gear is the first whose top speed is not passed; the pitch is where Kmh lies in it.
		float Alt = 0;
		CurrentGear = 1;
		while (CurrentGear < Vitesler.Length && Kmh > Vitesler[CurrentGear - 1])
		{
			Alt = Vitesler[CurrentGear - 1];
			CurrentGear++;
		}
		Engine.GetComponent<AudioSource>().pitch = (Kmh - Alt) / (Vitesler[CurrentGear - 1] - Alt);
	}
}
