/*
 * Loads the scene named by levelname when this object is clicked.
 */
using UnityEngine;

public class CT_scenechange : MonoBehaviour {
	public string levelname;
	
	void OnMouseDown () {
		Application.LoadLevel (levelname);
	}
}
