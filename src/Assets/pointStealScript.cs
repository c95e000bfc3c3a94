/*
 * Tracks three timed power states on a child of a player or AI object: leeching (10 s), shielded
 * (15 s) and reversed (10 s). Update counts down active timers and resets idle ones to full
 * length, so setting a flag to true starts a fresh countdown. While shielded, the parent object is
 * renamed with a Shield suffix, and repulsionScript checks that name. While leeching,
 * OnTriggerStay moves score between the two contestants every physics step.
 */
using UnityEngine;
using System.Collections.Generic;

public class pointStealScript : MonoBehaviour {
	
	public float leechTimer;
	public float shieldTimer;
	public bool leeching;
	public bool shielded;
	public float reversedTimer;
	public bool reversed;
	
	public UnityScript.Lang.Array spawns;
	public float distance; 
	public Transform target;
	public RaycastHit hit;
	public Ray ray;
	
	public Transform dungeonMaster;
	
	public void Update () {
	// The end-game tag clears all three flags, so the checks below reset each timer to its full
	// length in the same Update.
	if (dungeonMaster.tag == "endGameState")
		{
			leeching = false;
			shielded = false;
			reversed = false;
		}
		
	    if (!leeching)
	      leechTimer = 10;
	    else
	      leechTimer += (Time.deltaTime*-1);
	    if(leechTimer <= 0)
	    	leeching = false;
	    
	    if (!shielded)
	      shieldTimer = 15;
	    else {
	      shieldTimer += (Time.deltaTime*-1);
	      tag = "shield";
	      // The rename happens only while more than one second remains, and the name is restored
	      // during the last second. The shield name is therefore dropped shortly before shielded
	      // turns false at zero.
	      if (transform.parent.name == "red" && shieldTimer > 1){
	      transform.parent.name = "redShield";
	      } 
	      else if (transform.parent.name == "blue" && shieldTimer > 1) {
	      transform.parent.name = "blueShield";
	      
	      }
	      
	       if (transform.parent.name == "redShield" && shieldTimer < 1){
	      transform.parent.name = "red";
	      } 
	      else if (transform.parent.name == "blueShield" && shieldTimer < 1) {
	      transform.parent.name = "blue";
	      }
	    }
	      
	    if(shieldTimer <= 0)
	    	{
	    	shielded = false;
	      		tag = "Untagged";
	    	}
	    	
	    if (!reversed)
	      reversedTimer = 10;
	    else
	      reversedTimer += (Time.deltaTime*-1);
	    if(reversedTimer <= 0)
	    	{
	    	reversed = false;
	    		tag = "Untagged";
	    	}
	}
	
	public void OnTriggerStay (Collider other) { 
		if (leeching == true)
		if (transform.parent.tag == "Player" ){
	      if (other.tag == "ai"){ 
	      	moveScript ad1  =  this.gameObject.GetComponentInParent<moveScript>() ; 
	      	moveScript ad2  = other.GetComponent<moveScript>() ; 
	      	// ad1 is the leecher. Points flow from the higher score toward the lower one at 200
	      	// per second, so a 0.02 s step moves 4. On a tie the else branch runs and the leecher
	      	// gains. The int cast truncates each result.
	      	if( ad1.score > ad2.score){
	      		ad1.score = (int)(ad1.score + (Time.deltaTime*-200));
     	 		ad2.score = (int)(ad2.score + (Time.deltaTime* 200));
	      	}
	      	else{
	      		ad1.score = (int)(ad1.score + (Time.deltaTime* 200));
     	 		ad2.score = (int)(ad2.score + (Time.deltaTime*-200));
     	 	}
        		}
		}
		
      else if (transform.parent.tag == "ai") 
		if (other.tag == "Player"){
	      	moveScript pa1  =  this.gameObject.GetComponentInParent<moveScript>() ; 
	      	moveScript pa2  = other.GetComponent<moveScript>() ; 
	      	if( pa1.score > pa2.score){
	      		pa1.score = (int)(pa1.score + (Time.deltaTime*-200));
     	 		pa2.score = (int)(pa2.score + (Time.deltaTime* 200));
	      	}
	      	else{
	      		pa1.score = (int)(pa1.score + (Time.deltaTime* 200));
     	 		pa2.score = (int)(pa2.score + (Time.deltaTime*-200));
     	 	}
     	}
    	
    }
    
    public void GetTarget () {
    		// Only the three spawn_ tags are searched.
    		List<GameObject> found = new List<GameObject>(GameObject.FindGameObjectsWithTag("spawn_50"));
    		found.AddRange(GameObject.FindGameObjectsWithTag("spawn_150"));
    		found.AddRange(GameObject.FindGameObjectsWithTag("spawn_500"));
    		spawns = new UnityScript.Lang.Array(found.ToArray());
          	// distance holds a squared distance, so the starting 50 limits targets to about 7.07
          	// units away. If no spawn is closer, target keeps its previous value.
          	distance = 50;
   			foreach(GameObject t in spawns) { 
      			Vector3 diff = t.transform.position - transform.position;
      			float curDistance = diff.sqrMagnitude; 
      			if (curDistance < distance) { 
         		 target = t.transform; 
         		 distance = curDistance; 
      			}
      		} 
      }
}
