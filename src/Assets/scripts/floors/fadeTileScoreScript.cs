/*
 * Lowers the sprite's alpha by 1.1 per second, so a fully opaque sprite turns invisible in about
 * 0.9 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class fadeTileScoreScript : MonoBehaviour
{
	public fadeTileScoreScript()
	{
	}

	public void Update()
	{
		float a = GetComponent<SpriteRenderer>().color.a + Time.deltaTime * -1.1f;
		Color color = GetComponent<SpriteRenderer>().color;
		color.a = a;
		GetComponent<SpriteRenderer>().color = color;
	}
}
