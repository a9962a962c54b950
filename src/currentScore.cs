/*
 * Keeps a static score that Start sets to 0. The addScore messages raise it by 1, 5 or 10, and
 * each GUI pass draws it in a box laid out for a 1280 by 800 screen.
 */
using UnityEngine;

public class currentScore : MonoBehaviour {

	public static int score; 
	public GUIStyle font;
	private float native_width = 1280;
	private float native_height = 800;

	public float offsetY2 = 40;
	public float sizex2 = 300;
	public float sizey2 = 80;
	// Use this for initialization
	void Start () {
		score = 0;
	}
	// Update is called once per frame
	void Update () {

	}
	void addScore(){
		score = score + 1;
	}
	void addScore1(){
		score = score + 5;
	}
	void addScore2(){
		score = score + 10;
	}
	void OnGUI() {
		// Maps the native layout onto the real screen. For example, 1920 by 1200 gives 1.5 on both
		// axes.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1.0f));
		GUI.Box (new Rect(native_width/7 - sizex2/2, offsetY2, sizex2, sizey2), "Score: "+score,font);
	}//function ongui
}
