/*
 * Shows a countdown number for one power-up icon and hides the icon when the count ends. The
 * object's name picks which flag on check's pointStealScript to watch. When that flag is off,
 * timer is forced to zero and the object deactivates itself in the same Update.
 */
using UnityEngine;

public class powerUpTextureScript : MonoBehaviour {

	public float timer ;
	public float one;
	public float two;
	public int time;
	public GameObject check;
	
	public void Update () {
	if (name == "leeching" && !check.GetComponent<pointStealScript>().leeching)
	timer = 0;
	if (name == "shield" && !check.GetComponent<pointStealScript>().shielded)
	timer = 0;
	if (name == "reversed" && !check.GetComponent<pointStealScript>().reversed)
	timer = 0;
		

	  // time is taken before the decrement and is truncated, so 2.7 shows as 2.
	  time = (int)timer;
	  if (timer > 0)
	  timer += (Time.deltaTime*-1);
	  if(timer <= 0){
		gameObject.SetActive (false);
   	   	}
   
	}

	public void OnGUI () {
    GUI.Label (new Rect ((Screen.width * (one/1)), (Screen.height * 0.09f), 100, 100),"" + time);
    }

}
