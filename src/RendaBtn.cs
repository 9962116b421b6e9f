/*
 * Counts presses made while the ray from UICamera at the pointer, up to 100 units, hits an object
 * named rendaBtn, and sends DispScore to the score object on each press.
 */
using UnityEngine;

public class RendaBtn : MonoBehaviour {

  public Camera UICamera;
  public GameObject score;
  RaycastHit hit = new RaycastHit();
  Ray ray = new Ray();

  int rendaCount;

  // Use this for initialization
  void Start () {
    rendaCount = 0;

  }
  
  // Update is called once per frame
  void Update () {
    ray = UICamera.ScreenPointToRay(Input.mousePosition);
    if (Physics.Raycast (ray, out hit, 100)) {
      if (hit.transform.gameObject.name.Equals ("rendaBtn")) {
        if (Input.GetMouseButtonDown (0)) {
          rendaCount++;
          Debug.Log ("renda : " + rendaCount);
          score.SendMessage ("DispScore");
        }
      }
    }
    
    
  }
}
