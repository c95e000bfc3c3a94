/*
 * Keeps the object within a square around its parent in local space. It also records the object's
 * world-space distance from the parent each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class distanceScript : MonoBehaviour
{
	public float distance;

	public distanceScript()
	{
	}

	public void Update()
	{
		Debug.Log(transform.position.y);
		// A value beyond ±1.61 on either axis snaps back to ±1.6. The result sits inside the
		// threshold, so the clamp does not fire again on the next frame.
		if (!(transform.localPosition.y <= 1.61f))
		{
			Vector3 localPosition = transform.localPosition;
			localPosition.y = 1.6f;
			transform.localPosition = localPosition;
		}
		if (!(transform.localPosition.y >= -1.61f))
		{
			Vector3 localPosition2 = transform.localPosition;
			localPosition2.y = -1.6f;
			transform.localPosition = localPosition2;
		}
		if (!(transform.localPosition.x <= 1.61f))
		{
			Vector3 localPosition3 = transform.localPosition;
			localPosition3.x = 1.6f;
			transform.localPosition = localPosition3;
		}
		if (!(transform.localPosition.x >= -1.61f))
		{
			Vector3 localPosition4 = transform.localPosition;
			localPosition4.x = -1.6f;
			transform.localPosition = localPosition4;
		}
		// Measured after clamping and in world units, so the parent's scale changes the result.
		distance = Vector3.Distance(transform.position, transform.parent.position);
	}
}
