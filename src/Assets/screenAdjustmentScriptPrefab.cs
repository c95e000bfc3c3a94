/*
 * Uses the same aspect-ratio matching as the scene version but stores a fourth adjustment for each
 * ratio. After the branches, it writes that value into the object's local x position.
 */
using UnityEngine;

[System.Serializable]
public class screenAdjustmentScriptPrefab : MonoBehaviour {

public float resolution1;
public float resolution2;
public float resolution3;
public float resolution4;
public float resolution5;
public float resolutionCurrent;
public float adjustment1;
public float adjustment2;
public float adjustment3;
public float adjustment4;

	public void Awake () {
		resolution1 = Mathf.Round(150);
		resolution2 = Mathf.Round(166.66666666666666666666666666667f);
		resolution3 = Mathf.Round(177.91666666666666666666666666667f);
		resolution4 = Mathf.Round(170.66666666666666666666666666667f);
		resolution5 = Mathf.Round(160);
		// For example, 1440x960 gives 1.5, which becomes 150 and matches resolution1, so local x
		// becomes -2.17.
		resolutionCurrent = Mathf.Round(((Screen.width + 0f) / (Screen.height + 0f)) * 100);
		if (resolutionCurrent == resolution1){
			adjustment1 = 0;
			adjustment2 = 0;
			adjustment3 = 0;
			adjustment4 = -2.17f;
		}
		else if (resolutionCurrent == resolution2){
			adjustment1 = (float)0.001;
			adjustment2 = 0;
			adjustment3 = 0;
			adjustment4 = -2.54f;
		}
		else if (resolutionCurrent == resolution3){
			adjustment1 = (float)0.035;
			adjustment2 = (float)-0.005;
			adjustment3 = 0;
			adjustment4 = -2.79f;
		}
		else if (resolutionCurrent == resolution4){
			adjustment1 = (float)0.02;
			adjustment2 = 0;
			adjustment3 = 0;
			adjustment4 = -2.63f;
		}
		else if (resolutionCurrent == resolution5){
			adjustment1 = 0;
			adjustment2 = 0;
			adjustment3 = 0;
			adjustment4 = -2.39f;
		}
		
		// This step runs for every ratio. If none matched, x takes whatever adjustment4 already
		// holds, which is zero unless it was set in the Inspector.
		Vector3 changeXLocal2 = transform.localPosition;
		changeXLocal2.x = adjustment4;
		transform.localPosition = changeXLocal2;
	}
}
