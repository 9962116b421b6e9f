/*
 * Creates the bottom banner prefab on Awake unless an object tagged buttomBanner already exists.
 */
using UnityEngine;

public class AdStir : MonoBehaviour {

  public GameObject AdBottom;
  // Use this for initialization
  void Awake () {
    //Update()ではフレームごとに実行されるためシーンを超えて起動されてしまう
    if(GameObject.FindWithTag ("buttomBanner") == null) {
      Instantiate (AdBottom);
    }
  }

}
