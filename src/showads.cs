using UnityEngine;

public class showads : MonoBehaviour {

	// Use this for initialization

	void OnEnable(){
		// The interstitial shows 1 s after each time this object is enabled.
		Invoke ("showad",1);

	
	}

	void showad(){
		admobdemo.ShowInterstitial();

	}
}
