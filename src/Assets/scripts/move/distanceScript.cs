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
		if (!(transform.localPosition.y <= 1.61f))
		{
			float num = 1.6f;
			Vector3 localPosition = transform.localPosition;
			localPosition.y = num;
			transform.localPosition = localPosition;
		}
		if (!(transform.localPosition.y >= -1.61f))
		{
			float num3 = -1.6f;
			Vector3 localPosition2 = transform.localPosition;
			localPosition2.y = num3;
			transform.localPosition = localPosition2;
		}
		if (!(transform.localPosition.x <= 1.61f))
		{
			float num5 = 1.6f;
			Vector3 localPosition3 = transform.localPosition;
			localPosition3.x = num5;
			transform.localPosition = localPosition3;
		}
		if (!(transform.localPosition.x >= -1.61f))
		{
			float num7 = -1.6f;
			Vector3 localPosition4 = transform.localPosition;
			localPosition4.x = num7;
			transform.localPosition = localPosition4;
		}
		distance = Vector3.Distance(transform.position, transform.parent.position);
	}
}
