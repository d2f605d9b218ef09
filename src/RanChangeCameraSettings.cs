/*
 * Every 10 seconds this picks one of four cameras at random and leaves only
 * RandomCamera[WhichCamera] active. Each pick has a 1-in-10 chance of setting WhicScreen to 4.
 */
using UnityEngine;

public class RanChangeCameraSettings : MonoBehaviour {
public int WhichCamera;
public GameObject[] RandomCamera;
private bool TimeBool;
private ChangeScreen Screen;
public float Times = 10f;
	
	void Start () 
	{
		RandomCamera[0].SetActive(true);
		RandomCamera[1].SetActive(false);
		RandomCamera[2].SetActive(false);
		RandomCamera[3].SetActive(false);
		TimeBool = true;
	Screen = GameObject.FindGameObjectWithTag("Kameralar").GetComponent<ChangeScreen>();
	}
	
	
	void Update () 
	{
		TimeStart();
		
		// Any WhichCamera outside 0 to 3 leaves the cameras as they were.
		if(WhichCamera==0)
		{
			RandomCamera[0].SetActive(true);
			RandomCamera[1].SetActive(false);
			RandomCamera[2].SetActive(false);
			RandomCamera[3].SetActive(false);
		}
		if(WhichCamera==1)
		{
			RandomCamera[0].SetActive(false);
			RandomCamera[1].SetActive(true);
			RandomCamera[2].SetActive(false);
			RandomCamera[3].SetActive(false);
		}
		if(WhichCamera==2)
		{
			RandomCamera[0].SetActive(false);
			RandomCamera[1].SetActive(false);
			RandomCamera[2].SetActive(true);
			RandomCamera[3].SetActive(false);
		}
		if(WhichCamera==3)
		{
			RandomCamera[0].SetActive(false);
			RandomCamera[1].SetActive(false);
			RandomCamera[2].SetActive(false);
			RandomCamera[3].SetActive(true);
		}
	}
	void TimeStart()
	{
		if(TimeBool!=false)
		{
		Times=Times-Time.deltaTime;
		}
		// The timer is refilled to 10 in the same call in which it runs out, so TimeBool is true
		// again when the method returns.
		if(Times<0f)
		{
			TimeBool = false;
		}
	if(Times<0f)
		{
		// Random.Range with int bounds excludes the maximum, so the two calls yield 0 to 3 and 0
		// to 9.
		WhichCamera = Random.Range(0,4);
		
		int Rastgele = Random.Range(0,10);
		
		if(Rastgele==5)
		{
			Screen.WhicScreen=4; 
		}
		Times=10f;
		TimeBool = true;
		
		}
	}
}
