/*
 * Shows the stored best score, or 0 if none is saved, as a black DynamicNumber at a fixed spot
 * when the scene starts.
 */
using UnityEngine;

public class MaxScore : MonoBehaviour {
  
  // Use this for initialization
  void Start () {

    int max = PlayerPrefs.GetInt ("MaxScore",0);
    DynamicNumber dynamicNumber = new DynamicNumber(new Vector3(-0.27f, 5.71f, 0) , new Vector3( 0.041f, 0.001f , 0.0568f), Color.black, "dynamicNumber");
    dynamicNumber.dispDynamicNumber (max);

  }
}
