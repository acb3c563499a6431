/*
 * Puts the locked texture on the panel's RawImage when the saved cleared level is below
 * levelunlock. Otherwise the image keeps its existing texture.
 */
using UnityEngine;

public class uilock : MonoBehaviour {
	public GameObject ImageOnPanel;
	public Texture NewTexture;


	private UnityEngine.UI.RawImage img;
	public int levelunlock;
	private int totalc;

	void Start () {

		totalc=PlayerPrefs.GetInt("totalclear");

		img = ImageOnPanel.GetComponent<UnityEngine.UI.RawImage>(); 

		if (totalc < levelunlock) {

		img.texture=NewTexture;
		}
	}

}
