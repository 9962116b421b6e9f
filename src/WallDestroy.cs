/*
 * Recycles content on contact: a stage-tagged parent is retagged, destroyed and replaced by
 * sending StageGenerate to the sibling Generator, and a hideEnemy parent is destroyed before
 * EnemyGenerate is sent.
 */
using UnityEngine;

public class WallDestroy : MonoBehaviour {
	
	void OnTriggerEnter(Collider collider){

    if (collider.gameObject.transform.parent.tag.Equals ("stage")) {
      collider.gameObject.transform.parent.tag = "destroyStage";
      Destroy (collider.gameObject.transform.parent.gameObject);
      //マップの再生成
      gameObject.transform.parent.FindChild("Generator").SendMessage ("StageGenerate");
    }
    if (collider.gameObject.transform.parent.tag.Equals ("hideEnemy")) {
      Destroy(collider.gameObject.transform.parent.gameObject);
      gameObject.transform.parent.FindChild("Generator").SendMessage ("EnemyGenerate");
    } 
  }
 
}
