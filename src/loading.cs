using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Splash scene that shows a full-screen ad and then loads scene 4 after 2.5 seconds.
/// </summary>
public class loading : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Invoke("loadings", 2.5f);
        // This needs an object tagged "ads" in this scene, or Start throws before the ad is shown.
        GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().ShowFullbanner();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void loadings()
    {
        Application.LoadLevelAsync(4);
    }
}
