/*
 * Each frame copies dungeonMaster's sprite alpha onto this object's sprite, leaving its colour
 * unchanged, so both fade together.
 */
using System;
using UnityEngine;

[Serializable]
public class fadeParentScript : MonoBehaviour
{
	public GameObject dungeonMaster;

	public virtual void Update()
	{
		Color color1;
		float x;
		x = this.dungeonMaster.GetComponent<SpriteRenderer>().color.a;
		color1 = base.gameObject.GetComponent<SpriteRenderer>().color;
		color1.a = x;
		base.gameObject.GetComponent<SpriteRenderer>().color = color1;
	}
}
