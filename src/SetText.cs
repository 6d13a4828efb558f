using UnityEngine;

public class SetText : MonoBehaviour {
	/// <summary>
	/// Any number shown as text, not only costs; InfoMenu writes stats here.
	/// </summary>
	public float cost;
	// Use this for initialization
	void FixedUpdate () {
		UILabel m_Text = GetComponent<UILabel>();
		m_Text.text = cost.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
