/*
 * Builds the track by placing copies of the stage prefab under stageFolder at Z steps of 19.2;
 * Awake makes eight, and StageGenerate also runs when sent as a message.
 */
using UnityEngine;

public class StageGenerator : MonoBehaviour {
  
  private const float INTERVAL = 19.2f;

  public GameObject stage;
  public GameObject stageFolder;
  
  private float curentPositionZ;
  private int initStageSu = 8;
  
  /*
   *
   * @brief 初期マップを生成する
   */
  void Awake () {
    
    for (int i = 0; i < initStageSu; i++) {
      StageGenerate ();
    }
    
  }
  
  
  private void StageGenerate() {
    
    // The first piece lands at Z 19.2, the eighth at 153.6.
    curentPositionZ = curentPositionZ + INTERVAL;
    GameObject instanceStage = Instantiate(stage, new Vector3(0, 0, curentPositionZ), Quaternion.identity) as GameObject;
    instanceStage.transform.parent = stageFolder.transform;
    
  }
  
}
