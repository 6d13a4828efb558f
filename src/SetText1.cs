using UnityEngine;

public class SetText1 : MonoBehaviour {
	/// <summary>
	/// String counterpart of SetText, used for tower name and description.
	/// </summary>
	public string cost;
	// Use this for initialization
	void FixedUpdate () {
		UILabel m_Text = GetComponent<UILabel>();
		m_Text.text = cost;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
