using UnityEngine;

public class modescript : MonoBehaviour
{
    public AudioSource btnsound;
    // Start is called before the first frame update
    void Start()
    {
        // The mode is reset to 0 whenever this menu opens, so leaving without a choice keeps mode
        // 0.
        PlayerPrefs.SetInt("mode", 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame so a mute set elsewhere takes effect at once; 1 means muted.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnsound.Pause();
        }
        else
        {
            btnsound.UnPause();
        }
    }
    public void mymode(int selectmode)
    {
        PlayerPrefs.SetInt("mode", selectmode);
        // Loads scene 2 by build index, so reordering the build scenes changes where this goes.
        Application.LoadLevel(2);
    }

    public void backbtn()
    {
        Application.LoadLevel(0);
    }
}
