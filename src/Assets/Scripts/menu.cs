/*
 * Drives a main menu screen drawn with Unity's immediate-mode GUI. Start settles the stored music
 * and sound preferences and then loads the button textures. Update and OnGUI both read those
 * preferences every frame: Update shows or hides the menu audio object, and OnGUI picks which
 * toggle button to draw. The static isQuit flag switches OnGUI between the main menu and a quit
 * dialog, and the Escape key or the dialog's buttons flip it. Pressing the mission button loads
 * scene index 1 and sets the static isPlay flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menu : MonoBehaviour {

    public GUIStyle missionBtn;
    public GUIStyle musicOnText;
    public GUIStyle musicOffText;
    public GUIStyle texShare;
    public GUIStyle texApp;
    public GUIStyle texSoundOn;
    public GUIStyle texSoundOff;
	public Texture texTitle;
	public Texture texBGQuit;
	public GUIStyle texQuit;
	public GUIStyle texNo;
	/// <summary>
	/// Static, so its value carries across scene loads and every instance of this component shares
	/// it.
	/// </summary>
	public static   bool isQuit;
    public GUISkin mySkin;
    public Share shareClass;
    private bool isPause;
    public static bool isPlay;
	public int playerHealth;

	/// <summary>
	/// Screen size is cached once in Awake, so all OnGUI rectangles are fractions of the size at
	/// that moment and do not follow a later resolution change.
	/// </summary>
	private float SW, SH;
    private Rect rectTryMe;
    private bool istexTryMe;
	public GameObject MenuAudio; 

    // Use this for initialization
    public void Start () {

        // Any stored value other than exactly "False", including a missing key, is rewritten as
        // "True". Both preferences therefore default to on.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }

        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        // This runs after the preferences are settled and before any OnGUI call, so the styles
        // already have their textures when the first frame is drawn.
        LoadMyResources();

	}

    public void Awake()
    {
        SW = Screen.width;
        SH = Screen.height;
        rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
        istexTryMe = true;
    }
    // Update is called once per frame
    public void Update () {
		// Escape toggles the flag, so pressing it again closes the quit dialog.
		if (Input.GetKeyDown (KeyCode.Escape))
			isQuit = !isQuit;
		// A toggle button only writes the preference in OnGUI. The audio object catches up here on
		// the next Update.
		if (PlayerPrefs.GetString ("MusicOn") == "True")
			MenuAudio.gameObject.SetActive (true);
		if (PlayerPrefs.GetString ("MusicOn") == "False")
			MenuAudio.gameObject.SetActive (false);
    }

    public void OnGUI()
    {
        GUI.skin = mySkin;
        if (!isQuit)
        {
            GUI.DrawTexture(new Rect(SW * 0.15f, SH * 0.02f, SW * 0.7f, SH * 0.3f), texTitle);
        
            // Each toggle draws the style that matches its current state, and a click writes the
            // opposite value. For example, on a 1920x1080 screen the music button sits at x = 1920
            // - 345.6 = 1574.4 and y = 810, and it is 249.6 by 140.4.
            if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                if (GUI.Button(new Rect(SW-SW*0.18f, SH * 0.75f, SW * 0.13f, SH * 0.13f), string.Empty, musicOnText) )
                {
                    PlayerPrefs.SetString("MusicOn", "False");
                    PlayerPrefs.Save();
                }
            }

            else
            {
                if (GUI.Button(new Rect(SW - SW * 0.18f, SH * 0.75f, SW * 0.13f, SH * 0.13f), string.Empty, musicOffText))
                {
                    PlayerPrefs.SetString("MusicOn", "True");
                    PlayerPrefs.Save();
                }
            }

            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                if (GUI.Button(new Rect(SW - SW * 0.34f, SH * 0.75f, SW * 0.13f, SH * 0.13f), string.Empty, texSoundOn) )
                {
                    PlayerPrefs.SetString("SoundOn", "False");
                    PlayerPrefs.Save();
                }
            }

            else
            {
                if (GUI.Button(new Rect(SW - SW * 0.34f, SH * 0.75f, SW * 0.13f, SH * 0.13f), string.Empty, texSoundOff) )
                {
                    PlayerPrefs.SetString("SoundOn", "True");
                    PlayerPrefs.Save();
                }
            }

			if (GUI.Button(new Rect(SW * 0.36f, SH *0.48f, SW * 0.28f, SH * 0.17f), string.Empty, missionBtn))
            {
				// The coroutine only starts the device activity indicator. The scene load is
				// requested right after it, in the same click.
				StartCoroutine(Load());
				Application.LoadLevel(1);
                isPlay = true;
            }
            if (GUI.Button(new Rect(SW * 0.05f, SH * 0.75f, SW * 0.13f, SH * 0.13f), string.Empty, texApp))
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
            if (GUI.Button(new Rect(SW * 0.21f, SH * 0.75f, SW * 0.13f, SH * 0.13f), string.Empty, texShare))
                Application.OpenURL("market://details?id=com.zenlania.modern.army.death.shooter");
        }

        else
        {
			GUI.DrawTexture (new Rect (SW * 0.25f, SH * 0.25f, SW * 0.55f, SH * 0.55f), texBGQuit);
			// Both dialog buttons sit at 0.6 of screen height. On a 1920-wide screen the quit
			// button is at x = 576 and the cancel button at x = 1200.
			if (GUI.Button (new Rect (SW * 0.30f, SH * 0.30f + SH * 0.30f, SW * 0.13f, SH * 0.13f), string.Empty, texQuit))
				Application.Quit ();
			if (GUI.Button (new Rect (SW * 0.30f + SW*0.325f, SH * 0.30f + SH * 0.30f, SW * 0.13f, SH * 0.13f), string.Empty, texNo))
				isQuit = false;
		}
    }
    

    public void LoadMyResources()
    {
        // Each style gets a texture for its normal state, and some also get a second texture for
        // the hover and pressed states. If a named resource is missing, Resources.Load returns
        // null and that state has no background.
        missionBtn.normal.background = (Texture2D)(Resources.Load("missionBtn"));
        missionBtn.hover.background = (Texture2D)(Resources.Load("missionBtn1"));
        missionBtn.active.background = (Texture2D)(Resources.Load("missionBtn1"));
        musicOnText.normal.background = (Texture2D)(Resources.Load("musicOn"));
		musicOffText.normal.background = (Texture2D)(Resources.Load ("musicOff"));
        texShare.normal.background = (Texture2D)(Resources.Load("texShare"));
        texShare.hover.background = (Texture2D)(Resources.Load("texShare1"));
        texShare.active.background = (Texture2D)(Resources.Load("texShare1"));
        texApp.normal.background = (Texture2D)(Resources.Load("texApp"));
        texApp.hover.background = (Texture2D)(Resources.Load("texApp1"));
        texApp.active.background = (Texture2D)(Resources.Load("texApp1"));
        texSoundOn.normal.background = (Texture2D)(Resources.Load("texSoundOn"));
        texSoundOff.normal.background = (Texture2D)(Resources.Load("texSoundOff"));
        texTitle = (Texture)Resources.Load("texTitle", typeof(Texture));
		// The quit dialog backdrop is loaded from the resource named "texQuit", while the quit
		// button's style uses the "exit" textures.
		texBGQuit= (Texture)Resources.Load ("texQuit", typeof(Texture));
		texQuit.normal.background = (Texture2D)(Resources.Load("exit"));
		texQuit.hover.background = (Texture2D)(Resources.Load("exit-selector"));
		texQuit.active.background = (Texture2D)(Resources.Load("exit-selector"));
		texNo.normal.background = (Texture2D)(Resources.Load("no"));
		texNo.hover.background = (Texture2D)(Resources.Load("no-selector"));
		texNo.active.background = (Texture2D)(Resources.Load("no-selector"));


    }

	/// <summary>
	/// Shows the large Android activity indicator and then yields for zero seconds, so the
	/// coroutine ends on a following frame.
	/// </summary>
	public IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (0);
	}
}
