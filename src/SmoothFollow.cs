/*
 * Camera follow. Each LateUpdate eases the camera's yaw and height toward the target's, places it
 * distance units behind along that eased yaw, then aims it at the target.
 */
using UnityEngine;
public class SmoothFollow : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	[AddComponentMenu("Camera-Control/Smooth Follow")]

	void LateUpdate () {

	
		if (!target)
			return;

	
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;

		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
	
		// Damping times deltaTime is the fraction of the gap closed each frame: damping 3 at 60
		// fps closes 5%. LerpAngle takes the short way round, so 350° to 10° passes through 0°.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
	
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
	
		transform.position = new Vector3 (transform.position.x , currentHeight, transform.position.z);
	
		transform.LookAt (target);
	}
}
