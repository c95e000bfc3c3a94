/*
 * While the dungeonMaster object is tagged preGameState, draws three labels with a custom skin.
 */
using System;
using UnityEngine;

[Serializable]
public class aiSelectionMenuScript : MonoBehaviour
{
	public GUISkin fontSkin;

	public float one;

	public float two;

	public float three;

	public float four;

	public float five;

	public bool selected;

	public GameObject dungeonMaster;

	public GameObject button1;

	public GameObject button2;

	public GameObject button3;

	public aiSelectionMenuScript()
	{
	}

	public void Update()
	{
	}

	public void OnGUI()
	{
		GUI.skin = fontSkin;
		// Font size scales with screen width; for example, three at 0.02 on a 1000-pixel-wide
		// screen gives a 20-pixel font.
		GUI.skin.label.fontSize = (int)(Screen.width * (three / 1f));
		if (dungeonMaster.tag == "preGameState")
		{
			// X and y are fractions of the screen, so the layout holds across resolutions; the
			// 1000-pixel boxes leave room for large text.
			GUI.Label(new Rect(Screen.width * 0.24f, Screen.height * 0.61f, 1000f, 1000f), string.Empty);
			GUI.Label(new Rect(Screen.width * 0.4459f, Screen.height * 0.61f, 1000f, 1000f), string.Empty);
			GUI.Label(new Rect(Screen.width * 0.685f, Screen.height * 0.61f, 1000f, 1000f), string.Empty);
		}
	}
}
