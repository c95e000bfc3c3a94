/*
 * Holds a sprite for timer seconds, then fades its alpha by one per second. The object is
 * destroyed once alpha reaches 0.1 or less.
 */
using System;
using UnityEngine;

[Serializable]
public class loadingScreenScript : MonoBehaviour
{
	public float timer;

	public loadingScreenScript()
	{
	}

	public void Update()
	{
		if (!(timer <= 0f))
		{
			timer += Time.deltaTime * -1f;
		}
		else
		{
			if (!(timer > 0f))
			{
				float a = GetComponent<SpriteRenderer>().color.a + Time.deltaTime * -1f;
				Color color = GetComponent<SpriteRenderer>().color;
				color.a = a;
				GetComponent<SpriteRenderer>().color = color;
			}
		}
		// Starting from alpha 1, the fade to this threshold takes about 0.9 seconds.
		if (!(GetComponent<SpriteRenderer>().color.a > 0.1f))
		{
			Destroy(base.gameObject);
		}
		Destroy(base.gameObject, 5f);
	}
}
