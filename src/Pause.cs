using UnityEngine;

public class Pause : MonoBehaviour {
	public GUIStyle panelS;     //panel skin
	public GUIStyle restartS;   //restart skin
	public GUIStyle menuS; 		//main menu skin
	public GUIStyle resumeS; 	//resume skin
	public GUIStyle pauseBtnS; //pause button skin


	public Rect panelR; 	//panel rect
	public Rect restartR;	//restart rect
	public Rect menuR;		//menu rect
	public Rect resumeR;	//resume rect
	public Rect pauseBtnR; //pause button rect

	/// <summary>
	/// Static, so it is shared by all instances and outlives scene loads; Start resets it.
	/// </summary>
	public static bool isPaused;
	
	private float native_width = 1280;
	private float native_height = 800;
	
	public bool adToggle;

	// Use this for initialization
	void Start () {
		isPaused = false;
		adToggle = true;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI(){
		//we calculate the scale we want to use for x and y axis of the GUI
		float rx = Screen.width / native_width;
		// Scales from the 1280x800 layout; for example, 2560x1600 doubles every rect.
		float ry = Screen.height / native_height;
		
		//apply the GUI.matrix so that all the GUI follows the scale we supplied
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1f));

		if(!isPaused){
			if(GUI.Button(pauseBtnR, string.Empty, pauseBtnS)){	//if pause button was clicked
				// The ad is tried only on the press that pauses, and at most once per scene load.
				if(adToggle && HZInterstitialAd.isAvailable("default")){
					HZInterstitialAd.show("default");
					adToggle = false;
				}
				isPaused = true;
				// Zero time scale stops time-driven motion, while OnGUI keeps running so the panel
				// stays usable.
				Time.timeScale = 0;
			}
		} 
			else if(isPaused){ 		//if game is paused
			GUI.Box(panelR, string.Empty, panelS);		//render the pause panel

			if(GUI.Button(resumeR, string.Empty, resumeS)){	//if resume button was clicked
				isPaused = false;
				Time.timeScale = 1;
			}
			if(GUI.Button(restartR, string.Empty, restartS)){//if restart button was clicked
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(menuR, string.Empty, menuS)){		//if back menu button was clicked
				Application.LoadLevel("menu");
			}
		}

	}
}
