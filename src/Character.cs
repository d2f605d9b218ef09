/*
 * Hides Player while the ChangeScreen on the "Kameralar" object reports WhicScreen 2, and shows it
 * otherwise.
 */
using UnityEngine;

public class Character : MonoBehaviour {

	public GameObject Player;
	
	private ChangeScreen Screen;
	
	void Start ()
	{
		Screen = GameObject.FindGameObjectWithTag("Kameralar").GetComponent<ChangeScreen>();	
	}
	
	void Update ()
	{
		if(Screen.WhicScreen==2)
		{
			Player.SetActive(false);
		}
		else
		{
			Player.SetActive(true);
		}
	}
}
