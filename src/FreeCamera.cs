/*
 * Keeps the camera aimed at Player. Past 40 units it jumps to the next Targets entry with a random
 * 0 to 19 degree tilt, and one jump in ten sets WhicScreen to 3.
 */
using UnityEngine;

public class FreeCamera : MonoBehaviour {
	private GameObject Player;
	private ChangeScreen Screen;
	public float Value;

	public int Degisken;

	public GameObject[] Targets;
	// Use this for initialization
	void Start () 
	{
		Player    = GameObject.FindGameObjectWithTag("Player");
		Screen    = GameObject.FindGameObjectWithTag("Kameralar").GetComponent<ChangeScreen>();
		transform.position = Targets[0].transform.position;

}
	
	// Update is called once per frame
	void Update () 
	{
		transform.LookAt(Player.transform);
		Value = Vector3.Distance(Player.transform.position,transform.position);
	
	if(Value>40f)
		{	
			Degisken++;
			int Rastgele = Random.Range(0,10);
			
			if(Rastgele==5)
			{
				Screen.WhicScreen=3; 
			}
			
			float Rot = Random.Range(0,20);
			transform.position = Targets[Degisken].transform.position;
			
			transform.eulerAngles = new Vector3(Targets[Degisken].transform.eulerAngles.x+Rot,Targets[Degisken].transform.eulerAngles.y+Rot,Targets[Degisken].transform.eulerAngles.z+Rot); 
		}
		
		// After the start at Targets[0], indices 1 to 5 are used in turn, so Targets needs six
		// entries.
		if(Degisken>=5)
		{
			Degisken=0;
		}	
	}
}
