/*
 * Alternates the sprite between red and blue about once a second. It counts timer down and flips
 * on ii once the timer goes negative.
 */
using System;
using UnityEngine;

[Serializable]
public class colorSwitchScript : MonoBehaviour
{
	public float timer;

	public int ii;

	public colorSwitchScript()
	{
	}

	public void Update()
	{
		timer += Time.deltaTime * -1f;
		// With ii at any value other than 1 or 2, neither branch matches and the colour never
		// changes.
		if (!(timer >= 0f) && ii == 1)
		{
			GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 1f);
			timer = 1f;
			ii = 2;
		}
		else
		{
			if (!(timer >= 0f) && ii == 2)
			{
				GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 1f, 1f);
				timer = 1f;
				ii = 1;
			}
		}
	}
}
