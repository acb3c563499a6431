using UnityEngine;

public class gear_SpeedRotate_control : MonoBehaviour {
	private Animator anim;
	public int speed;

	void Start () {
		anim = GetComponent<Animator> ();
	}
		
	// Update is called once per frame
	public void Update () {
		// Pushed every frame so Inspector changes to speed take effect during play.
		anim.SetInteger ("speed", speed);
	}
}
