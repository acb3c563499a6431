/*
 * Shows the loading object, then loads either the current level again or the level-select scene
 * asynchronously, depending on which button method is called.
 */
using UnityEngine;

public class retry_button : MonoBehaviour {
	public GameObject loading;


	public void retry()
	{
		loading.SetActive (true);

		Application.LoadLevelAsync (Application.loadedLevel);
	}
	public void gohome()
	{
		loading.SetActive (true);

		Application.LoadLevelAsync ("levelselect");
	}

}
