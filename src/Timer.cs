using UnityEngine;

/// <summary>
/// No behaviour yet; both methods are empty.
/// </summary>
public class Timer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
