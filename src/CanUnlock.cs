using UnityEngine;

/// <summary>
/// Has no fields or behaviour; Start and Update are both empty.
/// </summary>
public class CanUnlock : MonoBehaviour {

	// Use this for initialization
	void Start () {


	
	}
	
	// Update is called once per frame
	void Update () {
	}


}
