/*
 * Next advances count, and each Update shows textN and imageN for counts 1 to 4, then destroys the
 * panel when count equals tutCountEnd.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	public int tutCountEnd;
	public UILabel tutLabel;
	public UISprite tutPic; 
	public UISprite tutBackground;
	public GameObject tutButton;
	public UILabel tutTitle;
	public UILabel tutInfo;
	public UIPanel tutPan;
	public int count = 0;
	public string text1;
	public string image1;
	public string text2;
	public string image2;
	public string text3;
	public string image3;
	public string text4;
	public string image4;

	void Next()
	{
		count = count + 1;
	}
	// Update is called once per frame
	void Update () {

		if (count == 1)
		{
			tutLabel.text = text1;
			tutPic.spriteName = image1;
		}
		if (count == 2)
		{
			tutLabel.text = text2;
			tutPic.spriteName = image2;

		}
		if (count == 3)
		{
			tutLabel.text = text3;
			tutPic.spriteName = image3;
			
		}
		if (count == 4)
		{
			tutLabel.text = text4;
			tutPic.spriteName = image4;
			
		}
		// This is checked after the page is set, so with tutCountEnd 3 the panel goes in the same
		// frame page 3 is assigned.
		if (count == tutCountEnd)
		{
			Destroy(tutPan.gameObject);
		}
	}
}
