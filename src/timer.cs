using UnityEngine;

public class timer : MonoBehaviour
{
    public float myTimer;
    /// <summary>
    /// GUI layout is authored for a 1280x800 screen, and OnGUI scales that space to the real
    /// screen.
    /// </summary>
    private float native_width = 1280f;
    private float native_height = 800f;

    public float offsetY = 40f;
    public float sizex = 100f;
    public float sizey = 40f;

    public float offsetY1 = 40f;
    public float sizex1 = 300f;
    public float sizey1 = 80f;

    public float offsetY2 = 40f;
    public float sizex2 = 300f;
    public float sizey2 = 80f;

    public GUIStyle font;

    public int score = 0;

    public GUIStyle backS;
    public Rect backR;

    public GUIStyle MainMenuS;
    public Rect MainMenuR;
    public GUIStyle RestartS;
    public Rect RestartR;
    public GUIStyle NextS;
    public Rect NextR;

    public bool complete = false;

    /// <summary>
    /// Keeps the interstitial to one showing per round: it is cleared only after an ad is actually
    /// shown.
    /// </summary>
    public bool adToggle = true;

    void Start()
    {
        score = 0;

        complete = false;

        adToggle = true;
    }

    void Update()
    {
        if (myTimer > 0)
        {
            myTimer -= Time.deltaTime;
        }

        // Timer at or below zero ends the round; a timeScale of 0 also makes deltaTime 0, so
        // nothing driven by deltaTime advances afterwards.
        if (myTimer <= 0)
        {
            complete = true;

            Time.timeScale = 0;
        }
    }

    void OnGUI()
    {
        GUI.depth = -1200;

        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;

        // Example: on a 1920x1200 screen rx = ry = 1.5, so a 100-wide box draws 150 pixels wide.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));

        // Example with defaults: x = 1280/8 - 100/3.2 = 128.75.
        GUI.Box(new Rect(native_width / 8 - (sizex / 3.2f), offsetY, sizex, sizey), " ", font);

        // The countdown is shown rounded to the nearest whole second.
        GUI.Box(new Rect(native_width / 7 - (sizex1 / 3f), offsetY1, sizex1, sizey1), "Timer: " + Mathf.RoundToInt(myTimer), font);

        GUI.Box(new Rect(native_width / 7 - (sizex2 / 3f), offsetY2, sizex2, sizey2), "Score: " + score, font);

        if (complete == true && myTimer <= 0)
        {
            if (adToggle == true)
            {
                // If no ad is ready, adToggle stays true and the check repeats on every OnGUI call
                // until one is.
                if (HZInterstitialAd.isAvailable("default"))
                {
                    HZInterstitialAd.show("default");
                    adToggle = false;
                }
            }

            GUI.Box(backR, string.Empty, backS);

            if (GUI.Button(MainMenuR, string.Empty, MainMenuS))
            {
                Application.LoadLevel("menu");
            }

            if (GUI.Button(RestartR, string.Empty, RestartS))
            {
                // Reloads the currently loaded scene by its index.
                Application.LoadLevel(Application.loadedLevel);
            }

            if (GUI.Button(NextR, string.Empty, NextS))
            {
                Application.LoadLevel("mode1");
            }
        }
    }

    /// <summary>
    /// These methods add 1, 5, 10 and 5 points respectively.
    /// </summary>
    void addScore()
    {
        score += 1;
    }

    void addScore1()
    {
        score += 5;
    }

    void addScore2()
    {
        score += 10;
    }

    void addScore3()
    {
        score += 5;
    }
}
