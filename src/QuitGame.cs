/*
 * Shows a quit confirmation dialog that the Escape key toggles. Update flips the static isQuit
 * flag. While the flag is set, OnGUI draws the panels, holds the time scale at 0 and offers yes to
 * quit or no to close.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour {
	public GUIStyle Quit;
	public Rect QuitR;
	
	public GUIStyle yes;
	public Rect yesR;
	
	public GUIStyle no;
	public Rect noR;
	
	public Texture2D panelText;
	public Rect panelR;
	
	public Texture2D panel1Text;
	public Rect panel1R;

	public bool adToggle;
	
	public static bool isQuit;
	
	private bool isMusic;
	
	private float native_width = 1280;
	private float native_height = 800;
	
	// Use this for initialization
	void Start () {
		isQuit = false;
		isMusic = true;
		Time.timeScale = 1;
		adToggle = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			isQuit = !isQuit;
			// Closing resumes at time scale 1, whatever it was before the dialog opened.
			if(!isQuit)
				Time.timeScale = 1;
		}
	}
	void OnGUI(){
		
		GUI.depth = -1200;
		
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		//apply the GUI.matrix so that all the GUI follows the scale we supplied
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1f));
		
		
		
		if (isQuit) {
			GUI.DrawTexture (panel1R , panel1Text);
			// This is set on every GUI pass while the dialog is open, so it stays 0.
			Time.timeScale = 0;
			
			GUI.DrawTexture (panelR , panelText);
			GUI.Label (QuitR, string.Empty, Quit);

			// adToggle limits the ad to once per component; if no ad is available, later passes
			// try again.
			if(adToggle && HZInterstitialAd.isAvailable("default")){
				HZInterstitialAd.show("default");
				adToggle = false;
			}
			
			if (GUI.Button (yesR, string.Empty, yes)) {
				Application.Quit ();
			}
			
			if (GUI.Button (noR, string.Empty, no)) {
				isQuit = false;
				Time.timeScale = 1;
			}
		}
	}
	
}
