/*
 * Moves the object vertically at speed. The speed swaps between NormalSpeed and ReverseSpeed as
 * speedTimer swings between -timerValue and +timerValue.
 */
using System;
using UnityEngine;

[Serializable]
public class bannerScript : MonoBehaviour
{
	public float speed;

	public float NormalSpeed;

	public float ReverseSpeed;

	public Vector3 viewPos;

	public float speedTimer;

	public float timerValue;

	public int timerDirection;

	public bannerScript()
	{
		timerDirection = 1;
	}

	public void Update()
	{
		speedTimer += Time.deltaTime * (float)timerDirection;
		viewPos = Camera.main.WorldToViewportPoint(base.transform.position);
		float a = transform.position.y + Time.deltaTime * speed;
		Vector3 position = transform.position;
		position.y = a;
		transform.position = position;
		// With timerValue 2, the timer climbs past 2 and reverses, then falls past -2 and returns
		// to normal speed; the first leg takes about 2 seconds and each later leg about 4.
		if (!(speedTimer <= timerValue))
		{
			timerDirection = -1;
			speed = ReverseSpeed;
		}
		if (!(speedTimer >= timerValue * -1f))
		{
			timerDirection = 1;
			speed = NormalSpeed;
		}
	}
}
