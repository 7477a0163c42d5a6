using UnityEngine;

/// <summary>
/// Holds inspector references only; Start and Update are empty.
/// </summary>
public class Lionmission1 : MonoBehaviour {
    public GameObject lion, fin;
    public bool shoot;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
