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
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).enabled = ((delayScript)counter.GetComponent(typeof(delayScript))).counting;
		if (!(((delayScript)counter.GetComponent(typeof(delayScript))).downTimer <= 2f))
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = one;
		}
		if (!(((delayScript)counter.GetComponent(typeof(delayScript))).downTimer <= 1f) && !(((delayScript)counter.GetComponent(typeof(delayScript))).downTimer > 2f))
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = two;
		}
		if (!(((delayScript)counter.GetComponent(typeof(delayScript))).downTimer <= 0f) && !(((delayScript)counter.GetComponent(typeof(delayScript))).downTimer > 1f))
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = three;
		}
		if (!(((delayScript)counter.GetComponent(typeof(delayScript))).downTimer > 0f))
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = four;
		}
	}
}
