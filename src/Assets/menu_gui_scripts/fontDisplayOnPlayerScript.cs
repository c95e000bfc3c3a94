/*
 * Positions a score label beside a player sprite and draws that player's score there as GUI text.
 * Update refreshes the score from a parent moveScript each frame and sets this object's local
 * offset from its parent's tag and name. OnGUI converts the resulting world position to screen
 * space and draws the label.
 */
using System;
using UnityEngine;

[Serializable]
public class fontDisplayOnPlayerScript : MonoBehaviour
{
	public GUISkin fontSkin;
	public float one;
	public float two;
	public float three;
	public Vector3 positionXYZ;
	public Vector3 positionXYZ2;
	public object score;

	public virtual void Update()
	{
		this.positionXYZ2 = Camera.main.WorldToViewportPoint(this.transform.position);
		this.GetScore();
		// A parent is required; red players get the label on the right and blue on the left, while
		// anything not tagged Player is centred on its parent.
		if (this.transform.parent.tag == "Player")
		{
			if (this.transform.parent.name == "red" || this.transform.parent.name == "redShield")
			{
				Vector3 localPosition;
				localPosition = this.transform.localPosition;
				localPosition.x = 1.09f;
				this.transform.localPosition = localPosition;
				localPosition = this.transform.localPosition;
				localPosition.y = 0.62f;
				this.transform.localPosition = localPosition;
			}
			if (this.transform.parent.name == "blue" || this.transform.parent.name == "blueShield")
			{
				Vector3 localPosition;
				localPosition = this.transform.localPosition;
				localPosition.x = -1.09f;
				this.transform.localPosition = localPosition;
				localPosition = this.transform.localPosition;
				localPosition.y = 0.62f;
				this.transform.localPosition = localPosition;
			}
		}
		else
		{
			Vector3 localPosition;
			localPosition = this.transform.localPosition;
			localPosition.x = 0f;
			this.transform.localPosition = localPosition;
			localPosition = this.transform.localPosition;
			localPosition.y = 0f;
			this.transform.localPosition = localPosition;
		}
	}

	public virtual void GetScore()
	{
		this.score = this.GetComponentInParent<moveScript>().score;
	}

	public virtual void OnGUI()
	{
		this.positionXYZ = Camera.main.WorldToScreenPoint(this.transform.position);
		GUI.skin = this.fontSkin;
		GUI.skin.label.fontSize = (int)((float)Screen.width * (this.three / (float)1));
		if (this.transform.parent.tag == "Player" || this.transform.parent.tag == "ai")
		{
			// GUI y runs top-down, so y - 2y flips the screen point; with two = 1 on a 1080-high
			// screen, a point at y 300 is drawn at 780.
			GUI.Label(new Rect(this.positionXYZ.x + (float)Screen.height * (this.one / (float)1), this.positionXYZ.y - (float)2 * this.positionXYZ.y + (float)Screen.height * (this.two / (float)1), (float)200, (float)200), string.Empty + this.score);
		}
	}
}
