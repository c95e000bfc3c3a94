/*
 * Gives a menu button a hover state: OnMouseOver and OnMouseExit set hover, and Update applies the
 * matching position, scale, banner motion and particle choice on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class menuButtonsScript : MonoBehaviour
{
	public bool hover;
	public GameObject particles1;
	public GameObject particles2;
	public float one;
	public float two;
	public float three;
	public float four;

	public virtual void Update()
	{
		Vector3 position;
		Vector3 scale;
		// Both branches rewrite the state on every frame rather than only on change, and they need
		// a bannerScript on this object and both particle objects assigned.
		if (this.hover)
		{
			// Hovered buttons shift toward the centre, singlePlay from x -6.01 to -5.11 and
			// onlinePlay from 5.97 to 5.11; other tags keep their x.
			if (this.tag == "singlePlay")
			{
				position = this.transform.position;
				position.x = -5.11f;
				this.transform.position = position;
			}
			if (this.tag == "onlinePlay")
			{
				position = this.transform.position;
				position.x = 5.11f;
				this.transform.position = position;
			}
			this.GetComponent<bannerScript>().enabled = false;
			scale = this.transform.localScale;
			scale.x = this.three;
			this.transform.localScale = scale;
			scale = this.transform.localScale;
			scale.y = this.four;
			this.transform.localScale = scale;
			this.particles1.SetActive(false);
			this.particles2.SetActive(true);
		}
		else
		{
			if (this.tag == "singlePlay")
			{
				position = this.transform.position;
				position.x = -6.01f;
				this.transform.position = position;
			}
			if (this.tag == "onlinePlay")
			{
				position = this.transform.position;
				position.x = 5.97f;
				this.transform.position = position;
			}
			this.GetComponent<bannerScript>().enabled = true;
			scale = this.transform.localScale;
			scale.x = this.one;
			this.transform.localScale = scale;
			scale = this.transform.localScale;
			scale.y = this.two;
			this.transform.localScale = scale;
			this.particles1.SetActive(true);
			this.particles2.SetActive(false);
		}
	}

	/// <summary>
	/// Unity sends these mouse events only to objects that have a collider.
	/// </summary>
	public virtual void OnMouseOver()
	{
		this.hover = true;
	}

	public virtual void OnMouseExit()
	{
		this.hover = false;
	}
}
