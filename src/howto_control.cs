/*
 * Plays a tutorial intro for six seconds, then hides the first text and the video and shows the
 * second text, the image and the play button.
 */
using UnityEngine;
using System.Collections;

public class howto_control : MonoBehaviour {

	public GameObject playbutton,video,text1,text2,image;

	// Use this for initialization
	void Start () {

		StartCoroutine ("waitscene");

	}
	
	IEnumerator waitscene()
	{
		yield return new WaitForSeconds (6f);

		tut2 ();


	}

	void tut2()
	{
		text1.SetActive (false);

		video.SetActive (false);

		text2.SetActive (true);

		image.SetActive (true);

		playbutton.SetActive (true);


	}
}
