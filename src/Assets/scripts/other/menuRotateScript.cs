/*
 * Spins the object about its y axis at speed degrees per second, two by default.
 */
using System;
using UnityEngine;

[Serializable]
public class menuRotateScript : MonoBehaviour
{
	public int speed;

	public menuRotateScript()
	{
		speed = 2;
	}

	public void Update()
	{
		transform.Rotate(0f, Time.deltaTime * (float)speed, 0f);
	}
}
