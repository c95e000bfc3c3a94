/*
 * Each frame moves the sprite's alpha by fadeSpeed per second, switching fadeSpeed to speed at
 * alpha 0 or below and to _speed at 1 or above.
 */
using System;
using UnityEngine;

[Serializable]
public class fadeScript : MonoBehaviour
{
	public float speed;
	public float _speed;
	public float fadeSpeed;

	public virtual void Update()
	{
		Color color1;
		float x;
		x = base.GetComponent<SpriteRenderer>().color.a + Time.deltaTime * this.fadeSpeed;
		color1 = base.GetComponent<SpriteRenderer>().color;
		color1.a = x;
		base.GetComponent<SpriteRenderer>().color = color1;
		// With speed positive and _speed negative, the sprite pulses between transparent and
		// opaque.
		if (!(base.GetComponent<SpriteRenderer>().color.a > (float)0))
		{
			this.fadeSpeed = this.speed;
		}
		else if (!(base.GetComponent<SpriteRenderer>().color.a < (float)1))
		{
			this.fadeSpeed = this._speed;
		}
	}
}
