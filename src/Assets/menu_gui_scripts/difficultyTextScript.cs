/*
 * Shows the current difficulty both as a material on this object's renderer and as an on-screen
 * GUI label placed to fit the screen's aspect ratio. Awake picks per-ratio offsets and sets the
 * object's local x. Start assigns the material. OnGUI then draws the text on each GUI pass using
 * the offsets chosen in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class difficultyTextScript : MonoBehaviour
{
	public GUISkin fontSkin;
	public float one;
	public float two;
	public float three;
	public Material[] material;
	public string[] difficultyText;
	public int difficulty;
	public float resolution1;
	public float resolution2;
	public float resolution3;
	public float resolution4;
	public float resolution5;
	public float resolutionCurrent;
	public float adjustment1;
	public float adjustment2;
	public float adjustment3;
	public float adjustment4;

	public virtual void Awake()
	{
		// Reference ratios are width over height times 100, rounded; for example 1920x1080 gives
		// 177.78, which rounds to 178 and matches resolution3 (177.917 rounded).
		this.resolution1 = Mathf.Round(150f);
		this.resolution2 = Mathf.Round(166.667f);
		this.resolution3 = Mathf.Round(177.917f);
		this.resolution4 = Mathf.Round(170.667f);
		this.resolution5 = Mathf.Round(160);
		this.resolutionCurrent = Mathf.Round(((float)Screen.width + 0) / ((float)Screen.height + 0) * 100f);
		// Matching is exact after rounding; a ratio outside these five (1024x768 gives 133) leaves
		// the adjustments at their serialized values.
		if (this.resolutionCurrent == this.resolution1)
		{
			this.adjustment1 = 0.012f;
			this.adjustment2 = -0.002f;
			this.adjustment3 = (float)0;
			this.adjustment4 = 7.01f;
		}
		else if (this.resolutionCurrent == this.resolution2)
		{
			this.adjustment1 = 0.013f;
			this.adjustment2 = -0.001f;
			this.adjustment3 = (float)0;
			this.adjustment4 = 7.76f;
		}
		else if (this.resolutionCurrent == this.resolution3)
		{
			this.adjustment1 = 0.021f;
			this.adjustment2 = -0.001f;
			this.adjustment3 = (float)0;
			this.adjustment4 = 8.43f;
		}
		else if (this.resolutionCurrent == this.resolution4)
		{
			this.adjustment1 = 0.016f;
			this.adjustment2 = -0.001f;
			this.adjustment3 = (float)0;
			this.adjustment4 = 8f;
		}
		else if (this.resolutionCurrent == this.resolution5)
		{
			this.adjustment1 = 0.006f;
			this.adjustment2 = -0.0035f;
			this.adjustment3 = (float)0;
			this.adjustment4 = 7.37f;
		}
		Vector3 localPosition;
		localPosition = this.transform.localPosition;
		localPosition.x = this.adjustment4;
		this.transform.localPosition = localPosition;
	}

	public virtual void Start()
	{
		// difficulty is 1-based, so it must lie between 1 and the length of material, and the same
		// index is used into difficultyText.
		this.GetComponent<Renderer>().material = this.material[this.difficulty - 1];
	}

	public virtual void OnGUI()
	{
		GUI.skin = this.fontSkin;
		GUI.skin.label.fontSize = (int)((float)Screen.width * (0.018f + this.adjustment3 / (float)1));
		// At 1920x1080 the label lands at x 1920*(0.9205+0.021)=1807.7 and y 1080*0.934=1008.7;
		// the 10000 size leaves the text unwrapped.
		GUI.Label(new Rect((float)Screen.width * (0.9205f + this.adjustment1 / (float)1), (float)Screen.height * (0.935f + this.adjustment2 / (float)1), (float)10000, (float)10000), string.Empty + this.difficultyText[this.difficulty - 1]);
	}
}
