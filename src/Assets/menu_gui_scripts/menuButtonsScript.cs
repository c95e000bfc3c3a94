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
		Vector3 tartgetVelocity;
		Vector3 tartgetVelocity1;
		Vector3 tartgetVelocity2;
		Vector3 tartgetVelocity3;
		Vector3 tartgetVelocity4;
		Vector3 tartgetVelocity5;
		Vector3 tartgetVelocity6;
		Vector3 tartgetVelocity7;
		if (this.hover)
		{
			if (((MonoBehaviour)this).tag == "singlePlay")
			{
				tartgetVelocity = this.transform.position;
				tartgetVelocity.x = -5.11f;
				this.transform.position = tartgetVelocity;
			}
			if (((MonoBehaviour)this).tag == "onlinePlay")
			{
				tartgetVelocity1 = this.transform.position;
				tartgetVelocity1.x = 5.11f;
				this.transform.position = tartgetVelocity1;
			}
			this.GetComponent<bannerScript>().enabled = false;
			tartgetVelocity2 = this.transform.localScale;
			tartgetVelocity2.x = this.three;
			this.transform.localScale = tartgetVelocity2;
			tartgetVelocity3 = this.transform.localScale;
			tartgetVelocity3.y = this.four;
			this.transform.localScale = tartgetVelocity3;
			this.particles1.SetActive(false);
			this.particles2.SetActive(true);
		}
		else
		{
			if (((MonoBehaviour)this).tag == "singlePlay")
			{
				tartgetVelocity4 = this.transform.position;
				tartgetVelocity4.x = -6.01f;
				this.transform.position = tartgetVelocity4;
			}
			if (((MonoBehaviour)this).tag == "onlinePlay")
			{
				tartgetVelocity5 = this.transform.position;
				tartgetVelocity5.x = 5.97f;
				this.transform.position = tartgetVelocity5;
			}
			this.GetComponent<bannerScript>().enabled = true;
			tartgetVelocity6 = this.transform.localScale;
			tartgetVelocity6.x = this.one;
			this.transform.localScale = tartgetVelocity6;
			tartgetVelocity7 = this.transform.localScale;
			tartgetVelocity7.y = this.two;
			this.transform.localScale = tartgetVelocity7;
			this.particles1.SetActive(true);
			this.particles2.SetActive(false);
		}
	}

	public virtual void OnMouseOver()
	{
		this.hover = true;
	}

	public virtual void OnMouseExit()
	{
		this.hover = false;
	}
}
