using UnityEngine;

/// <summary>
/// Has no logic; attaching it changes nothing.
/// </summary>
public class esayshop : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
