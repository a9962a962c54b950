/*
 * Runs a round clock and checks completion for the three game scenes. Update counts myTimer down
 * from 25 and, depending on the loaded scene, sets LevelCompleteGui.isComplete: in Survival_mode
 * when counter_mode_01 is 6, in Fruit_mode when particular_fruit.counter_mode_02 is 10, and in
 * Timer_mode when Time.timeScale is 0. Once myTimer is below zero, OnGUI shows main menu and
 * restart buttons.
 */
using UnityEngine;

public class masterObject : MonoBehaviour
{
	public GUIStyle font;
	public float offsetY = 40;
	public float sizex = 100;
	public float sizey = 40;
	public float offsetY1 = 40;
	public float sizex1 = 300;
	public float sizey1 = 80;
	public float offsetY2 = 40;
	public float sizex2 = 300;
	public float sizey2 = 80;
	public float offsetY3 = 40;
	public float sizex3 = 300;
	public float sizey3 = 80;
	public int totalScore;
	public int totaldistance;
	public float myTimer = 25;
	public int temp;
	public bool score =true;
	public GUIStyle MainMenuS,RestartS,backS;
	public Rect MainMenuR,RestartR,backR;
	private float native_width = 1280;
	private float native_height = 800;
	public bool adToggle;
	/// <summary>
	/// Static, so the values outlive scene loads; Start zeroes currentScore and counter_mode_01
	/// here.
	/// </summary>
	public  static int currentScore;
	public static int counter_mode_01,counter_mode_02;
	
	// Use this for initialization
	void Start ()
	{
		currentScore = 0;
		adToggle=true;
		counter_mode_01 = 0;

	}
	
	void OnGUI ()
	{ 
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		
		if (myTimer < 0) {
			
			GUI.Box (backR, string.Empty, backS);
			if (GUI.Button (MainMenuR, string.Empty, MainMenuS)) {
				Application.LoadLevel ("menu");
				
			}
			
			
			if (GUI.Button (RestartR, string.Empty, RestartS)) {
				Application.LoadLevel (Application.loadedLevel);
	           }
			
	       }
		
	   	
	}
	void IncScore(){
		currentScore+=100;
	}
	// Update is called once per frame
	void Update ()
	{
		
	
		// Stops decrementing once the value is at or below zero.
		if (myTimer > 0)
			myTimer -= Time.deltaTime;
	
		if (myTimer <= 0) {
		}
		
		
		if(Application.loadedLevelName == "Survival_mode" && counter_mode_01 == 6){
			
			// score is a one-shot latch shared by all three checks, so completion is signalled at
			// most once per scene load.
			if(score){
			   score =false;
			   LevelCompleteGui.isComplete =true;
			   
			   
			  }	
		     }
		
	   if(Application.loadedLevelName == "Fruit_mode" && particular_fruit.counter_mode_02 == 10 && score){
			
			LevelCompleteGui.isComplete =true;
			score = false;
	          }
		
		   
		 if(Application.loadedLevelName == "Timer_mode"){
			 
			if(Time.timeScale == 0 && score){
				LevelCompleteGui.isComplete =true;
				score = false;
				
			}
			 
		  }

	}
}
