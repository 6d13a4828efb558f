// Stand-in for the NGUI widgets the scripts in src/ use: plain components with the fields they set.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
	public Color color;
}

public class UISprite : MonoBehaviour {
	public Color color;
	public string spriteName;
}

public class UIPanel : MonoBehaviour {
}

public class UIButton : MonoBehaviour {
	public bool isEnabled = true;
}
