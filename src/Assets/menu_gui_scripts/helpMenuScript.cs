/*
 * Shows help text over the main menu and hides itself when its close button is clicked. Awake
 * matches the screen's rounded aspect ratio against five known values to choose GUI offsets.
 * Update watches for a click on the close button. OnGUI draws two text blocks while
 * dungeonMaster's tag says the main menu is active.
 */
using System;
using UnityEngine;

[Serializable]
public class helpMenuScript : MonoBehaviour
{
	public GUISkin fontSkin;
	public float one;
	public float two;
	public float three;
	public int four;
	public GameObject dungeonMaster;
	public float resolution1;
	public float resolution2;
	public float resolution3;
	public float resolution4;
	public float resolution5;
	public float resolutionCurrent;
	public float adjustment1;
	public float adjustment2;
	public float adjustment3;

	public virtual void Awake()
	{
		this.resolution1 = Mathf.Round(150f);
		this.resolution2 = Mathf.Round(166.667f);
		this.resolution3 = Mathf.Round(177.917f);
		this.resolution4 = Mathf.Round(170.667f);
		this.resolution5 = Mathf.Round(160);
		this.resolutionCurrent = Mathf.Round(((float)Screen.width + 0) / ((float)Screen.height + 0) * 100f);
		// Only the 150 ratio (3:2, for example 1500x1000) also moves the object itself; the other
		// ratios change only the text offsets, and an unmatched ratio keeps the serialized values.
		if (this.resolutionCurrent == this.resolution1)
		{
			this.adjustment1 = -0.03f;
			this.adjustment2 = -0.01f;
			this.adjustment3 = 0.002f;
			Vector3 localPosition;
			localPosition = this.transform.localPosition;
			localPosition.x = -0.11f;
			this.transform.localPosition = localPosition;
			localPosition = this.transform.localPosition;
			localPosition.y = 1.35f;
			this.transform.localPosition = localPosition;
		}
		else if (this.resolutionCurrent == this.resolution2)
		{
			this.adjustment1 = 0.001f;
			this.adjustment2 = (float)0;
			this.adjustment3 = (float)0;
		}
		else if (this.resolutionCurrent == this.resolution3)
		{
			this.adjustment1 = 0.025f;
			this.adjustment2 = (float)0;
			this.adjustment3 = -0.001f;
		}
		else if (this.resolutionCurrent == this.resolution4)
		{
			this.adjustment1 = 0.02f;
			this.adjustment2 = (float)0;
			this.adjustment3 = (float)0;
		}
		else if (this.resolutionCurrent == this.resolution5)
		{
			this.adjustment1 = (float)0;
			this.adjustment2 = 0.01f;
			this.adjustment3 = (float)0;
		}
	}

	public virtual void Update()
	{
		Ray ray;
		RaycastHit raycastHit;
		// GetKey is true on every frame the button is held, and Physics.Raycast only hits 3D
		// colliders within 100 units along the ray.
		if (Input.GetKey(KeyCode.Mouse0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out raycastHit, 100f))
			{
				if (raycastHit.collider.tag == "closeButton")
				{
					// Deactivating the object also stops its Update and OnGUI, so the help text
					// stays hidden until something reactivates it.
					base.gameObject.SetActive(false);
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		if (this.dungeonMaster.tag == "mainMenuState")
		{
			GUI.skin = this.fontSkin;
			GUI.skin.label.fontSize = (int)((float)Screen.width * (0.02f + this.adjustment3 / (float)1));
			// At 1920x1080 (adjustment1 0.025, adjustment3 -0.001) the first block starts at x
			// 1920*0.295=566.4 with font size 1920*0.019=36.48, truncated to 36.
			GUI.Label(new Rect((float)Screen.width * (0.27f + this.adjustment1 / (float)1), (float)Screen.height * (0.29f + this.adjustment2 / (float)1), (float)1000, (float)1000), ": Red Point Crystals increase your score\nand Blue Point Crystals decrease it.\nWhen two Blue Point Crystals collide\n they join together.");
			GUI.Label(new Rect((float)Screen.width * (0.21f + this.adjustment1 / (float)1), (float)Screen.height * (0.5f + this.adjustment2 / (float)1), (float)10000, (float)10000), ":Powers:\n\nShield Power lets you pass over Blue Point Crystals\nwithout picking them up.\n\nSwapper Power makes Blue Point Crystals increase the score\ninstead and Red Point Crystals decrease it.\n\nVortex Power enables players to drain points from each other.\nThe player with the lower score drains from the player with the higher score.");
		}
	}
}
