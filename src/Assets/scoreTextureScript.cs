/*
 * Moves a spawned object vertically at speed units per second while lowering its material alpha by
 * fadeSpeed per second, and destroys the object once alpha reaches zero. Start flips the direction
 * for certain clone names.
 */
using UnityEngine;

[System.Serializable]
public class scoreTextureScript : MonoBehaviour {

	public float speed;
	public float fadeSpeed;
	public bool reversed = false;

	public void Start () {
		if (reversed == false) {
			// The reversed flag selects which set of exact clone names moves the other way. Any
			// other name keeps the sign set in speed.
			if (name == "scoresTextures_1(Clone)" || name == "scoresTextures_3(Clone)" || name == "scoresTextures_5(Clone)" || name == "scores_1(Clone)"){
				speed *= -1;
			}
		}
		else if (reversed == true){
			if (name == "scoresTextures_0(Clone)" || name == "scoresTextures_4(Clone)" || name == "scoresTextures_2(Clone)" || name == "scoresTextures_6(Clone)"){
				speed *= -1;
			}
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// With fadeSpeed 2, a fully opaque object reaches zero alpha after half a second.
		GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, GetComponent<Renderer>().material.color.a + (Time.deltaTime * fadeSpeed) * -1);
		transform.position = new Vector3(transform.position.x, transform.position.y + (Time.deltaTime * speed), transform.position.z);
		if (GetComponent<Renderer>().material.color.a <= 0){
			Destroy(gameObject);
		}			
	}
}
