 /*
  * Holds a win count and fastest win time, with text-file load and save routines. Awake picks
  * label offsets from the screen aspect ratio in the same way as muteButtonPrint. StartDisabled
  * reads both files and calls SaveGame when the wins file is missing; SaveGame has an empty body.
  * SaveGameDisabled writes one value to each file. OnGUI sets the label font only while the object
  * is tagged mainMenuState.
  */
 using UnityEngine;
 using System.IO;

public class savedStatsScript : MonoBehaviour {

public string fileNameWins = "Wins.txt"; 
public string fileNameFastest = "FastestWin.txt"; 
public int wins;
public float fastestWin; 
public GUISkin fontSkin;
public float one;
public float two;
public float three;
public GameObject helpMenu;
public float resolution1;
public float resolution2;
public float resolution3;
public float resolution4;
public float resolution5;
public float resolutionCurrent;

public float adjustment1;
public float adjustment2;
public float adjustment3;

public void Awake(){
		resolution1 = Mathf.Round(1.50f*100);
		resolution2 = Mathf.Round(1.6666666666666666f*100);
		resolution3 = Mathf.Round(1.7791666666666666f*100);
		resolution4 = Mathf.Round(1.7066666666666668f*100);
		resolution5 = Mathf.Round(1.6f*100);
		resolutionCurrent = Mathf.Round(((float)Screen.width+0)/((float)Screen.height+0)*100);

		// The same rounded-hundredths match as muteButtonPrint, but only the adjustments change;
		// the transform is not moved.
		if(resolutionCurrent == resolution1){
		adjustment1 = 0.034f;
		adjustment2 = 0;
		adjustment3 = 0;
		}
		else if(resolutionCurrent == resolution2){
		adjustment1 = 0.001f;
		adjustment2 = 0;
		adjustment3 = 0;
		}
		else if(resolutionCurrent == resolution3){
		adjustment1 = -0.013f;
		adjustment2 = -0.005f;
		adjustment3 = 0;
		}
		else if(resolutionCurrent == resolution4){
		adjustment1 = -0.005f;
		adjustment2 = 0;
		adjustment3 = 0;		
		}
		else if(resolutionCurrent == resolution5){
		adjustment1 = 0.013f;
		adjustment2 = 0;
		adjustment3 = 0;
		}
		
	}

public void StartDisabled () {
    if( System.IO.File.Exists(fileNameWins) )
    { 
      StreamReader readerWins = File.OpenText(fileNameWins) ;
      string line = null;
      while ((line = readerWins.ReadLine ())!= null)
  		{
    	Debug.Log (line);
    	// Each line overwrites wins, so only the last line counts. int.Parse throws on a line that
    	// is not an integer, as float.Parse does below.
    	wins = int.Parse(line);
  		}
    }
    else
    SaveGame();
    
    if( System.IO.File.Exists(fileNameFastest) )
    { 
      StreamReader readerFastest = File.OpenText(fileNameFastest) ;
      string lined = null;
      while ((lined = readerFastest.ReadLine ()) != null)
  		{
    	Debug.Log (lined);
    	fastestWin = float.Parse(lined);
  		}
    }
    
}

public void SaveGame (){}

public void SaveGameDisabled () {
	 // The file names are relative paths, so they resolve against the process working directory.
	 // CreateText replaces any existing content with the single written value.
	 StreamWriter writerWins = System.IO.File.CreateText (fileNameWins);
     writerWins.WriteLine(wins);
     writerWins.Close ();

     StreamWriter writerFastest = System.IO.File.CreateText (fileNameFastest);
     writerFastest.WriteLine(fastestWin);
     writerFastest.Close ();
     
}
   public void OnGUI () {
   if (tag == "mainMenuState"){
    GUI.skin = fontSkin;
    // Font size is 2.5% of screen width, for example 32 at 1280 pixels.
    GUI.skin.label.fontSize = (int)(Screen.width * 0.025f);
     if(helpMenu.activeSelf == false){
     }
    }
   }
   
   }
