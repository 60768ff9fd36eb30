/*
 * Runs a ring selection screen with three difficulty panels, each a row of buttons with matching
 * check markers. The public selection methods only save the chosen index under a per-panel
 * PlayerPrefs key. Every frame, Update reads those keys back, disables and checks the saved button
 * in each row, and shows the panel that matches the saved mode.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class ringselectmanger : MonoBehaviour
{
    public GameObject Esay, Middem, hard;

    public Button[] Esaybtn, middembtn, hardbtn;

    public AudioSource btnsound;

    public GameObject[] middemcheck;
    public GameObject[] hardcheck;
    public GameObject[] esaycheck;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A stored "sound" value of 1 pauses the button sound; any other value, including an unset
        // key read as 0, resumes it.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnsound.Pause();
        }
        else
        {
            btnsound.UnPause();
        }


        // Re-enabling every button first leaves only the saved index disabled; each check array
        // must be at least as long as its button array.
        for (int i = 0; i < Esaybtn.Length; i++)
        {
            Esaybtn[i].interactable = true;

            esaycheck[i].SetActive(false);
        }

        // The saved index must lie within the array; an unset key reads as 0, so the first ring
        // starts selected.
        Esaybtn[PlayerPrefs.GetInt("ring")].interactable = false;


        esaycheck[PlayerPrefs.GetInt("ring")].SetActive(true);



        for (int i = 0; i < middembtn.Length; i++)
        {
            middembtn[i].interactable = true;
            middemcheck[i].SetActive(false);
        }

        middembtn[PlayerPrefs.GetInt("middemcount")].interactable = false;
        middemcheck[PlayerPrefs.GetInt("middemcount")].SetActive(true);




        for (int i = 0; i < hardbtn.Length; i++)
        {
            hardbtn[i].interactable = true;

            hardcheck[i].SetActive(false);
        }

        hardbtn[PlayerPrefs.GetInt("hardcount")].interactable = false;

        hardcheck[PlayerPrefs.GetInt("hardcount")].SetActive(true);




        //_______________selection_close___________________

        if (PlayerPrefs.GetInt("mode") == 1)
        {
            // Modes 1, 2 and 3 each show one panel; any other stored mode hides all three.
            Esay.SetActive(true);
            
        }
        else
            Esay.SetActive(false);

        if (PlayerPrefs.GetInt("mode") == 2)
        {
            Middem.SetActive(true);

        }
        else
            Middem.SetActive(false);


        if (PlayerPrefs.GetInt("mode") == 3)
        {
            hard.SetActive(true);

        }
        else
            hard.SetActive(false);

    }

    public void Next()
    {
        Application.LoadLevel(3);
    }


    /// <summary>
    /// Only saves the choice; Update applies it to the buttons on the next frame.
    /// </summary>
    public void Esarringselection(int esaycount)
    {
        PlayerPrefs.SetInt("ring", esaycount);
    }
    public void middemringselection(int middemcount)
    {
        PlayerPrefs.SetInt("middemcount", middemcount);
    }
    public void hardringselection(int hardcount)
    {
        PlayerPrefs.SetInt("hardcount", hardcount);
    }


    public void backbtn()
    {
        Application.LoadLevel(1);
    }
}
