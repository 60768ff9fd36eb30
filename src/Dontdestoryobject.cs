/*
 * Keeps one music object alive across scene loads: the first instance survives loads and later
 * copies destroy themselves. Each frame, "music" equal to 1 pauses its audio and any other value
 * resumes it.
 */
using UnityEngine;

public class Dontdestoryobject : MonoBehaviour {
    public AudioSource buttinsound;
    private static Dontdestoryobject instance = null;
  
    void Awake()
    {

        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }
    }
    void Update()
    {
        if (PlayerPrefs.GetInt("music") == 1)
        {
            buttinsound.Pause();
        }
        else
        {
            
            buttinsound.UnPause();
        }
    }
}
