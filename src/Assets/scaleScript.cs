/*
 * Loops a pulse effect on a sprite. Each frame it fades alpha by speed per second and grows the
 * scale. When alpha reaches zero, it sets scale to 0.1 and starts Reset, which waits 0.3 seconds,
 * zeroes the scale and restores alpha to 1, so the cycle repeats.
 */
using UnityEngine;
using System.Collections;

public class scaleScript : MonoBehaviour {
    public float scaleX;
    public float scaleY;
	public float speed;
	/// <summary>
	/// resetting keeps Update from starting a second Reset coroutine during the 0.3-second wait.
	/// </summary>
	bool resetting;
	
	public void Update () {
	transform.localScale = new Vector3(scaleX, scaleY, 0);
	float alpha = GetComponent<SpriteRenderer>().color.a + Time.deltaTime*-speed;
	Color aa = GetComponent<SpriteRenderer>().color;
	aa.a = alpha;
	
	GetComponent<SpriteRenderer>().color = aa;
	
		
	if( GetComponent<SpriteRenderer>().color.a > 0){
	// Scale grows at speed/1.9 per second; with speed 1, the sprite fades out in one second while
	// growing about 0.53.
	scaleX += Time.deltaTime * speed/1.9f;
	scaleY += Time.deltaTime * speed/1.9f;}
	
	else if (!resetting) {
	scaleX = 0.1f;
	scaleY = 0.1f;
	resetting = true;
	StartCoroutine(Reset());
	}
	}
	 public IEnumerator Reset () {
	 	yield return new WaitForSeconds (0.3f);
	 scaleX = 0;
	scaleY = 0;
	Color aaa = GetComponent<SpriteRenderer>().color;
	aaa.a = 1;
	
	GetComponent<SpriteRenderer>().color = aaa;
	resetting = false;
	}
	
}
