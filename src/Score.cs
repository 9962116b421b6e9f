/*
 * Keeps the run's score in a static field that other scenes read, resets it to 0 on Start, and
 * adds one and redraws it on each DispScore.
 */
using UnityEngine;

public class Score : MonoBehaviour {
  public static int score = 0;
  private DynamicNumber dynamicNumber;
  // Use this for initialization
  void Start () {
    score = 0;

    dynamicNumber = new DynamicNumber(new Vector3(-74.2f, -4.2f, 4.25f) , new Vector3( 0.042f, 0.001f , 0.042f), Color.black, "dynamicNumber");
    dynamicNumber.dispDynamicNumber (score);

  }

  private void DispScore() {
    score++;
    dynamicNumber.dispDynamicNumber (score);

  }

}
