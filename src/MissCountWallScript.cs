/*
 * Acts as a trigger wall: when a collider whose parent is tagged enemy enters, it retags that
 * parent hideEnemy, sends LifeDecrease to the life object and runs a short damage effect. While
 * StartAttack has set attack_flg, entries are ignored until FinishAttack clears it.
 */
using UnityEngine;
using System.Collections;
using System;

public class MissCountWallScript : MonoBehaviour {

  public GameObject life;
  public AudioClip clipDamege;
  bool attack_flg = false;

  void OnTriggerEnter(Collider collider){
    if (attack_flg) {
      return;
    }

    // The tag is read and changed on the collider's parent, not on the collider itself.
    if (collider.transform.parent.tag.Equals ("enemy")) {
      //当たり判定が走る前にタグを切り替える
      collider.transform.parent.tag = "hideEnemy";
      //ライフを減らす
      life.SendMessage("LifeDecrease");
      //ダメージ演出
      StartCoroutine("damege");
    }
  }

  //コルーチン
  private IEnumerator damege() {
    GameObject missPlane = gameObject.transform.FindChild("MissPlane").gameObject;
    // A visible MissPlane stops the effect from restarting, although the life is still taken.
    if (!missPlane.active) {
      missPlane.active = true;
      audio.PlayOneShot(clipDamege);
      // The parent camera moves left 0.2, back, right 0.2, back, in 0.1 s steps, so it ends where
      // it started.
      GameObject cameraObj = gameObject.transform.parent.gameObject;
      cameraObj.transform.position -= new Vector3 (0.2f, 0f, 0f);
      yield return new WaitForSeconds(0.1f);
      cameraObj.transform.position += new Vector3 (0.2f, 0f, 0f);
      yield return new WaitForSeconds(0.1f);
      cameraObj.transform.position += new Vector3 (0.2f, 0f, 0f);
      yield return new WaitForSeconds(0.1f);
      cameraObj.transform.position -= new Vector3 (0.2f, 0f, 0f);
      missPlane.active = false;
    }
    
  }

  private void StartAttack() {
    attack_flg = true;
  }

  private void FinishAttack() {
    attack_flg = false;
  }
}
