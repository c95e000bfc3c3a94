/*
 * Draws a score as GUI text next to this object, placed the same way as fontDisplayOnPlayerScript
 * but without any repositioning.
 */
using System;
using UnityEngine;

[Serializable]
public class fontTestScript : MonoBehaviour
{
	public GUISkin fontSkin;
	public float one;
	public float two;
	public float three;
	public Vector3 positionXYZ;
	public object score;

	public virtual void Start()
	{
		// The score is fetched from the parent repulsionScript only here in Start, not on every
		// frame.
		this.GetScore();
	}

	public virtual void GetScore()
	{
		this.score = this.GetComponentInParent<repulsionScript>().localScore;
	}

	public virtual void OnGUI()
	{
		this.positionXYZ = Camera.main.WorldToScreenPoint(this.transform.position);
		GUI.skin = this.fontSkin;
		GUI.skin.label.fontSize = (int)((float)Screen.width * (this.three / (float)1));
		GUI.Label(new Rect(this.positionXYZ.x + (float)Screen.height * (this.one / (float)1), this.positionXYZ.y - (float)2 * this.positionXYZ.y + (float)Screen.height * (this.two / (float)1), (float)200, (float)200), string.Empty + this.score);
	}
}
