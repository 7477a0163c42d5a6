using UnityEngine;

public class sensor : MonoBehaviour {
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
				// Device tilt sideways; about -1 to 1 when the device is held still.
				float inputX = Input.acceleration.x;
				
				Debug.Log("value"+inputX);
				
				// Rotation is added each frame, so steady tilt keeps turning at 20 degrees per
				// unit of tilt per frame, which ties it to frame rate.
				transform.Rotate(0,0,+20*inputX);


		}
	}
