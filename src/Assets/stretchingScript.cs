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
		Vector3 changeYongui = transform.localScale;
		changeYongui.y = _1;
		transform.localScale = changeYongui;
		float _2 = transform.localScale.z + Time.deltaTime * 1.5f;
		Vector3 changerZirodoni = transform.localScale;
		changerZirodoni.z = _2;
		transform.localScale = changerZirodoni;
	}
}
