/*
 * A component with empty Start and Update, so it has no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class logoShakeScript : MonoBehaviour
{

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
