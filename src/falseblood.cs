using UnityEngine;

public class falseblood : MonoBehaviour {
	void OnEnable()
	{
		// The object destroys itself half a second after being enabled.
		Invoke ("off", 0.5f);
	}
	public void off()
	{
		Destroy (gameObject);

	}
	// Update is called once per frame
	void Update () {
	
	}
}
