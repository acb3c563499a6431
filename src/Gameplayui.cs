/*
 * Fires the pause and resume triggers on this object's Animator, which Start caches.
 */
using UnityEngine;

public class Gameplayui : MonoBehaviour {
	private Animator anim;

	void Start () {
		anim = GetComponent<Animator> ();
	}

	public void pausemenu () {
		anim.SetTrigger ("pmhit");
	}

	public void resume () {
		anim.SetTrigger ("resume");
	}

}
