using UnityEngine;

public class spheremove : MonoBehaviour {

    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Scaling by deltaTime keeps it at 5 degrees per second at any frame rate.
        this.transform.Rotate(0, 5 * Time.deltaTime, 0);
	}
}
