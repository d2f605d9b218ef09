using UnityEngine;

/// <summary>
/// Camera modes: only ChangeScreens[WhicScreen] is active. The camera button steps to the next
/// screen and wraps to 0 after the last.
/// </summary>
public class ChangeScreen : MonoBehaviour {

	public GameObject[] ChangeScreens;   // Her mod icin bir kamera objesi
	public int WhicScreen;

	void Update ()
	{
		for (int i = 0; i < ChangeScreens.Length; i++)
		{
			ChangeScreens[i].SetActive(i == WhicScreen);
		}
	}

	//Kamera Butonu
	public void NextScreen ()
	{
		WhicScreen++;
		if (WhicScreen >= ChangeScreens.Length)
		{
			WhicScreen = 0;
		}
	}
}
