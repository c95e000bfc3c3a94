/*
 * Bobs the object vertically: speed ramps by direction per second and moves y by speed, and
 * direction flips at NormalSpeed and at minus ReverseSpeed.
 */
using System;
using UnityEngine;

[Serializable]
public class improvedBannerScript : MonoBehaviour
{
	public float speed;
	public float NormalSpeed;
	public float ReverseSpeed;
	public Vector3 viewPos;
	public float direction;

	public virtual void Update()
	{
		Vector3 tartgetVelocity;
		float y;
		// With both limits set to 1, speed sweeps from -1 to 1 in two seconds.
		speed += Time.deltaTime * this.direction;
		y = this.transform.position.y + Time.deltaTime * this.speed;
		tartgetVelocity = this.transform.position;
		tartgetVelocity.y = y;
		this.transform.position = tartgetVelocity;
		if (!(this.speed < this.NormalSpeed))
		{
			this.direction = -1f;
		}
		else if (!(this.speed > -(this.ReverseSpeed)))
		{
			this.direction = 1f;
		}
	}
}
