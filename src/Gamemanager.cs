using UnityEngine;
using GoogleMobileAds.Api;
/// <summary>
/// Turns on the ball and ring for the saved "mode", and handles the game-over buttons and the
/// rewarded revive.
/// </summary>
public class Gamemanager : MonoBehaviour {
    public GameObject[] Esayring;
    public GameObject[] Middemring;
    public GameObject[] Hardring;
    public GameObject[] balls;
    public GameObject Videobackground;
    public GameObject Gameoverpopup;
    public GameObject Gameovercanvas;
    public GameObject Ball1;
    public GameObject Ball2;
    public GameObject Ball3;
    public GameObject Vidonotlodedpopup;
    public AudioSource btnsound;
    void Start () {
        // Needs an object tagged "ads" in the scene. The interstitial and rewarded ads are
        // requested early so they can be ready by game over.
        GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().RequestFullbanner();
        GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().RequestReward();
        // Modes 1, 2 and 3 turn on balls[0], [1] and [2]. Any other mode leaves all of them off.
        if (PlayerPrefs.GetInt("mode") == 1)
        {
            balls[0].SetActive(true);
        }
        else
        {
            balls[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("mode") == 2)
        {
            balls[1].SetActive(true);
        }
        else
        {

            balls[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("mode") == 3)
        {
            balls[2].SetActive(true);
        }
        else
        {
            balls[2].SetActive(false);
        }

        if (PlayerPrefs.GetInt("mode") == 1)
        {
            
            for (int i = 0; i < Esayring.Length; i++)
            {
                Esayring[i].SetActive(false);
            }
            // Each mode's ring comes from its own pref: "ring", "middemcount" or "hardcount". Each
            // value must be a valid index into its array.
            Esayring[PlayerPrefs.GetInt("ring")].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mode") == 2)
        {
            for (int i = 0; i < Middemring.Length; i++)
            {
                Middemring[i].SetActive(false);
            }
            Middemring[PlayerPrefs.GetInt("middemcount")].SetActive(true);
        }

        if (PlayerPrefs.GetInt("mode") == 3)
        {
            for (int i = 0; i < Hardring.Length; i++)
            {
                Hardring[i].SetActive(false);
            }
            Hardring[PlayerPrefs.GetInt("hardcount")].SetActive(true);
        }
    }
    void Update()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnsound.Pause();
        }
        else
        {

            btnsound.UnPause();
        }
#if UNITY_EDITOR
        if (Input.GetKey(KeyCode.A))
        {
            Givereward();
        }
#endif
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(0);
            // Leaving for scene 0 is when the interstitial is shown.
            GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().ShowFullbanner();
        }
    }

    public  void Restart()
    {
        Application.LoadLevel(3);
    }

    public void Home()
    {
        Application.LoadLevel(0);
        GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().ShowFullbanner();
    }

    public void rewardyes()
    {
        GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().ShowReward();
    }
    public void rewardcross()
    {
      
        Videobackground.SetActive(false);
        Gameoverpopup.SetActive(true);
    }

   /// <summary>
   /// Revives the run. The score is kept. The ring stays stopped until the next tap sets StartGame
   /// again. Ball1, Ball2 and Ball3 must all carry their components, even the ones for inactive
   /// modes.
   /// </summary>
   public void Givereward()
    {
        Gameovercanvas.SetActive(false);
        Ball1.transform.position = new Vector3(1.36f, 0, 0);
        Ball2.transform.position = new Vector3(1.15f, -0.60f, 0);
        Ball3.transform.position = new Vector3(1.23f,-0.38f,0);
        Ball1.GetComponent<ball>().currentColor = "Magenta";
        Ball1.GetComponent<SpriteRenderer>().color = Ball1.GetComponent<ball>().colorMagenta;

        Ball2.GetComponent<middemball>().currentColor = "Magenta";
        Ball2.GetComponent<SpriteRenderer>().color = Ball2.GetComponent<middemball>().colorMagenta;


        Ball3.GetComponent<Hardball>().currentColor = "Magenta";
        Ball3.GetComponent<SpriteRenderer>().color = Ball3.GetComponent<Hardball>().colorMagenta;
    }

    /// <summary>
    /// Shown when no rewarded video is loaded. It hides itself after 3 s.
    /// </summary>
    public void nointernet()
    {
        Vidonotlodedpopup.SetActive(true);
        Invoke("nointernet1", 3);
    }
    public void nointernet1()
    {
        Vidonotlodedpopup.SetActive(false);
    }
}
