/*
 * Spins the object about z by angle degrees every frame.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {

	public float angle;
	
	void Start () {
		
	}
	

	void Update () {
		transform.eulerAngles += new Vector3 (0, 0, angle);
	}
}
