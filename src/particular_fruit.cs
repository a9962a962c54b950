/*
 * Draws the Fruit_mode counters and end-of-round panel. OnGUI scales a 1280 by 800 layout to the
 * screen and shows the pumpkins count and the static hit counter, which increment raises by one.
 * While the counter is exactly 10, it freezes time and offers main menu, restart and mode-select
 * buttons.
 */
using UnityEngine;

public class particular_fruit : MonoBehaviour
{
	public GUIStyle imageS, backS,MainMenuS,RestartS,modeS, font;
	public float offsetY1 = 40;
	public float sizex1 = 300;
	public float sizey1 = 80;
	public float offsetY2 = 40;
	public float sizex2 = 300;
	public float sizey2 = 80;
	public float offsetY = 40;
	public float sizex = 300;
	public float sizey = 80;
	public Rect imageR, backR,MainMenuR,RestartR,modeR;
	private float native_width = 1280;
	private float native_height = 800;
	public bool adToggle;
	/// <summary>
	/// This is a static, so the hit count survives scene loads; Start resets it.
	/// </summary>
	public static int counter_mode_02;
	
	public GameObject particles;
	public bool yes;
	public int pumpkins;
	// Use this for initialization
	void Start ()
	{
		yes = true;
		pumpkins=10;
		
		adToggle=true;
		
		// Static, so reset here: a restarted round starts again at zero hits.
		counter_mode_02 = 0;
	
		
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnCollisionEnter(Collision col){
		
		if(col.gameObject.tag == "shuri"){
			
		}
		
		
	}
	void increment(){
		counter_mode_02++;
	   }
	void OnGUI ()
	{
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		// Each box is centred on a fraction of the virtual width: with defaults, 1280/8 - 150 puts
		// the first box at x 10, and 1280/7 - 150 puts the other two near x 32.9.
		GUI.Box (new Rect (native_width / 8 - sizex2 / 2, offsetY, sizex, sizey), " ", font);
		GUI.Box (new Rect (native_width / 7 - sizex1 / 2, offsetY1, sizex1, sizey1), "Pumpkins: " + pumpkins, font);
		GUI.Box (new Rect (native_width / 7 - sizex1 / 2, offsetY2, sizex2, sizey2), "Hit: " + counter_mode_02, font);
		
		if(counter_mode_02 == 10){
			
			// A timeScale of 0 halts physics and deltaTime-driven timers, but OnGUI is still
			// called, so the buttons keep working.
			Time.timeScale = 0;
			
                GUI.Box (backR, string.Empty, backS);
			
			
			if (GUI.Button (MainMenuR, string.Empty, MainMenuS)) {
				Application.LoadLevel ("menu");
				
			}
			if (GUI.Button (RestartR, string.Empty, RestartS)) {
				Application.LoadLevel (Application.loadedLevel);
	         }
			 if (GUI.Button (modeR, string.Empty, modeS)) {
				Application.LoadLevel("mode1");
	          }
				
				
			}
		  
	  }
}
