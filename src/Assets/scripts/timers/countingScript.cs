/*
 * Shows a countdown sprite driven by the delayScript on counter. The renderer is visible only
 * while counting, and the sprite is chosen by which band downTimer falls in.
 */
using System;
using UnityEngine;

[Serializable]
public class countingScript : MonoBehaviour
{
	public Sprite one;

	public Sprite two;

	public Sprite three;

	public Sprite four;

	public GameObject counter;

	public countingScript()
	{
	}

	public void UpdateDisabled()
	{
		GetComponent<SpriteRenderer>().enabled = counter.GetComponent<delayScript>().counting;
		// Bands: above 2 shows one, (1, 2] shows two, (0, 1] shows three, and 0 or below shows
		// four; for example, downTimer 1.4 shows two.
		if (!(counter.GetComponent<delayScript>().downTimer <= 2f))
		{
			GetComponent<SpriteRenderer>().sprite = one;
		}
		if (!(counter.GetComponent<delayScript>().downTimer <= 1f) && !(counter.GetComponent<delayScript>().downTimer > 2f))
		{
			GetComponent<SpriteRenderer>().sprite = two;
		}
		if (!(counter.GetComponent<delayScript>().downTimer <= 0f) && !(counter.GetComponent<delayScript>().downTimer > 1f))
		{
			GetComponent<SpriteRenderer>().sprite = three;
		}
		if (!(counter.GetComponent<delayScript>().downTimer > 0f))
		{
			GetComponent<SpriteRenderer>().sprite = four;
		}
	}
}
