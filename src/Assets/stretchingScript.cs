using UnityEngine;

[System.Serializable]
public class stretchingScript : MonoBehaviour {
	
	// Update is called once per frame
	public virtual void Update () {
		Destroy(gameObject , 1);
		float _0 = transform.localScale.x + Time.deltaTime * 1.5f;
		Vector3 changeX = transform.localScale;
		changeX.x = _0;
		transform.localScale = changeX;
		float _1 = transform.localScale.y + Time.deltaTime * 1.5f;
		Vector3 changeY = transform.localScale;
		changeY.y = _1;
		transform.localScale = changeY;
		float _2 = transform.localScale.z + Time.deltaTime * 1.5f;
		Vector3 changeZ = transform.localScale;
		changeZ.z = _2;
		transform.localScale = changeZ;
	}
}
