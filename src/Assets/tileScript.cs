/*
 * Lays tile copies in a zigzag across the main camera's view. It steps 0.7 down until the last
 * tile nears the bottom, moves 0.7 right, climbs to near the top, moves right again, and repeats
 * until the last tile nears the right edge. oldTile holds the most recent tile, and the two flags
 * record the current phase.
 */
using UnityEngine;

[System.Serializable]
public class tileScript : MonoBehaviour {

	public GameObject tile;
	public GameObject oldTile;
	public GameObject newTile;
	public Vector3 positionXYZ;
	public bool directionSwitch;
	public bool directionSwitch2;


	public void Update () {
		// Starts the trail whenever the tracked tile is missing, which includes after it is
		// destroyed. Only this first tile is parented to this object.
		if (oldTile == null){
			oldTile = Instantiate (tile, transform.position, tile.transform.rotation);
			oldTile.transform.parent = gameObject.transform;
			directionSwitch = true;
		}
		// The position is sampled once per frame before any placement. Viewport values run 0 to 1,
		// so 0.01 and 0.99 sit just inside the edges.
		positionXYZ = Camera.main.WorldToViewportPoint(oldTile.transform.position);
		if (oldTile != null && !(positionXYZ.x >= 0.99f)){
			if (directionSwitch == false){
				newTile = Instantiate (tile, new Vector3(oldTile.transform.position.x + (float)0.7, oldTile.transform.position.y, oldTile.transform.position.z), tile.transform.rotation);
				oldTile = newTile;
				directionSwitch = true;
			}
		}
		if (oldTile != null && !(positionXYZ.y <= 0.01f)){
			if (directionSwitch == true){
				if (directionSwitch2 == false){
					newTile = Instantiate (tile, new Vector3(oldTile.transform.position.x, oldTile.transform.position.y - (float)0.7, oldTile.transform.position.z), tile.transform.rotation);
					oldTile = newTile;
				}
			}
		}
		else if (oldTile != null && !(positionXYZ.y > 0.01f)){
			if (directionSwitch == true){
				if (directionSwitch2 == false){
					directionSwitch = false;
					directionSwitch2 = true;
				}
			}
		}
		
		if (oldTile != null && !(positionXYZ.y >= 0.99f)){
			if (directionSwitch == true){
				if (directionSwitch2 == true){
					newTile = Instantiate (tile, new Vector3(oldTile.transform.position.x, oldTile.transform.position.y + (float)0.7, oldTile.transform.position.z), tile.transform.rotation);
					oldTile = newTile;
				}
			}
		}
		else if (oldTile != null && !(positionXYZ.y < 0.99f)){
			if (directionSwitch == true){
				if (directionSwitch2 == true){
					directionSwitch = false;
					directionSwitch2 = false;
				}
			}
		}
		Debug.Log(positionXYZ.y);
	}
}
