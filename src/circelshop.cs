/*
 * Ring shop: RingSelect saves the pick under the "ring" pref, which ball's palette and
 * Gamemanager's mode-1 ring also read. Each frame, Update resets every button and check mark, then
 * marks and disables the saved one. Nextbtn loads scene 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class circelshop : MonoBehaviour {

    public Button[] rings;
    public GameObject[] check;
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

        // An unset pref reads as 0, the first ring. The value must be a valid index into both
        // arrays, and check needs at least as many entries as rings.
        int value = PlayerPrefs.GetInt("ring");
        for (int i = 0; i < rings.Length; i++)
        {
            check[i].SetActive(false);
            rings[i].interactable = true;
        }
        rings[value].interactable = false;
        check[value].SetActive(true);
	}

    public   void Nextbtn()
    {
        Application.LoadLevel(3);
    }

    public void RingSelect(int ring)
    {
        PlayerPrefs.SetInt("ring", ring);

    }
}
