/*
 * Expanding, spinning, fading burst. Each frame the sprite grows by 0.15 scale per second on x and
 * y, turns about the z axis at 140 degrees per second, and loses 0.85 alpha per second.
 */
using System;
using UnityEngine;

[Serializable]
public class floorRedScript : MonoBehaviour
{
	public floorRedScript()
	{
	}

	public void Update()
	{
		float a = transform.localScale.x + Time.deltaTime * 0.15f;
		Vector3 localScale = transform.localScale;
		localScale.x = a;
		transform.localScale = localScale;
		float a2 = transform.localScale.y + Time.deltaTime * 0.15f;
		Vector3 localScale2 = transform.localScale;
		localScale2.y = a2;
		transform.localScale = localScale2;
		transform.Rotate(0f, 0f, Time.deltaTime * 140f);
		float a3 = GetComponent<SpriteRenderer>().color.a + Time.deltaTime * -0.85f;
		Color color = GetComponent<SpriteRenderer>().color;
		color.a = a3;
		GetComponent<SpriteRenderer>().color = color;
		// At alpha 0.05 or below the parent object is removed, so the sprite must have a parent;
		// starting from alpha 1 this takes about 1.1 seconds.
		if (!(GetComponent<SpriteRenderer>().color.a > 0.05f))
		{
			UnityEngine.Object.Destroy(transform.parent.gameObject);
		}
	}
}
