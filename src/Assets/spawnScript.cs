/*
 * Spawns one randomly chosen prefab at a random point, then waits a random 0.1 to 1.4 seconds
 * before the next. The odds come from the difficulty on the same object's controlScript. The
 * countdown only runs on an object tagged game, and only once its delayScript's downTimer is -0.6
 * or lower. Each spawn draws eleven independent rolls and checks them in a fixed order, and the
 * first roll that passes picks the prefab.
 */
using UnityEngine;

[System.Serializable]
public class spawnScript : MonoBehaviour
{

public float speed = 900;
public Camera SceneCamera;
public GameObject spawn100;
public GameObject spawn_50;
public GameObject spawn200;
public GameObject spawn400;
public GameObject spawn700;
public GameObject spawn1000;
public GameObject spawn_150;
public GameObject spawn_500;
public GameObject spawnLeech;
public GameObject spawnShield;
public GameObject spawnReversed;
public float spawnTimer;
public Vector3 spawnPosition;
public float positionX;
public float positionY;

public void Update() {
	// Each frame that the countdown runs also sets the delay's counting flag to false.
	if (tag == "game" && !(GetComponent<delayScript>().downTimer > -0.6f)){
		spawnTimer += Time.deltaTime * -1;
		GetComponent<delayScript>().counting = false;
	}
	// Fires when spawnTimer is zero or below. If the timer starts at zero, this includes the very
	// first frame.
	if (!(spawnTimer > 0)){
		positionY = Random.Range(-3.65f, 5.03f);
		positionX = Random.Range(-7.99f, 7.94f);
		spawnPosition = new Vector3(positionX, positionY, -1.04f);
		// The integer form of Random.Range excludes its maximum, so every roll is 0 to 99. A test
		// such as > 97 passes only on 98 or 99, a 2 percent chance.
		int random100 = Random.Range(0,100);
		int random200 = Random.Range(0,100);
		int random400 = Random.Range(0,100);
		int random700 = Random.Range(0,100);
		int random1000 = Random.Range(0,100);
		int random50 = Random.Range(0,100);
		int random150 = Random.Range(0,100);
		int random500 = Random.Range(0,100);
		int randomLeech = Random.Range(0,100);
		int randomShield = Random.Range(0,100);
		int randomReversed = Random.Range(0,100);
		if (GetComponent<controlScript>().difficulty == 1){ 
			if (random1000 > 99){
				Instantiate (spawn1000, spawnPosition, spawn1000.transform.rotation);
			}
			else if (randomShield > 989){
				Instantiate (spawnShield, spawnPosition, spawnShield.transform.rotation);
			}
			else if (random500 > 101){
				Instantiate(spawn_500, spawnPosition, spawn_500.transform.rotation);
			}
			else if (random700 > 97){
				Instantiate(spawn700, spawnPosition, spawn700.transform.rotation);
			}
			else if (randomLeech > 999){
				Instantiate(spawnLeech, spawnPosition, spawnLeech.transform.rotation);
			}
			else if (random400 > 95){
				Instantiate(spawn400, spawnPosition, spawn400.transform.rotation);
			}
			else if (randomReversed > 989){
				Instantiate(spawnReversed, spawnPosition, spawnReversed.transform.rotation);
			}
			else if (random150 > 93){
				Instantiate(spawn_150, spawnPosition, spawn_150.transform.rotation);
			}
			else if (random200 > 79){
				Instantiate(spawn200, spawnPosition, spawn200.transform.rotation);
			}
			else if (random50 > 50){
				Instantiate(spawn_50, spawnPosition, spawn_50.transform.rotation);
			}
			else if (random100 >= 0){
				Instantiate(spawn100, spawnPosition, spawn100.transform.rotation);
			}
		}
		else if (GetComponent<controlScript>().difficulty == 2){
			// Because the tests are chained, a later item is only considered after all earlier
			// rolls fail. Here spawn1000 fires only on 99 (1 percent), and spawn_50 needs nine
			// earlier failures and then a roll of 40 or more.
			if (random1000 > 98){
				Instantiate (spawn1000, spawnPosition, spawn1000.transform.rotation);
			}
			else if (randomShield > 97){
				Instantiate (spawnShield, spawnPosition, spawnShield.transform.rotation);
			}
			else if (random500 > 97){
				Instantiate(spawn_500, spawnPosition, spawn_500.transform.rotation);
			}
			else if (random700 > 97){
				Instantiate(spawn700, spawnPosition, spawn700.transform.rotation);
			}
			else if (randomLeech > 96){
				Instantiate(spawnLeech, spawnPosition, spawnLeech.transform.rotation);
			}
			else if (random400 > 96){
				Instantiate(spawn400, spawnPosition, spawn400.transform.rotation);
			}
			else if (randomReversed > 97){
				Instantiate(spawnReversed, spawnPosition, spawnReversed.transform.rotation);
			}
			else if (random150 > 89){
				Instantiate(spawn_150, spawnPosition, spawn_150.transform.rotation);
			}
			else if (random200 > 83){
				Instantiate(spawn200, spawnPosition, spawn200.transform.rotation);
			}
			else if (random50 > 39){
				Instantiate(spawn_50, spawnPosition, spawn_50.transform.rotation);
			}
			else if (random100 >= 0){
				Instantiate(spawn100, spawnPosition, spawn100.transform.rotation);
			}
		}
		else if (GetComponent<controlScript>().difficulty == 3){
			// Hard difficulty raises most of the early chances. For example, 1000 fires on 98 or
			// 99, and spawn_50 now passes on 31 or more.
			if (random1000 > 97){
				Instantiate (spawn1000, spawnPosition, spawn1000.transform.rotation);
			}
			else if (randomShield > 95){
				Instantiate (spawnShield, spawnPosition, spawnShield.transform.rotation);
			}
			else if (random500 > 96){
				Instantiate(spawn_500, spawnPosition, spawn_500.transform.rotation);
			}
			else if (random700 > 97){
				Instantiate(spawn700, spawnPosition, spawn700.transform.rotation);
			}
			else if (randomLeech > 96){
				Instantiate(spawnLeech, spawnPosition, spawnLeech.transform.rotation);
			}
			else if (random400 > 94){
				Instantiate(spawn400, spawnPosition, spawn400.transform.rotation);
			}
			else if (randomReversed > 95){
				Instantiate(spawnReversed, spawnPosition, spawnReversed.transform.rotation);
			}
			else if (random150 > 85){
				Instantiate(spawn_150, spawnPosition, spawn_150.transform.rotation);
			}
			else if (random200 > 85){
				Instantiate(spawn200, spawnPosition, spawn200.transform.rotation);
			}
			else if (random50 > 30){
				Instantiate(spawn_50, spawnPosition, spawn_50.transform.rotation);
			}
			else if (random100 >= 0){
				Instantiate(spawn100, spawnPosition, spawn100.transform.rotation);
			}
		}
		// This reset runs even when difficulty is not 1, 2 or 3, in which case nothing spawns. The
		// float form of Random.Range includes both ends.
		spawnTimer = Random.Range(0.1f, 1.4f);
	}
  }
}
