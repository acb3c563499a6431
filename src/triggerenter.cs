/*
 * Counts Player-tagged colliders entering this trigger and runs a level countdown. Each entry
 * spawns the boom object. When the count reaches totalball, progress is saved, the timer freezes,
 * complete is shown and every player object is hidden.
 */
using UnityEngine;

public class triggerenter : MonoBehaviour {

	private int ballcheck;
	public int totalball ;
	public GameObject complete;
	public GameObject[] player;

	private int totalc;
	public int levelcheck;
	public GameObject boom;
	public UnityEngine.UI.Text timetext;
	public float time = 60.0f;
	public GameObject gameover;
	private int timerstate;


	void Start(){

		totalc= PlayerPrefs.GetInt("totalclear");
		timerstate = 1;

	}
	public void timestop()
	{
		timerstate = 2;
	}
	public void timeplay()
	{
		timerstate = 1;
	}
	void Update(){
	
		// A timerstate of 1 runs the countdown, and 2 freezes it.
		if (timerstate == 1) {
			time -= Time.deltaTime;
			// Rounds to two decimals. For example, 45.678 times 100 is 4567.8, which rounds to
			// 4568 and is shown as 45.68.
			timetext.text = "" + Mathf.Round(time*100)/100;
		}
		if (ballcheck == totalball) {

			complete.SetActive (true);
			timerstate=2;
			for(int i=0;i<player.Length;i++){
			
				player[i].SetActive(false);
			
			}

		}

		if (time <= 0.0f) {
			timerstate=2;
			gameover.SetActive(true);
			// After this, the completion check in Update matches only if ballcheck reaches 20.
			totalball=20;
		
		}



	}

	public void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			Instantiate(boom,gameObject.transform.position,transform.rotation);
			waitforball();
		}
	
	
	}
	void waitforball()
	{
		ballcheck += 1;
		if (ballcheck == totalball) {
			gamesave ();
		}
	}
	void gamesave()
	{
		// This runs once the last ball is in; totalc is read only at Start.
		if (totalc <= levelcheck ) {
			// When the saved value is already above this level, it is left unchanged, so it never
			// goes down.
			PlayerPrefs.SetInt("totalclear",levelcheck);
		}	

	}

}
