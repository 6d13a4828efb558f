/*
 * Yaws the TDTK/Camera object 90 degrees about the world vertical axis for each RotateLeft or
 * RotateRight call.
 */
using UnityEngine;

public class RotateCamera : MonoBehaviour {
	
	public GameObject camera1;
	
	void RotateLeft() {
		camera1.transform.Rotate(Vector3.up * 90, Space.World);
	}
	
	void RotateRight() {
		camera1.transform.Rotate(Vector3.down * 90, Space.World);
	}
	
	// Use this for initialization
	void Start() {
		camera1 = GameObject.Find("TDTK/Camera");
	}
}
