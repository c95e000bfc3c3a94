/*
 * Drives a score pickup or power-up item. Update pulls spawn_-tagged items toward the nearer
 * contestant and pushes spawn100-style items away from a nearer contestant within 8 units. It also
 * applies a decaying random push started by GenerateForce. OnTriggerEnter merges two spawn_ items
 * through GenerateMelt and gives a push when another item touches. On contact with a Player or ai,
 * it adds localScore to that contestant's moveScript or grants a power-up flag. SpawnTexture shows
 * a tinted score sprite and destroys this item.
 */
using UnityEngine;

public class repulsionScript : MonoBehaviour {
	
	public float speed;
	public int direction;
	public int direction1;
	
	public float localScore;
	public int localScoreReversed;
	public GameObject scoreTexture;
	public GameObject player;
	
	public float distance1;
	public float distance2;
	public Transform player1;
	public Transform player2;
	
	public GameObject spawn;
	public GameObject spawnCollision;
	public float spawnId;
	
	public bool reversed;
	
	public void Start () { 
		// spawnId is a random tie-breaker; GenerateMelt compares two items' ids so only one of a
		// colliding pair creates the merged item.
		spawnId = Random.Range(0.0f,1000.0f);
		// Items named special leave player1 null, which skips the attraction and repulsion blocks;
		// the push block still runs.
		if (name != "special") {
		player1 = GameObject.FindWithTag("Player").transform;
		player2 = GameObject.FindWithTag("ai").transform;
		}
	}
	
	public void Update () {
		if( player1 != null)
    	if(tag == "spawn_50" || tag == "spawn_150" || tag == "spawn_500") {
      distance1 = Vector3.Distance(transform.position, player1.position);
      distance2 = Vector3.Distance(transform.position, player2.position);
      
      // On equal distances the else branch moves toward player1. Each axis moves at most 1.2 units
      // per second.
      if( distance1 > distance2 ){
      	float xx = Mathf.MoveTowards(transform.position.x, player2.position.x, Time.deltaTime*1.2f); 
		Vector3 pos = transform.position;
      	pos.x = xx;
    	transform.position = pos;
		float yx = Mathf.MoveTowards(transform.position.y, player2.position.y, Time.deltaTime*1.2f);
		Vector3 pos1 = transform.position;
		 pos1.y = yx;
		 transform.position = pos1;}
     else{
      	float xx1 = Mathf.MoveTowards(transform.position.x, player1.position.x, Time.deltaTime*1.2f); 
		Vector3 pos11 = transform.position;
      	pos11.x = xx1;
    	transform.position = pos11;
		float yx1 = Mathf.MoveTowards(transform.position.y, player1.position.y, Time.deltaTime*1.2f);
		Vector3 pos12 = transform.position;
		 pos12.y = yx1;
		transform.position = pos12;} 
      }
	else if(tag == "spawn100" || tag == "spawn200" || tag == "spawn400" ) {
      distance1 = Vector3.Distance(transform.position, player1.position);
      distance2 = Vector3.Distance(transform.position, player2.position);
      if( distance1 > distance2 && distance1 < 8){
      	// A negative maxDelta makes MoveTowards step away from the target. These items therefore
      	// drift from the nearer contestant at 0.5 units per second per axis, and only while that
      	// contestant is within 8 units.
      	float xx2 = Mathf.MoveTowards(transform.position.x, player2.position.x, -Time.deltaTime*.5f); 
		Vector3 pos2= transform.position;
      	pos2.x = xx2;
    	transform.position = pos2;
		float yx2 = Mathf.MoveTowards(transform.position.y, player2.position.y, -Time.deltaTime*.5f);
		Vector3 pos3= transform.position;
		pos3.y = yx2;
		transform.position = pos3;}
     else if( distance2 > distance1 && distance2 < 8){
      	float xx3 = Mathf.MoveTowards(transform.position.x, player1.position.x, -Time.deltaTime*.5f); 
		Vector3 pos4 = transform.position;
      	pos4.x = xx3;
    	transform.position = pos4;
		float yx3 = Mathf.MoveTowards(transform.position.y, player1.position.y, -Time.deltaTime*.5f);
		Vector3 pos5 = transform.position;
		 pos5.y = yx3;
		transform.position = pos5;} 
      }
      
    
    // speed is set to 1 by GenerateForce and drops by 1 per second, so the push lasts about a
    // second. direction 3 starts at 3 units per second on y. Leaving x within ±8.55 or y between
    // -4.2 and 6.23 during a push destroys the item.
    if( speed > 0){
       float yy = transform.position.y + (Time.deltaTime * speed * direction);
		Vector3 pos6 = transform.position;
		 pos6.y = yy;
		 transform.position = pos6;
		float xy = transform.position.x + (Time.deltaTime * speed * direction1);
		Vector3 pos7 = transform.position;
		 pos7.x = xy;
		transform.position = pos7;
		speed += (Time.deltaTime*-1);
		if (transform.position.x > 8.55f || transform.position.x < -8.55f){
		Destroy (gameObject);
		}
		else if (transform.position.y > 6.23f ||transform.position.y < -4.2f){
		Destroy (gameObject);}
   	   }
	}
	
	
	 
	public void OnTriggerEnter(Collider other) { 
	player = other.gameObject;

	if(tag == "spawn_50" || tag == "spawn_150" || tag == "spawn_500")
	if(other.tag == "spawn_50" || other.tag == "spawn_150" || other.tag == "spawn_500"){
	spawnCollision = other.gameObject;
    GenerateMelt();}
    
    // Any other item touching this one gives this item a fresh random push.
    if(other.tag == "spawn100" || other.tag == "spawn_50" || other.tag == "spawn200" || other.tag == "spawn400" || other.tag == "spawn700" || other.tag == "spawn1000" || other.tag == "spawn_150" || other.tag == "spawn_500" || other.tag == "spawnLeech" )
    GenerateForce();
   
    if (other.tag == "Player" || other.tag == "ai"){
    moveScript aa  = other.GetComponent<moveScript>() ; 
     // A reversed contestant negates this item's localScore before it is added, so a 50-point item
     // subtracts 50.
     if (other.GetComponentInChildren<pointStealScript>().reversed){
     	localScore = -localScore;
     	if(tag == "spawn_50" || tag == "spawn_150" || tag == "spawn_500")
     	{
     	aa.score = (int)(aa.score + (localScore ));
    	SpawnTexture();
    	}
    	else if (tag == "spawn100" || tag == "spawn_50" || tag == "spawn200" || tag == "spawn400" || tag == "spawn700" || tag == "spawn1000" || tag == "spawn_150" || tag == "spawn_500")
    	{
    	aa.score = (int)(aa.score + (localScore ));
    	SpawnTexture();
    	}
	}
	else if (other.name == "redShield" || other.name == "blueShield")
	{
	if(tag == "spawn100" || tag == "spawn200" || tag == "spawn400" || tag == "spawn700" || tag == "spawn1000")
    	{
    	aa.score = (int)(aa.score + (localScore ));
    	SpawnTexture();
    	}
	}  
	else if (tag == "spawn100" || tag == "spawn_50" || tag == "spawn200" || tag == "spawn400" || tag == "spawn700" || tag == "spawn1000" || tag == "spawn_150" || tag == "spawn_500")
	    	{
    	aa.score = (int)(aa.score + (localScore ));
    	SpawnTexture();
    	} 
   
    // Power-up items set the matching flag and a second bool on the contestant's moveScript, then
    // remove themselves.
    if(tag == "spawnLeech"){
     other.GetComponent<moveScript>().leeching = true;
     other.GetComponent<moveScript>().power1Bool = true;
     Destroy (gameObject); }
    if(tag == "spawnShield"){
     other.GetComponent<moveScript>().shielded = true;
     other.GetComponent<moveScript>().power3Bool = true;
     Destroy (gameObject); }
    if(tag == "spawnReverse"){
     other.GetComponent<moveScript>().reversed = true;
     other.GetComponent<moveScript>().power2Bool = true;
     Destroy (gameObject); }
     
   }
    
   
   }

	
    public void GenerateForce (){
    speed = 1;
    // The int overload of Random.Range excludes the maximum, so each direction is -4 to 3, and 0
    // leaves that axis still.
    direction = Random.Range (-4, 4);
    direction1 = Random.Range (-4, 4);
    }
    
    public void GenerateMelt (){
    // Both colliding items run this against each other. With ids 700 and 300, the 700 item spawns
    // one merged item worth the summed localScore, for example 50 + 50 = 100, with x and y scale
    // 0.1 larger. The 300 item just destroys itself. Equal ids are rerolled and compared again.
    if(spawnId > spawnCollision.GetComponent<repulsionScript>().spawnId){
    GameObject pss = (GameObject)Instantiate(spawn, transform.position, spawn.transform.rotation);
    pss.GetComponent<repulsionScript>().localScore = localScore + spawnCollision.GetComponent<repulsionScript>().localScore;
    pss.transform.localScale = new Vector3 (transform.localScale.x + 0.1f, transform.localScale.y + 0.1f , 0);
    Destroy (gameObject);}
    
   if(spawnId < spawnCollision.GetComponent<repulsionScript>().spawnId){
   Destroy (gameObject);}
	
   else if(spawnId == spawnCollision.GetComponent<repulsionScript>().spawnId){ 
   spawnId = Random.Range(0.0f,1000.0f);
    GenerateMelt();
    }
    }
    
    public void SpawnTexture (){
    // The tint comes from the object that last entered this trigger: white for Player, pale red
    // for red names and pale blue for blue names. Because && binds before ||, a name of red or
    // blue selects those tints whatever the tag.
    GameObject sp = (GameObject)Instantiate(scoreTexture, player.transform.position, scoreTexture.transform.rotation);
   
    if(player.tag == "Player")
    {
    sp.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1f);
    }
    else if(player.tag == "ai" && player.name == "redShield" || player.name == "red")
    {
    sp.GetComponent<SpriteRenderer>().color = new Color(1f,0.7f,0.7f,1f);
    }
    else if(player.tag == "ai" && player.name == "blueShield" || player.name == "blue")
    {
    sp.GetComponent<SpriteRenderer>().color = new Color(0.7f,0.7f,1f,1f);
    }
    Destroy (gameObject);
    }
	}
