/*
 * Handles a click as one of three buttons picked by numberbutton. Button 1 calls timestop and the
 * pause trigger and hides all players. Button 2 calls timeplay and resume and shows them again.
 * Button 3 shows waitui and reloads the current scene two seconds later.
 */
using UnityEngine;
using System.Collections;

public class buttonmodel : MonoBehaviour {
	public Gameplayui _gameplayui;
	public triggerenter _triggerenter;
	public int numberbutton;
	public GameObject[] players;
	public GameObject waitui;

	
	
	void OnMouseDown() {
		if(numberbutton == 1) {
			_triggerenter.timestop();
			_gameplayui.pausemenu();
			for (int i = 0 ; i < players.Length ; i++) {
				players[i].SetActive(false);}
		}		
		if(numberbutton == 2) {
			_triggerenter.timeplay();
			_gameplayui.resume();
			for (int i = 0 ; i < players.Length ; i++) {
				players[i].SetActive(true);}
		}
		
		if(numberbutton == 3) {
			waitui.SetActive(true);
			StartCoroutine (waitretry (2.0f));
		}	
	}
	
	IEnumerator waitretry (float waittime) {
		yield return new WaitForSeconds (waittime);
		Application.LoadLevelAsync(Application.loadedLevel);
	}	
}
