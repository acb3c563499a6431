/*
 * While the left mouse button is held, moves this object up or down by the pointer's offset from
 * the press point, then puts cam back inside a height range.
 */
using UnityEngine;

public class CameraDrag : MonoBehaviour {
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
		
		// Uses cam's height from before this frame's move: from 101 up it goes to 100, from -106
		// down to -105.
		if (cam_y >= 101) {
			Debug.Log ("over");
			cam.transform.position = new Vector3 (0, 100, -145);
			cam_y = 100;
		}
		if (cam_y <= -106) {
			Debug.Log ("over");
			cam.transform.position = new Vector3 (0, -105, -145);
			cam_y = -105;
		}
	}
	
	
}
