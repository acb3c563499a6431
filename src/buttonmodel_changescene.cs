/*
 * On click, shows waitui, waits two seconds in a coroutine, then loads the scene named in scene
 * asynchronously.
 */
using UnityEngine;
using System.Collections;

public class buttonmodel_changescene : MonoBehaviour {
	public GameObject waitui;
	public string scene;

	void OnMouseDown() {
		waitui.SetActive(true);
		StartCoroutine (waitscene (2.0f));
	}	

	IEnumerator waitscene (float waittime) {
		yield return new WaitForSeconds (waittime);
		Application.LoadLevelAsync(scene);
	}	

}
