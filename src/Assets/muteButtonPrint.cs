/*
 * Reveals a label and places this object according to screen aspect ratio after Click is called.
 * Awake picks per-aspect offsets and a local x position once. OnGUI reads those offsets every GUI
 * pass, together with the one, two and three screen fractions set in the Inspector, and grows the
 * label height once clicked is set.
 */
using UnityEngine;

public class muteButtonPrint : MonoBehaviour {

	public GUISkin fontSkin;
	public float one;
	public float two;
	public float three;
	public float four;
	
	public float resolution1;
	public float resolution2;
	public float resolution3;
	public float resolution4;
	public float resolution5;
	public float resolutionCurrent;
	
	public float adjustment1;
	public float adjustment2;
	public float adjustment3;
	
	public bool clicked;
	
	/// <summary>
	/// Aspect ratios are compared as rounded hundredths. A 1920x1080 screen gives round(177.78) =
	/// 178, which equals resolution3 (round(177.92)), so that branch runs. A 1280x1024 screen gives
	/// 125, matches no preset, and leaves the adjustments at their serialized values and the
	/// position unchanged.
	/// </summary>
	public void Awake(){
		resolution1 = Mathf.Round(1.50f*100);
		resolution2 = Mathf.Round(1.6666666666666666f*100);
		resolution3 = Mathf.Round(1.7791666666666666f*100);
		resolution4 = Mathf.Round(1.7066666666666668f*100);
		resolution5 = Mathf.Round(1.6f*100);
		resolutionCurrent = Mathf.Round(((float)Screen.width+0)/((float)Screen.height+0)*100);

		if(resolutionCurrent == resolution1){
		adjustment1 = 0;
		adjustment2 = 0;
		adjustment3 = 0;
		// Each matched aspect also moves the object to a fixed local x, keeping y and z.
		Vector3 pos = transform.localPosition;
      	pos.x = -3.05f;
    	transform.localPosition = pos;
		}
		else if(resolutionCurrent == resolution2){
		adjustment1 = 0.001f;
		adjustment2 = 0;
		adjustment3 = 0;
		Vector3 pos = transform.localPosition;
      	pos.x = -3.38f;
    	transform.localPosition = pos;
		}
		else if(resolutionCurrent == resolution3){
		adjustment1 = 0.035f;
		adjustment2 = -0.005f;
		adjustment3 = 0;
		Vector3 pos = transform.localPosition;
      	pos.x = -3.62f;
    	transform.localPosition = pos;
		}
		else if(resolutionCurrent == resolution4){
		adjustment1 = 0.02f;
		adjustment2 = 0;
		adjustment3 = 0;
		Vector3 pos = transform.localPosition;
      	pos.x = -3.47f;
    	transform.localPosition = pos;
		}
		else if(resolutionCurrent == resolution5){
		adjustment1 = 0;
		adjustment2 = 0;
		adjustment3 = 0;
		Vector3 pos = transform.localPosition;
      	pos.x = -3.26f;
    	transform.localPosition = pos;
		}
	}
	
	public void Click(){
		clicked = true;
	}

	public void OnGUI () {
	// four is the label rect height, so growing it acts as a reveal. At 20 units per second it
	// stops after reaching 500, roughly 25 seconds after the click. OnGUI runs more than once per
	// frame (layout and repaint events), so each frame may add more than one step.
	if(clicked == true && !(four >= 500))
	four += Time.deltaTime*20;
		
	GUI.skin = fontSkin;
    // Font size is a fraction of screen width: three = 0.02 at 1000 pixels gives 20. Writing to
    // GUI.skin.label changes the style on the shared skin asset.
    GUI.skin.label.fontSize = (int)(Screen.width * (three + (adjustment3/1)));
	GUI.Label (new Rect (Screen.width * (one + (adjustment1/1)), Screen.height * (two + (adjustment2/1)), 10000, four), ": Sounds coming next update...");
		
	}
}
