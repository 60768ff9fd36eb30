using UnityEngine;

/// <summary>
/// Has no logic; attaching it changes nothing.
/// </summary>
public class circels : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
