/*
 * Runs the color-matching play for the ball. Trigger callbacks record the tag of each touched
 * segment and step count from 1 to 3 as a segment whose tag equals currentColor is entered, stayed
 * in and left. A tap is accepted only while the game-over canvas is hidden. It scores and picks
 * the next color when the last entered tag matches currentColor, and otherwise ends the run.
 * Leaving a matching segment untapped also ends the run. Game over stops the ring through
 * ballpointscript.stopround and shows the popup 4 s later.
 */
using UnityEngine;
using UnityEngine.UI;

public class ball : MonoBehaviour {
    /// <summary>
    /// Holds "Cyan", "Yellow", "Magenta" or "Pink" and is compared directly with the tags of
    /// touched objects, so segment tags must use these exact strings.
    /// </summary>
    public string currentColor;

    public Color colorCyan;
    public Color colorYellow;
    public Color colorMagenta;
    public Color colorPink;
    public string Otherobject;
    /// <summary>
    /// Last step of the color sequence advanced by SetRandomColor.
    /// </summary>
    public int index;
    /// <summary>
    /// 0 when idle, 1 on entering, 2 while staying in and 3 after leaving a segment that matches
    /// currentColor. A value of 3 ends the run in Update.
    /// </summary>
    public int count;
    public GameObject GameoverCanvas;
    public int score;
    public int hscore;
    public Text Score;
    public Text Hscore;
    public GameObject Taptext;
    public GameObject Videobackground;
    public GameObject Gameoverpopup;
    public AudioSource tap;
    public AudioSource gameover;
    /// <summary>
    /// Keeps the count-3 game-over path from vibrating more than once. Nothing shown sets it back
    /// to false.
    /// </summary>
    public  bool onetime;



    void Start()
    {



        // "ring" values 0 to 5 each pick a four-color palette, and any other value keeps the
        // inspector colors. A missing pref reads as 0.
        if (PlayerPrefs.GetInt("ring") == 0)
        {
            colorCyan = new Color32(203, 0, 62, 255);
            colorYellow = new Color32(251, 255, 0, 255);
            colorPink = new Color32(45, 50, 255, 255);
            colorMagenta = new Color32(0, 179, 0, 255);

        }

        if (PlayerPrefs.GetInt("ring") == 1)
        {

            colorCyan = new Color32(255, 130, 127, 255);
            colorYellow = new Color32(133, 255, 130, 255);
            colorPink = new Color32(185, 133, 255, 255);
            colorMagenta = new Color32(129, 254, 255, 255);



        }
        if (PlayerPrefs.GetInt("ring") == 3)
        {
            colorCyan = new Color32(138, 255, 215, 255);
            colorYellow = new Color32(248, 0, 228, 255);
            colorPink = new Color32(195, 0, 133, 255);
            colorMagenta = new Color32(255, 0, 0, 255);
        }
        if (PlayerPrefs.GetInt("ring") == 2)
        {
            colorCyan = new Color32(222, 235, 19, 255);
            colorYellow = new Color32(67, 174, 65, 255);
            colorPink = new Color32(129, 2, 8, 255);
            colorMagenta = new Color32(21, 3, 92, 255);
        }
        if (PlayerPrefs.GetInt("ring") == 4)
        {
            colorCyan = new Color32(118, 68, 132, 255);
            colorYellow = new Color32(253, 253, 253, 255);
            colorPink = new Color32(121, 246, 83, 255);
            colorMagenta = new Color32(119, 119, 119, 255);
        }
        if (PlayerPrefs.GetInt("ring") == 5)
        {
            colorCyan = new Color32(50, 117, 209, 255);
            colorYellow = new Color32(255, 0, 126, 255);
            colorPink = new Color32(248, 152, 0, 255);
            colorMagenta = new Color32(0, 0, 0, 255);
        }
        // Every run starts on Magenta, the same color Givereward restores on revive.
        currentColor = "Magenta";
    GetComponent<SpriteRenderer>().color = colorMagenta;
   
    }

    void Update() {
        Hscore.text = hscore.ToString();
        Score.text = score.ToString();
        // Example: a stored best of 12 and a score of 13 saves 13. The texts above were set before
        // this update, so the shown best lags by one frame.
        if(score > PlayerPrefs.GetInt("Hscore"))
        {
            PlayerPrefs.SetInt("Hscore", score);
            hscore = PlayerPrefs.GetInt("Hscore");
        }
        else
        {
            hscore = PlayerPrefs.GetInt("Hscore") ;
        }
        if (Input.GetMouseButtonDown(0) && !GameoverCanvas.activeSelf)
        {
            

            // "sound" equal to 1 means muted, so the tap clip is paused instead of played. The
            // game-over clip follows the same rule.
            if (PlayerPrefs.GetInt("sound") == 1)
            {
                tap.Pause();
            }
            else
            {

                
                tap.Play();
            }
            Taptext.SetActive(false);
            // Otherobject holds the tag of the last entered collider. Entering a non-matching
            // segment overwrites it, so a tap there ends the run.
            if (Otherobject == currentColor)
            {
                score = score + 1;
                SetRandomColor();
                // Resetting count here, before the count-3 check below, keeps a correct tap from
                // also ending the run. After the color change, leaving that same segment no longer
                // matches currentColor, so count stays 0.
                count = 0;
                
            }
            else
            {
                // Stops rotation on the ballpointscript of the object tagged "Player".
                GameObject.FindWithTag("Player").GetComponent<ballpointscript>().stopround();
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                    gameover.Pause();
                }
                else
                {

                    gameover.Play();
                }
                // "vib" equal to 0, also the value when unset, turns vibration on.
                if (PlayerPrefs.GetInt("vib") == 0)
                {
                    Handheld.Vibrate();
                }
                Debug.Log("gameover");

                GameoverCanvas.SetActive(true);
                // After 4 s, videobtnover hides the video background and shows the game-over
                // popup.
                Invoke("videobtnover", 4);

                


            }
        }

        // Reached when the ball left a matching segment without a correct tap. count is reset at
        // the end, so this block runs once per exit.
        if (count == 3)
        {
            if (PlayerPrefs.GetInt("sound") == 1)
            {
                gameover.Pause();
            }
            else
            {

                gameover.Play();
            }
            if (PlayerPrefs.GetInt("vib") == 0)
            {
                if (!onetime)
                {
                    Handheld.Vibrate();
                    onetime = true;
                }
            }
            Debug.Log("gameover");
            GameObject.FindWithTag("Player").GetComponent<ballpointscript>().stopround();
            GameoverCanvas.SetActive(true);
            Invoke("videobtnover", 4);
            count = 0;
        }





    }



    void SetRandomColor()
    {

        // Fixed transitions: 0 goes to 1, 1 to 2 or 3, 2 always to 3, and 3 or any other value to
        // 0 or 1. Integer Random.Range excludes its upper bound, so Range(3, 4) can only return 3.
        if (index == 0)
        { index = 1; }
        else if (index == 1)
        {
            index = Random.Range(2, 4);
        }
        else if (index == 2)
        {
            index = Random.Range(3, 4);
        }
        else if (index == 3)
        {
            index = Random.Range(0, 2);
        }
        else
        {
            index = Random.Range(0, 2);
        }
        // Example: index 1 becomes 2 or 3, which gives Magenta or Pink.
        switch (index)
        {
            case 0: currentColor = "Cyan";
                this.GetComponent<SpriteRenderer>().color = colorCyan;

                break;
            case 1: currentColor = "Yellow";
                this.GetComponent<SpriteRenderer>().color = colorYellow;
                break;
            case 2: currentColor = "Magenta";
                this.GetComponent<SpriteRenderer>().color = colorMagenta;
                break;
            case 3: currentColor = "Pink";
                this.GetComponent<SpriteRenderer>().color = colorPink;
                break;
        }


    }
    void OnTriggerEnter2D(Collider2D col)
    {
        // Records every entered tag, matching or not, for the tap check in Update.
        Otherobject = col.gameObject.tag;
        if (col.gameObject.tag == currentColor)
        {

            Debug.Log("count");
            count = 1;

           
        }




    }
    void OnTriggerStay2D(Collider2D col)
    {



        if (col.gameObject.tag == currentColor)
        {

            Debug.Log("count1");
            // Set on each physics step spent inside a matching segment, replacing the 1 from
            // entering.
            count = 2;


        }


    }
    void  OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == currentColor)
        {
            Debug.Log("count2");
            // Leaving a segment that still matches currentColor means no correct tap happened
            // inside it, and Update ends the run on this value.
            count = 3;

           


        }
       
      
    }

    /// <summary>
    /// Called 4 s after game over through Invoke. Gamemanager.rewardcross does the same swap.
    /// </summary>
    public void videobtnover()
    {
        Videobackground.SetActive(false);
        Gameoverpopup.SetActive(true);
    }


}
