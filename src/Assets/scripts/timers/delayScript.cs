/*
 * Runs two countdowns. downTimer ticks while counting, with the tutorial shown until it reaches
 * -1; menuSwitchingTimer ticks while switching until it reaches zero.
 */
using System;
using UnityEngine;

[Serializable]
public class delayScript : MonoBehaviour
{
	public GameObject tutorial;

	public float downTimer;

	public float menuSwitchingTimer;

	public bool counting;

	public bool switching;

	public delayScript()
	{
	}

	public void Update()
	{
		if (counting && !(downTimer <= -1f))
		{
			downTimer += Time.deltaTime * -1f;
			tutorial.SetActive(true);
		}
		else
		{
			// The tutorial is hidden whenever counting is off or downTimer is at -1 or below.
			tutorial.SetActive(false);
		}
		if (switching && !(menuSwitchingTimer <= 0f))
		{
			menuSwitchingTimer += Time.deltaTime * -1f;
		}
	}

	/// <summary>
	/// Rearms only timers that have run out, clearing their flags and restoring downTimer to 3 and
	/// menuSwitchingTimer to 1.
	/// </summary>
	public void Reset()
	{
		if (counting && !(downTimer > 0f))
		{
			counting = false;
			downTimer = 3f;
		}
		if (switching && !(menuSwitchingTimer > 0f))
		{
			switching = false;
			menuSwitchingTimer = 1f;
		}
	}
}
