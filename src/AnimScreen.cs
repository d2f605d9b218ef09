/*
 * Bobs the Cam transform each frame: with LeftRight set its Z ping-pongs between 4 and about 4.15,
 * with Up set its Y between 0.7 and about 0.75, while X stays fixed.
 */
using UnityEngine;

public class AnimScreen : MonoBehaviour {
public Transform Cam;
	private bool IncreaseZ;
	private bool SubtractZ;
	private bool IncreaseY;
	private bool SubtractY;
	private float PositionZ;
	private float PositionY;
	
	public bool Up;
	public bool LeftRight;
	
	void Start ()
	{	
		PositionZ = 4f;
		PositionY = 0.7f;
		IncreaseZ=true;
		SubtractZ=false;
		
		IncreaseY=true;
		SubtractY=false;
	}
	
	
	void Update () 
	{
		if(LeftRight == true)
		{
			if(IncreaseZ!=false)
			{
				// At 1/25 unit per second the 0.15 Z sweep takes about 3.75 s; on the frame the
				// flag flips, the subtract block below also runs.
				PositionZ=PositionZ+Time.deltaTime/25;
				if(PositionZ >	4.15f)
				{
					SubtractZ=true;
					IncreaseZ=false;
				}
			}
			if(SubtractZ!=false)
			{
				PositionZ=PositionZ-Time.deltaTime/25;
				if(PositionZ< 4f)
				{
					IncreaseZ=true;
					SubtractZ=false;
				}
			}
		}
		
		if(Up == true)
		{
			if(IncreaseY!=false)
			{
				PositionY=PositionY+Time.deltaTime/25;
				if(PositionY>0.75f)
				{
					SubtractY=true;
					IncreaseY=false;
				}
			}
			if(SubtractY!=false)
			{
				PositionY=PositionY-Time.deltaTime/25;
				if(PositionY<0.70f)
				{
					IncreaseY=true;
					SubtractY=false;
				}
			}
		}
		
		Cam.position = new Vector3(4.37286f,PositionY,PositionZ);
	}
}
