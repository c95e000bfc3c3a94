/*
 * Enlarges the object's scale on every axis by 1.5 per second, and each frame asks Unity to
 * destroy the object one second later.
 */
using UnityEngine;

[System.Serializable]
public class stretchingScript : MonoBehaviour {
	
	// Update is called once per frame
	public virtual void Update () {
		Destroy(gameObject , 1);
		Vector3 changeX = transform.localScale;
		changeX.x += Time.deltaTime * 1.5f;
		transform.localScale = changeX;
		Vector3 changeY = transform.localScale;
		changeY.y += Time.deltaTime * 1.5f;
		transform.localScale = changeY;
		Vector3 changeZ = transform.localScale;
		changeZ.z += Time.deltaTime * 1.5f;
		transform.localScale = changeZ;
	}
}
