/*
 * Drives the main menu. Each frame it mirrors the saved music, sound and vib prefs into on/off
 * images, pauses or resumes the button sound, and opens the quit popup when Escape is pressed. Its
 * public methods are button handlers that write those prefs, swap the settings and main canvases,
 * load scene 1, open store pages or quit.
 */
using UnityEngine;


public class playareascript : MonoBehaviour
{
    public GameObject Soundonimg;public AudioSource btnsound;
    public GameObject Soundoffimg;
    public GameObject settingscanvas;
    public GameObject maincanvas;
    public GameObject musiconimg;
    public GameObject musicoffimg;
    public GameObject vibrateonimg;
    public GameObject vibrateofimg;
    public GameObject quitpopup;
    public GameObject ownads;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Escape only shows the popup; quitting waits for yes.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            quitpopup.SetActive(true);
        }
        // For all three prefs, 1 shows the off image and 0 shows the on image; a missing key reads
        // as 0.
        if (PlayerPrefs.GetInt("music") == 1)
        {
            musicoffimg.SetActive(true);
            musiconimg.SetActive(false);

        }
        else
        {
            musicoffimg.SetActive(false);
            musiconimg.SetActive(true);
        }

        // A sound value of 1 pauses btnsound, just as the ball scripts treat 1 as muted.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            Soundoffimg.SetActive(true);
            Soundonimg.SetActive(false);
            btnsound.Pause();

        }
        else
        {
            Soundoffimg.SetActive(false); 
            Soundonimg.SetActive(true);
            btnsound.UnPause();
        }
        if (PlayerPrefs.GetInt("vib") == 1)
        {
            vibrateofimg.SetActive(true);
            vibrateonimg.SetActive(false);

        }
        else
        {
            vibrateofimg.SetActive(false);
            vibrateonimg.SetActive(true);
        }
    }



    /// <summary>
    /// Stores 1, which Update shows as sound off and the ball scripts treat as muted.
    /// </summary>
    public void soundon()
    {
        PlayerPrefs.SetInt("sound",1);

    }

    /// <summary>
    /// Stores 0, which Update shows as sound on.
    /// </summary>
    public void soundoff()
    {
        PlayerPrefs.SetInt("sound", 0);
    }

    public void musicon()
    {
        PlayerPrefs.SetInt("music", 1);
    }

    public void musicoff()
    {
        PlayerPrefs.SetInt("music", 0);
    }

    /// <summary>
    /// Stores 1; the ball scripts vibrate only when vib is 0.
    /// </summary>
    public void vibcon()
    {
        PlayerPrefs.SetInt("vib", 1);
    }

    public void viboff()
    {
        PlayerPrefs.SetInt("vib", 0);
    }

    /// <summary>
    /// Opens this game's store page.
    /// </summary>
    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.obritec.hoopcolortap");
    }

    public void play()
    {
        // Loads the scene with build index 1.
        Application.LoadLevel(1);

      
    }
    public void setting()
    {
        settingscanvas.SetActive(true);
        maincanvas.SetActive(false);

    }

    public void cross()
    {

        settingscanvas.SetActive(false);
        maincanvas.SetActive(true);
    }

    /// <summary>
    /// Application.Quit does nothing in the editor.
    /// </summary>
    public void yes()
    {
        Application.Quit();
    }
    public void no()
    {
        quitpopup.SetActive(false);
    }

    /// <summary>
    /// Hides the ownads panel without any other action.
    /// </summary>
    public void skip()
    {
        ownads.SetActive(false);
    }

    /// <summary>
    /// Opens a different game's store page.
    /// </summary>
    public void install()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.obritec.hooprun");
    }




}
