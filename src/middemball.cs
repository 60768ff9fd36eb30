/*
 * Runs the color-matching round for the medium mode with six colors. Start loads one of six
 * palettes, chosen by the saved middemcount value, and the trigger callbacks track which tagged
 * collider the ball touches. Update scores a tap when the last entered tag equals currentColor,
 * then picks a different color. A wrong tap, or leaving the matching collider untapped, shows the
 * game-over canvas, stops the Player-tagged middemballpointer and opens the popup four seconds
 * later. The best score is saved under the same Hscore key that Hardball uses.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class middemball : MonoBehaviour
{
    /// <summary>
    /// Compared case-sensitively with collider tags, so the tags must match the strings in
    /// SetRandomColor exactly, including lowercase red.
    /// </summary>
    public string currentColor;
    public Color colorCyan;
    public Color colorYellow;
    public Color colorMagenta;
    public Color colorPink;
    public Color colorblue;
    public Color colorred;
    /// <summary>
    /// Last entered trigger tag, whether it matched or not; it is kept after exit.
    /// </summary>
    public string Otherobject;
    public int index;
    /// <summary>
    /// Set to 1 on enter, 2 while staying and 3 on exit of the matching collider; only the value 3
    /// triggers game over.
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
    public bool onetime;
    // Start is called before the first frame update
    void Start()
    {

        // Saved values 0 to 5 each pick a palette, and a missing key reads as 0. Any other value
        // leaves the inspector colors as they are.
        if (PlayerPrefs.GetInt("middemcount") == 0)
        {
            colorCyan = new Color32(157, 159, 0, 255);
            colorYellow = new Color32(157, 3, 32, 255);
            colorMagenta = new Color32(27, 19, 206, 255);
            colorPink = new Color32(43, 232, 255, 255);
            colorblue = new Color32(206, 0, 145, 255);
            colorred = new Color32(251, 255, 0, 255);

        }
        if (PlayerPrefs.GetInt("middemcount") == 1)
        {
            colorCyan = new Color32(236, 0, 0, 255);
            colorYellow = new Color32(0, 54, 255, 255);
            colorMagenta = new Color32(0, 0, 0, 255);
            colorPink = new Color32(40, 255, 192, 255);
            colorblue = new Color32(0, 113, 51, 255);
            colorred = new Color32(255, 174, 0, 255);

        }
        if (PlayerPrefs.GetInt("middemcount") == 2)
        {
            colorCyan = new Color32(255, 66, 0, 255);
            colorYellow = new Color32(216, 255, 0, 255);
            colorMagenta = new Color32(0, 85, 2, 255);
            colorPink = new Color32(0, 14, 115, 255);
            colorblue = new Color32(156, 0, 255, 255);
            colorred = new Color32(0, 114, 255, 255);
        }
        if (PlayerPrefs.GetInt("middemcount") == 3)
        {
            colorCyan = new Color32(255, 0, 96, 255);
            colorYellow = new Color32(69, 0, 65, 255);
            colorMagenta = new Color32(44, 23, 253, 255);
            colorPink = new Color32(255, 255, 255, 255);
            colorblue = new Color32(0, 200, 24, 255);
            colorred = new Color32(198, 114, 0, 255);
        }
        if (PlayerPrefs.GetInt("middemcount") == 4)
        {
            colorCyan = new Color32(88, 0, 0, 255);
            colorYellow = new Color32(186, 46, 195, 255);
            colorMagenta = new Color32(0, 179, 177, 255);
            colorPink = new Color32(0, 83, 49, 255);
            colorblue = new Color32(185, 202, 0, 255);
            colorred = new Color32(149, 63, 0, 255);
        }
        if (PlayerPrefs.GetInt("middemcount") == 5)
        {
            colorCyan = new Color32(48, 0, 0, 255);
            colorYellow = new Color32(188, 42, 111, 255);
            colorMagenta = new Color32(20, 52, 168, 255);
            colorPink = new Color32(0, 188, 111, 255);
            colorblue = new Color32(87, 95, 0, 255);
            colorred = new Color32(227, 116, 35, 255);
        }
        // The first color is always Magenta, independent of index.
        currentColor = "Magenta";
        GetComponent<SpriteRenderer>().color = colorMagenta;

    }

    // Update is called once per frame
    void Update()
    {


        Hscore.text = hscore.ToString();
        Score.text = score.ToString();
        // The best score is written as soon as score exceeds it, in the middle of the round.
        if (score > PlayerPrefs.GetInt("Hscore"))
        {
            PlayerPrefs.SetInt("Hscore", score);
            hscore = PlayerPrefs.GetInt("Hscore");
        }
        else
        {
            hscore = PlayerPrefs.GetInt("Hscore");
        }

        // Taps are ignored while the game-over canvas is shown.
        if (Input.GetMouseButtonDown(0) && !GameoverCanvas.activeSelf)
        {
            // A sound pref of 1 mutes the tap clip by pausing it.
            if (PlayerPrefs.GetInt("sound") == 1)
            {
                tap.Pause();
            }
            else
            {
                tap.Play();
            }
            Taptext.SetActive(false);

            // Because Otherobject survives the exit, a tap in the frame right after leaving the
            // matching collider still scores and clears count before the check below.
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
                // Vibrates only when vib is 0, and only once per instance because of onetime.
                if (PlayerPrefs.GetInt("vib") == 0 && !onetime )
                {
                    Handheld.Vibrate();
                    onetime = true;
                }
                Debug.Log("gameover");
                // Halts the spinner until taps are accepted again.
                GameObject.FindWithTag("Player").GetComponent<middemballpointer>().stopround();
                GameoverCanvas.SetActive(true);
                Invoke("videobtnover", 4f);
            }


        }
        // Reached when the ball left its matching collider with no scoring tap in between; this
        // path vibrates without checking onetime.
        if (count == 3)
        {
            if (PlayerPrefs.GetInt("vib") == 0)
            {
                Handheld.Vibrate();
                
            }
            if (PlayerPrefs.GetInt("sound") == 1)
            {
                gameover.Pause();
            }
            else
            {
                gameover.Play();
            }
            Debug.Log("gameover");
            GameObject.FindWithTag("Player").GetComponent<middemballpointer>().stopround();
            GameoverCanvas.SetActive(true);
            Invoke("videobtnover", 4f);
            // Clearing count keeps this block from repeating on every frame.
            count = 0;
        }

    }

    /// <summary>
    /// Always moves to a different index: 0 goes to 1, 1 to 2–4, 2 to 3–4, 3 to 0–1, 4 to 0–2, 5 to
    /// 0–3, and anything else to 0–1. The integer Random.Range excludes its max; for example, from
    /// index 1, Range(2, 5) picks Magenta, Pink or red.
    /// </summary>
    void SetRandomColor()
    {
        if (index == 0)
        {
            index = 1;
        }
        else if (index == 1)
        {
            index = Random.Range(2, 5);
        }
        else if (index == 2)
        {
            index = Random.Range(3, 5);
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





        // Updates the tag name and the sprite tint together from the palette loaded in Start.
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

        }
    }


    /// <summary>
    /// Every entered tag is recorded, so entering a wrong color makes the next tap fail.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        Otherobject = col.gameObject.tag;

        if (col.gameObject.tag == currentColor)
        {
            Debug.Log("count");
            count = 1;
        }
    }

    /// <summary>
    /// Runs each physics step while the colliders overlap.
    /// </summary>
    private void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == currentColor)
        {
            Debug.Log("count1");
            count = 2;
        }
    }

    /// <summary>
    /// Leaving a non-matching collider leaves count unchanged.
    /// </summary>
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == currentColor)
        {
            Debug.Log("count2");
            count = 3;
        }
    }
    /// <summary>
    /// Invoked four seconds after game over to replace the video background with the popup.
    /// </summary>
    public void videobtnover()
    {
        Videobackground.SetActive(false);
        Gameoverpopup.SetActive(true);
    }
}
