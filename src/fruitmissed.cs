/*
 * Counts fruit tagged "ball" that enter this object's trigger. Each GUI pass draws fruit and
 * chance counters scaled from a 1280 by 800 layout. Counts 1 to 5 each turn one cross object red.
 * At 5, time freezes and a panel shows buttons that load the "menu" scene or reload the current
 * one.
 */
using UnityEngine;

public class fruitmissed : MonoBehaviour {
	public GUIStyle imageS;
	public Rect imageR;

	public GUIStyle image1S;
	public Rect image1R;

	public GUIStyle backS;
	public Rect backR;
	
	public GUIStyle MainMenuS;
	public Rect MainMenuR;
	
	public GUIStyle RestartS;
	public Rect RestartR;

	public GUIStyle font;
	public int chances ;
	public GameObject cross;
	public GameObject cross1;
	public GameObject cross2;
	public GameObject cross3;
	public GameObject cross4;
	public static bool isPaused;
	/// <summary>
	/// Static, so triggers on any instance add to one shared count, which Start sets to 0 on each
	/// scene load.
	/// </summary>
	public static int counter_mode_01;
	public bool adToggle ;
	private float native_width = 1280;
	private float native_height = 800;

	public float offsetY1 = 40;
	public float sizex1 = 300;
	public float sizey1 = 80;

	public float offsetY2 = 40;
	public float sizex2 = 300;
	public float sizey2 = 80;
	
	public float offsetY = 40;
	public float sizex = 300;
	public float sizey = 80;
	
	//use this for initialization
	void Start () {
		counter_mode_01 = 0;
		chances = 5;
		isPaused = false;
		adToggle = true;
		
	}
	// Update is called once per frame
	void Update () {
		

	}
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "ball"){
			counter_mode_01++;
		}
	}//ontriggerEnter
	void OnGUI() {
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1.0f));
		GUI.Box (new Rect(native_width/7 - sizex1/2, offsetY1, sizex1, sizey1), "Fruit: "+counter_mode_01,font);
		GUI.Box (new Rect(native_width/7 - sizex1/2, offsetY2, sizex2, sizey2), "Chance: "+chances,font);
		GUI.Box (new Rect(native_width/8 - sizex2/2, offsetY, sizex, sizey), " ", font);

		// At exactly 5, timeScale 0 halts physics and timed movement. OnGUI keeps running, so the
		// buttons still respond, and after Restart the new Start sets the count back to 0.
		if(counter_mode_01 == 5){
			chances = 5;
			Time.timeScale = 0;
			GUI.Box(backR, string.Empty, backS);
			
			if(GUI.Button(MainMenuR, string.Empty, MainMenuS)){
				
				Application.LoadLevel ("menu");
			}
			
			if(GUI.Button(RestartR, string.Empty, RestartS)){	
				Application.LoadLevel(Application.loadedLevel);
				
			}
		}
		if(counter_mode_01 == 1){
			// Earlier crosses keep their color, so after three misses cross, cross1 and cross2 are
			// all red.
			cross.renderer.material.color = new Color(255f,0,0);
		}
		if(counter_mode_01 == 2){
			cross1.renderer.material.color = new Color(255f,0,0);
		}
		if(counter_mode_01 == 3){
			cross2.renderer.material.color = new Color(255f,0,0);
		}
		if(counter_mode_01 == 4){
			cross3.renderer.material.color = new Color(255f,0,0);
		}
		if(counter_mode_01 == 5){
			cross4.renderer.material.color = new Color(255f,0,0);
		}
	}//function ongui
}
