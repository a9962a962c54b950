using UnityEngine;

public class LevelCompleteGui : MonoBehaviour {

	public GUIStyle backS;			//BackGround Skin
	public Rect backR;				//Background Rect

	public GUIStyle MainMenuS;			//Main menu Skin
	public Rect MainMenuR;				//Main menu Rect

	public GUIStyle RestartS;			//Restart Skin
	public Rect RestartR;				//Restart Rect

	public GUIStyle NextS;			//Next Skin
	public Rect NextR;				//Next Rect

	public float myTimer;

	public static bool isComplete;
	
	private float native_width = 1280;
	private float native_height = 800;
	
	public bool adToggle;

	void Start(){
		adToggle = true;
		isComplete = false;
	}
	
	void OnGUI () {
		//we calculate the scale we want to use for x and y axis of the GUI
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		//apply the GUI.matrix so that all the GUI follows the scale we supplied
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(rx, ry, 1f));
		
		// A lower depth draws on top, so this screen covers the GUIs at depth 0.
		GUI.depth = -100;

		if(isComplete && !Application.loadedLevelName.Equals("Timer_mode")){
			// Shows the ad at most once per scene load, because Start resets adToggle. Timer_mode
			// never shows this screen.
			if(adToggle && HZInterstitialAd.isAvailable("default")){
				HZInterstitialAd.show("default");
				adToggle = false;
			}
		GUI.Box (backR,string.Empty, backS);

		if(GUI.Button (MainMenuR, string.Empty,MainMenuS)){			//if main menu button was clicked
			Application.LoadLevel("menu");
		}
		
		if(GUI.Button (RestartR,  string.Empty, RestartS)){			//if restart button was clicked
			Application.LoadLevel(Application.loadedLevel);
		}

		if(GUI.Button (NextR,  string.Empty, NextS)){              //if next button was clicked
			Application.LoadLevel("mode1");
		}
		}
	}


	void Update () {
			
		// Runs every frame while the level is complete. The saved level only ever rises, and a
		// missing key reads as 0.
		if(isComplete){

				if(Application.loadedLevelName.Equals("Survival_mode")){
					if(PlayerPrefs.GetInt("SavedLevel") < 1){
						PlayerPrefs.SetInt("SavedLevel", 1);
					}
				}
				if(Application.loadedLevelName.Equals("Fruit_mode")){
					if(PlayerPrefs.GetInt("SavedLevel") < 2){
						PlayerPrefs.SetInt("SavedLevel", 2);
					}
				}
				if(Application.loadedLevelName.Equals("Timer_mode")){
					if(PlayerPrefs.GetInt("SavedLevel") < 3){
						PlayerPrefs.SetInt("SavedLevel", 3);
					}
				}
		}
	}
}
