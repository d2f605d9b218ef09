using UnityEngine;

/// <summary>
/// Hands the player's car its pedal and steering. Kontrol 0 steers with the left and right
/// buttons, Kontrol 1 by tilting the phone; the gas and brake buttons work with both.
/// </summary>
public class AndroidPhone : MonoBehaviour {

	public int Kontrol;

	private CarPhysics Araba;
	private float Pedal;
	private float Yon;

	void Start ()
	{
		Araba = GameObject.FindGameObjectWithTag("Player").GetComponent<CarPhysics>();
	}

	void Update ()
	{
		Araba.Pedal = Pedal;

		if (Kontrol == 0)
		{
			Araba.Direksiyon = Yon;
		}
		if (Kontrol == 1)
		{
			Araba.Direksiyon = Input.acceleration.x;
		}
	}

	//Butonlar: basilinca degeri, birakilinca 0 verilir.
	public void GazFren (float Deger)
	{
		Pedal = Deger;
	}

	public void SagSol (float Deger)
	{
		Yon = Deger;
	}
}
