/*
 * Ball shop: ballselect saves the pick under the "Ball" pref. Each frame, Update re-enables every
 * button and hides every check mark, then marks and disables the saved one, and "sound" equal to 1
 * pauses the button audio. Nextbtn loads scene 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ballshop : MonoBehaviour {

    public Button[] balls;
    public GameObject[] Check;
    public AudioSource buttonsound;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (PlayerPrefs.GetInt("sound") == 1)
        {
            buttonsound.Pause();
        }
        else
        {

            buttonsound.UnPause();
        }
        for (int i = 0; i < balls.Length; i++)
        {
           
            Check[i].SetActive(false);
            balls[i].interactable = true;
        }
        // An unset "Ball" pref reads as 0, the first ball. The value must be a valid index into
        // both arrays, and Check needs at least as many entries as balls.
        Check[PlayerPrefs.GetInt("Ball")].SetActive(true);
        balls[PlayerPrefs.GetInt("Ball")].interactable = false;
    }

    public void Nextbtn()
    {
        Application.LoadLevel(4);
    }

    public void ballselect(int ball)
    {
        PlayerPrefs.SetInt("Ball", ball);
    }
}
