using UnityEngine;

public class Quit : MonoBehaviour {
	public GUIStyle Quit1;
	public Rect Quit1R;

	public GUIStyle yes;
	public Rect yesR;

	public GUIStyle no;
	public Rect noR;

	public Texture2D panelText;
	public Rect panelR;

	public Texture2D panel1Text;
	public Rect panel1R;

	public static bool isQuit;

	private bool isMusic;

	// The time scale found when the dialog opened, put back when it closes.
	private float lastTimeScale = 1;
	
	float native_width = 1280;
	float native_height = 800;

	// Use this for initialization
	void Start () {
		isQuit = false;
		isMusic = true;
		// Resets the time scale when the scene starts, so play resumes after a reload made from a
		// paused state.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {

		// The Android back key arrives as Escape, so it opens and closes the dialog.
		if(Input.GetKeyDown(KeyCode.Escape)){
			isQuit = !isQuit;
			if(isQuit)
				lastTimeScale = Time.timeScale;
			else
				Time.timeScale = lastTimeScale;
		}
	}
	void OnGUI(){
		
		// Depth -1200 puts this dialog over the pause and level-complete screens.
		GUI.depth = -1200;

		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		//apply the GUI.matrix so that all the GUI follows the scale we supplied
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1f));

		

		if (isQuit) {
			GUI.DrawTexture (panel1R , panel1Text);
			Time.timeScale = 0;
			GUI.DrawTexture (panelR , panelText);
			GUI.Label (Quit1R, string.Empty, Quit1);

			
			if (GUI.Button (yesR, string.Empty, yes)) {
				Application.Quit ();
			}
			
			if (GUI.Button (noR, string.Empty, no)) {
				isQuit = false;
				Time.timeScale = lastTimeScale;
			}
		}
	}

}
