/*
 * Each frame, moves this object toward Tareget by speed times the frame time, stopping exactly on
 * it.
 */
using UnityEngine;

public class cutscene11 : MonoBehaviour {
	public GameObject Tareget;
	public float speed;

	void Start()
	{
	

	}

	// Update is called once per frame
	void Update () {
		float step =  speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, Tareget.transform.position, step);
	}
}
