using UnityEngine;

public class showads : MonoBehaviour {

	// Use this for initialization

	void OnEnable(){
		// The interstitial shows 1 s after each time this object is enabled.
		Invoke ("asshole",1);

	
	}

	void asshole(){
		admobdemo.ShowInterstitial();

	}
}
