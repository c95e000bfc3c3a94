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
		bool flag = true;
		if (counting == flag && !(downTimer <= -1f))
		{
			downTimer += Time.deltaTime * -1f;
			tutorial.SetActive(true);
		}
		else
		{
			tutorial.SetActive(false);
		}
		if (switching == flag && !(menuSwitchingTimer <= 0f))
		{
			menuSwitchingTimer += Time.deltaTime * -1f;
		}
	}

	public void Reset()
	{
		bool flag = true;
		if (counting == flag && !(downTimer > 0f))
		{
			counting = false;
			downTimer = 3f;
		}
		if (switching == flag && !(menuSwitchingTimer > 0f))
		{
			switching = false;
			menuSwitchingTimer = 1f;
		}
	}
}
