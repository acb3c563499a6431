using UnityEngine;
using ChartboostSDK;


public class chartboost_run : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Shows one interstitial at the HomeScreen location each time this scene starts.
		Chartboost.showInterstitial(CBLocation.HomeScreen);


	}

}
