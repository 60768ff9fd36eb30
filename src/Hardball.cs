/*
 * Runs the color-matching round for hard mode. Start loads one of six palettes, chosen by the
 * saved hardcount value, and the trigger callbacks record which tagged collider the ball is
 * touching. Update then scores or ends the round on each tap. A tap scores only when the last
 * entered collider's tag equals currentColor, and SetRandomColor then picks a different color. A
 * wrong tap, or leaving the matching collider without a tap, shows the game-over canvas, stops the
 * Player-tagged hardballpoint spinner and opens the popup four seconds later. The best score is
 * kept under the Hscore pref key, which middemball also writes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hardball : MonoBehaviour
{
    /// <summary>
    /// Name of the color the ball must be matched with. It is compared case-sensitively against
    /// collider tags, so tags must be spelled exactly as the strings set in SetRandomColor,
    /// including the lowercase red, blue and orange.
    /// </summary>
    public string currentColor;
    public Color colorCyan;
    public Color colorYellow;
    public Color colorMagenta;
    public Color colorPink;
    public Color colorblue;
    public Color colorred;
    public Color colororange;
    public Color colornevi;
    /// <summary>
    /// Tag of the most recently entered trigger, whether it matched or not; no exit callback clears
    /// it.
    /// </summary>
    public string Otherobject;
    /// <summary>
    /// Position in the color cycle that SetRandomColor reads to choose the next color; its switch
    /// maps 0 to 7 onto the eight colors.
    /// </summary>
    public int index;
    /// <summary>
    /// Contact state with the matching collider: 1 on enter, 2 while staying and 3 after exit.
    /// Update ends the round when it reads 3, and a scoring tap resets it to 0.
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
    public AudioSource tap, gameover;
    /// <summary>
    /// Set after the first wrong-tap vibration, so later wrong taps on this instance don't vibrate;
    /// nothing in this class resets it.
    /// </summary>
    public bool onetime;
    // Start is called before the first frame update
    void Start()
    {

        // Each saved hardcount value from 0 to 5 selects one palette. A missing key reads as 0, so
        // the first palette is the default, and any other value matches no branch, which leaves
        // the inspector colors in place.
        if (PlayerPrefs.GetInt("hardcount") == 0)
        {
            colorCyan = new Color32(251, 255, 0, 255);
            colorYellow = new Color32(182, 182, 182, 255);
            colorMagenta = new Color32(0, 179, 0, 255);
            colorPink = new Color32(95, 255, 95, 255);
            colorblue = new Color32(45, 50, 255, 255);
            colorred = new Color32(255, 255, 255, 255);
            colororange = new Color32(255, 5, 82, 255);
            colornevi = new Color32(203, 0, 62, 255);

        }
        if (PlayerPrefs.GetInt("hardcount") == 1)
        {
            colorCyan = new Color32(27, 0, 162, 255);
            colorYellow = new Color32(143, 0, 0, 255);
            colorMagenta = new Color32(141, 144, 67, 255);
            colorPink = new Color32(166, 48, 156, 255);
            colorblue = new Color32(234, 255, 5, 255);
            colorred = new Color32(0, 0, 0, 255);
            colororange = new Color32(83, 183, 195, 255);
            colornevi = new Color32(252, 0, 255, 255);

        }
        if (PlayerPrefs.GetInt("hardcount") == 2)
        {
            colorCyan = new Color32(165, 147, 255, 255);
            colorYellow = new Color32(255, 156, 156, 255);
            colorMagenta = new Color32(252, 255, 161, 255);
            colorPink = new Color32(142, 60, 60, 255);
            colorblue = new Color32(153, 239, 255, 255);
            colorred = new Color32(119, 209, 47, 255);
            colororange = new Color32(204, 121, 2, 255);
            colornevi = new Color32(129, 40, 130, 255);
        }
        if (PlayerPrefs.GetInt("hardcount") == 3)
        {
            colorCyan = new Color32(255, 255, 255, 255);
            colorYellow = new Color32(255, 0, 0, 255);
            colorMagenta = new Color32(53, 56, 130, 255);
            colorPink = new Color32(41, 21, 114, 255);
            colorblue = new Color32(153, 163, 255, 255);
            colorred = new Color32(72, 130, 250, 255);
            colororange = new Color32(255, 92, 184, 255);
            colornevi = new Color32(215, 193, 193, 255);
        }
        if (PlayerPrefs.GetInt("hardcount") == 4)
        {
            colorCyan = new Color32(255, 163, 163, 255);
            colorYellow = new Color32(255, 255, 255, 255);
            colorMagenta = new Color32(191, 194, 255, 255);
            colorPink = new Color32(200, 219, 240, 255);
            colorblue = new Color32(206, 255, 202, 255);
            colorred = new Color32(234, 251, 140, 255);
            colororange = new Color32(0, 255, 78, 255);
            colornevi = new Color32(114, 192, 31, 255);
        }
        if (PlayerPrefs.GetInt("hardcount") == 5)
        {

            colorCyan = new Color32(213, 210, 255, 255);
            colorYellow = new Color32(144, 132, 255, 255);
            colorMagenta = new Color32(52, 62, 255, 255);
            colorPink = new Color32(52, 38, 255, 255);
            colorblue = new Color32(0, 0, 255, 255);
            colorred = new Color32(13, 0, 183, 255);
            colororange = new Color32(22, 9, 117, 255);
            colornevi = new Color32(6, 0, 48, 255);
        }
        // The round always opens on Magenta, whatever index holds, so the first scoring tap moves
        // on from index rather than from Magenta.
        currentColor = "Magenta";
        GetComponent<SpriteRenderer>().color = colorMagenta;

    }

    // Update is called once per frame
    void Update()
    {
        

        // The labels show the hscore from the previous frame, because hscore is only refreshed
        // further down.
        Hscore.text = hscore.ToString();
        Score.text = score.ToString();
        // A new best is saved the moment score passes the stored value, in the middle of the round
        // rather than at game over.
        if (score > PlayerPrefs.GetInt("Hscore"))
        {
            PlayerPrefs.SetInt("Hscore", score);
            hscore = PlayerPrefs.GetInt("Hscore");
        }
        else
        {
            hscore = PlayerPrefs.GetInt("Hscore");
        }

        // Taps are ignored while the game-over canvas is up, so a wrong tap ends the round only
        // once until the canvas is hidden.
        if (Input.GetMouseButtonDown(0) && !GameoverCanvas.activeSelf)
        {
            // A saved sound value of 1 means muted, so the clip is paused instead of played.
            if(PlayerPrefs.GetInt("sound") == 1)
            {
                tap.Pause();
            }
            else
            {
                tap.Play();
            }
           
            Taptext.SetActive(false);
           
            // Otherobject keeps the last entered tag even after the ball leaves that segment, so a
            // tap in the frame after the exit still scores, before the miss below ends the round.
            if (Otherobject == currentColor)
            {
                score++;
                SetRandomColor();
                count = 0;
            }
            else
            {
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                    gameover.Pause();
                }
                else
                {
                    gameover.Play();
                }
                // A vib value of 0 means vibration is on; onetime limits this path to a single
                // vibration.
                if (PlayerPrefs.GetInt("vib") == 0 && !onetime)
                {
                    Handheld.Vibrate();
                    onetime = true;
                }
                Debug.Log("gameover");
                // Halts the spinner's rotation. The spinner ignores taps while the canvas is
                // active, so it stays still until the canvas is hidden.
                GameObject.FindWithTag("Player").GetComponent<hardballpoint>().stopround();
                GameoverCanvas.SetActive(true);
                // videobtnover swaps the video background for the popup four seconds after game
                // over.
                Invoke("videobtnover",4f);
            }


        }
        // count reaches 3 only through OnTriggerExit2D, which means the ball left its matching
        // collider untapped. This check runs after the tap handling, so a scoring tap in the same
        // frame has already reset count to 0.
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
            // Unlike the wrong-tap path, this vibration is not gated by onetime.
            if (PlayerPrefs.GetInt("vib") == 0 )
            {
                Handheld.Vibrate();
               
            }
            
            Debug.Log("gameover");
            GameObject.FindWithTag("Player").GetComponent<hardballpoint>().stopround();
            GameoverCanvas.SetActive(true);
            Invoke("videobtnover", 4f);
            // Resetting count makes this block run once per exit rather than on every frame.
            count = 0;
        }

    }

    /// <summary>
    /// Moves index to a value different from the current one, so the color always changes after a
    /// hit. 0 goes to 1, 1 goes to 2–6, 2 to 3–6, 3 to 0–1, 4 to 0–2, 5 to 0–3, and anything else
    /// to 0–1. The integer Random.Range excludes its max, so Range(2, 7) yields 2 to 6. For
    /// example, from index 4, Range(0, 3) gives 0, 1 or 2, which is Cyan, Yellow or Magenta.
    /// </summary>
    void SetRandomColor()
    {
        if (index == 0)
        {
            index = 1;
        }
        else if (index == 1)
        {
            index = Random.Range(2, 7);
        }
        else if (index == 2)
        {
            index = Random.Range(3, 7);
        }
        else if (index == 3)
        {
            index = Random.Range(0, 2);
        }

        else if (index == 4)
        {
            index = Random.Range(0, 3);
        }
        else if (index == 5)
        {
            index = Random.Range(0, 4);
        }
        else
        {
            index = Random.Range(0, 2);
        }

    


        // Sets both the name that is compared against tags and the sprite tint, taken from the
        // palette loaded in Start.
        switch (index)
        {
            case 0:
                currentColor = "Cyan";
                GetComponent<SpriteRenderer>().color = colorCyan;
                break;
            case 1:
                currentColor = "Yellow";
                GetComponent<SpriteRenderer>().color = colorYellow;
                break;
            case 2:
                currentColor = "Magenta";
                GetComponent<SpriteRenderer>().color = colorMagenta;
                break;
            case 3:
                currentColor = "Pink";
                GetComponent<SpriteRenderer>().color = colorPink;
                break;
            case 4:
                currentColor = "red";
                GetComponent<SpriteRenderer>().color = colorred;
                break;
            case 5:
                currentColor = "blue";
                GetComponent<SpriteRenderer>().color = colorblue;
                break;
            case 6:
                currentColor = "orange";
                GetComponent<SpriteRenderer>().color = colororange;
                break;
            case 7:
                currentColor = "nevi";
                GetComponent<SpriteRenderer>().color = colornevi;
                break;

        }
    }


    /// <summary>
    /// Records every entered tag, matching or not, so a tap while the ball is over a wrong color
    /// fails in Update.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        Otherobject = col.gameObject.tag;

        if (col.gameObject.tag == currentColor)
        {
            Debug.Log("count");
            count =1;
        }
    }

    /// <summary>
    /// Runs on each physics step while the colliders overlap and overwrites the enter state with 2.
    /// </summary>
    private void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == currentColor)
        {
            Debug.Log("count1");
            count =2;
        }
    }

    /// <summary>
    /// Only leaving the matching collider sets up the game-over check; leaving any other color
    /// changes nothing.
    /// </summary>
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == currentColor)
        {
            Debug.Log("count2");
            count =3;
        }
    }
    /// <summary>
    /// Invoked four seconds after either game-over path; it only toggles these two objects.
    /// </summary>
    public void videobtnover()
    {
        Videobackground.SetActive(false);
        Gameoverpopup.SetActive(true);
    }
}
