/*
 * Draws the mode-select screen in a 1280 by 800 layout scaled to the screen: a panel, a backing
 * box and three buttons that load the Survival_mode, Fruit_mode and Timer_mode scenes.
 */
using UnityEngine;

public class modeSelection : MonoBehaviour {
	
	public GUIStyle SurvivalS, TimerS,FruitS;
	public Rect SurvivalR,TimerR,FruitR;
	public Texture2D panelText;
	public Rect panelR;
	
	public GUIStyle backS;
	public Rect backR;
	private float native_width = 1280;
	private float native_height = 800;
	public bool yes,adToggle;
 	
	
	// Use this for initialization
	void Start () {
		yes = true;
		
		
		adToggle=true;
	}
	
	// Update is called once per frame
	void Update () {
	  
	}
	
	void OnGUI(){
		
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		// yes gates all drawing; Start sets it true, and nothing in this class clears it.
		if (yes) {
			
			
			GUI.DrawTexture (panelR, panelText);
			GUI.Box (backR, string.Empty, backS);
			if (GUI.Button (SurvivalR, string.Empty, SurvivalS)) {
				Application.LoadLevel ("Survival_mode");
	          }
			
			if (GUI.Button (FruitR, string.Empty, FruitS)) {
				Application.LoadLevel ("Fruit_mode");
	          }
			
			if (GUI.Button (TimerR, string.Empty, TimerS)) {
				Application.LoadLevel ("Timer_mode");
	          }
			
		    }
	
	  }
	
	  
	  
   }
