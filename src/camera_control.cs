/*
 * Drags this object vertically with the held left mouse button, as CameraDrag does, and puts cam
 * back inside a height range. It then switches on one of five level lights and turns off the rest,
 * according to which height band cam is in.
 */
using UnityEngine;

public class camera_control : MonoBehaviour {
	public GameObject lv1light;
	public GameObject lv2light;
	public GameObject lv3light;
	public GameObject lv4light;
	public GameObject lv5light;
	public GameObject cam;
	private Vector3 dragOrigin;
	public float dragSpeed = 2f;
	
	void Update()
	{
		float cam_y = cam.transform.position.y;
		if(Input.GetMouseButtonDown(0))
		{
			dragOrigin = Input.mousePosition;
			return;
		}
		
		if(!Input.GetMouseButton(0)) return;
		
		Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
		Vector3 move = new Vector3(0,pos.y * dragSpeed, 0);
		
		transform.Translate(move, Space.World);
		
		// Uses the height from before this frame's move: from 5.1 up, cam is put at 5, and from
		// -105.1 down, at -105.
		if (cam_y >= 5.1) {
			Debug.Log ("over");
			cam.transform.position = new Vector3 (0, 5, -152);
			cam_y = 100;
		}
		if (cam_y <= -105.1) {
			Debug.Log ("over");
			cam.transform.position = new Vector3 (0, -105, -152);
			cam_y = -105;
		}
		
		// Bands share their edges and are checked in order, so the later band wins at a boundary:
		// at y = -90, lv2light ends up on, and at -75, lv3light.
		if (cam.transform.position.y <= -90) {
			if (cam.transform.position.y >= -150) {
				lv1light.SetActive (true);
				lv2light.SetActive (false);
				lv3light.SetActive (false);
				lv4light.SetActive (false);
				lv5light.SetActive (false);
			}
		}
		
		if (cam.transform.position.y <= -75) {
			if (cam.transform.position.y >= -90) {
				lv1light.SetActive (false);
				lv2light.SetActive (true);
				lv3light.SetActive (false);
				lv4light.SetActive (false);
				lv5light.SetActive (false);
			}
		}
		
		if (cam.transform.position.y <= -50) {
			if (cam.transform.position.y >= -75) {
				lv1light.SetActive (false);
				lv2light.SetActive (false);
				lv3light.SetActive (true);
				lv4light.SetActive (false);
				lv5light.SetActive (false);
			}
		}
		
		if (cam.transform.position.y <= -30) {
			if (cam.transform.position.y >= -50) {
				lv1light.SetActive (false);
				lv2light.SetActive (false);
				lv3light.SetActive (false);
				lv4light.SetActive (true);
				lv5light.SetActive (false);
			}
		}
		
		// Above -5 or below -150 no band matches, so the lights keep whatever state they last had.
		if (cam.transform.position.y <= -5) {
			if (cam.transform.position.y >= -30) {
				lv1light.SetActive (false);
				lv2light.SetActive (false);
				lv3light.SetActive (false);
				lv4light.SetActive (false);
				lv5light.SetActive (true);
			}
		} 
	}
}
