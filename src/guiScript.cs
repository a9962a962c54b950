/*
 * Draws the main menu in a 1280 by 800 virtual layout scaled to the screen, hidden while
 * QuitGame.isQuit is true. The first button loads mode1, showing an interstitial ad first if one
 * is ready. The second button opens a store page, and the third mutes this object's AudioSource.
 * Start initialises the ad SDKs and requests ads ahead of time.
 */
using UnityEngine;
public class guiScript : MonoBehaviour {
	
	public GUIStyle NewGame,Sound,MoreGames,equips;
	public Rect NewGameR,SoundR,MoreGamesR,equipR;
	public Texture2D backgrnd;
	public Rect backgrndR;
	public Texture2D panelText;
	public Rect panelR;
	public Texture2D panel1Text;
	public Rect panel1R;
	private float native_width = 1280;
	private float native_height = 800;
	
	public GUIStyle Quits;
	public Rect QuitR;
	
	public GUIStyle Sound1;
	public Rect Sound1R;
	
	public bool adToggle;
	
	void OnGUI ()
	{
		GUI.depth = -1200;
		// Screen sizes are ints, so dividing by the float native sizes gives float ratios; 1920 by
		// 1080 gives rx 1.5 and ry 1.35.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		if (!QuitGame.isQuit) {
			
			GUI.DrawTexture (backgrndR, backgrnd);
			GUI.DrawTexture (panelR, panelText);
			GUI.DrawTexture (panel1R, panel1Text);
			if (GUI.Button (NewGameR, string.Empty, NewGame)) {
				
				
				// adToggle limits the ad to one showing per instance of this script.
				if(adToggle && HZInterstitialAd.isAvailable("default")){
                  HZInterstitialAd.show("default");
				  adToggle = false;
                   }
				
				
				Application.LoadLevel ("mode1");
				
			}
			
			if (GUI.Button (SoundR, string.Empty, Sound)) {
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
			}
			
			
			
			
			if (GUI.Button (Sound1R, string.Empty, Sound1)) {
				GetComponent<AudioSource>().mute = true;
				
			}
	    }
		
		
	}
	
	// Use this for initialization
	void Start () {
		adToggle = true;
		
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.fetch("default");
		AdmobAdds.Load_Interstitial();
	
		
	}
	
	
	
	// Update is called once per frame
	void Update () {
        
	
		
	   
	   
	   }
	
}
