/*
 * Acts as a press-and-release button: a press while the UICamera ray hits RestartButton shows
 * onTexture and sets btn_f, and a release with btn_f set loads the Play scene.
 */
using UnityEngine;

public class UIRestartButton : MonoBehaviour {

  public Camera UICamera;
  public Texture onTexture;
  public Texture offTexture;
  bool btn_f = false;

  RaycastHit hit = new RaycastHit();
  Ray ray = new Ray();

	// Use this for initialization
	void Start () {
    gameObject.renderer.material.mainTexture = offTexture;
	}
	
	// Update is called once per frame
	void Update () {
    ray = UICamera.ScreenPointToRay(Input.mousePosition); 
    if (Physics.Raycast (ray, out hit, 100)) {
      if (hit.transform.gameObject.name == "RestartButton") {
        if (Input.GetMouseButtonDown (0)) {
          gameObject.renderer.material.mainTexture = onTexture;
          btn_f = true;
        }
        // A release only counts after a press on the button, since btn_f is set only there.
        if (Input.GetMouseButtonUp (0) && btn_f) {
          Application.LoadLevel ("Play");
          gameObject.renderer.material.mainTexture = offTexture;
          btn_f = false;
        }
      }
    } else {
      gameObject.renderer.material.mainTexture = offTexture;

      btn_f = false;
    }
	}
}
