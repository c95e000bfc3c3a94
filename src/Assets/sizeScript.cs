/*
 * Scales the object's x and y up from zero at 7.9 per second. Once x reaches one, it snaps to one
 * and two and disables itself.
 */
using UnityEngine;

[System.Serializable]
public class sizeScript : MonoBehaviour {

public bool grow;
public float x;
public float y;
public float one = 0.733f;
public float two = 0.7335f;

	public void Start () {
		x = 0;
		y = 0;
		transform.localScale = new Vector3(x, y, 1.54122f);
		grow = true;
	}
	
	public void Update () {
		transform.localScale = new Vector3(x, y, 1.54122f);
		if (grow == true){
			if (!(x >= one)){
				x += (Time.deltaTime * 7.9f);
				y += (Time.deltaTime * 7.9f);
			}
		}
		if(x >= one){
			x = one;
			y = two;
			grow = false;
			// With the component disabled, Update stops running, so calling Grow alone does not
			// resume growth.
			enabled = false;
		}
	}

	public void Grow(){
		grow = true;
	}
}
