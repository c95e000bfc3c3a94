/*
 * On Awake, rounds the screen aspect ratio times 100 and compares it with five fixed values. For a
 * match it sets three adjustment values, and for four of the five ratios it also moves the
 * object's local x to a fixed position.
 */
using UnityEngine;

[System.Serializable]
public class screenAdjustmentScript : MonoBehaviour {

public float resolution1;
public float resolution2;
public float resolution3;
public float resolution4;
public float resolution5;
public float resolutionCurrent;
public float adjustment1;
public float adjustment2;
public float adjustment3;

	public void Awake () {
		// Each reference value is rounded to a whole number, so it can be compared exactly with
		// the rounded screen ratio.
		resolution1 = Mathf.Round(150);
		resolution2 = Mathf.Round(166.66666666666666666666666666667f);
		resolution3 = Mathf.Round(177.91666666666666666666666666667f);
		resolution4 = Mathf.Round(170.66666666666666666666666666667f);
		resolution5 = Mathf.Round(160);
		// Adding 0f forces float division. For example, 1920x1080 gives 1.7778, which becomes
		// 177.78 and rounds to 178, matching resolution3.
		resolutionCurrent = Mathf.Round(((Screen.width + 0f) / (Screen.height + 0f)) * 100);
		// Float equality is reliable here because both sides are whole numbers. A ratio matching
		// none of the five leaves the adjustments and the position unchanged.
		if (resolutionCurrent == resolution1){
			adjustment1 = 0;
			adjustment2 = 0;
			adjustment3 = 0;
			Vector3 changeXLocal2 = transform.localPosition;
			changeXLocal2.x = -19.3f;
			transform.localPosition = changeXLocal2;
		}
		else if (resolutionCurrent == resolution2){
			adjustment1 = (float)0.001;
			adjustment2 = 0;
			adjustment3 = 0;
		}
		else if (resolutionCurrent == resolution3){
			adjustment1 = (float)0.035;
			adjustment2 = (float)-0.005;
			adjustment3 = 0;
			Vector3 changeXLocal3 = transform.localPosition;
			changeXLocal3.x = -23.34f;
			transform.localPosition = changeXLocal3;
		}
		else if (resolutionCurrent == resolution4){
			adjustment1 = (float)0.02;
			adjustment2 = 0;
			adjustment3 = 0;
			Vector3 changeXLocal = transform.localPosition;
			changeXLocal.x = -22.34f;
			transform.localPosition = changeXLocal;
		}
		else if (resolutionCurrent == resolution5){
			adjustment1 = 0;
			adjustment2 = 0;
			adjustment3 = 0;
			Vector3 changeXLocal4 = transform.localPosition;
			changeXLocal4.x = -20.87f;
			transform.localPosition = changeXLocal4;
		}
	}
}
