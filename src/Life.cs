/*
 * Counts lives down from three per LifeDecrease call; at zero or below it loads Result.
 */
using UnityEngine;

public class Life : MonoBehaviour {

  public int life = 3;

  private void LifeDecrease() {
    life--;
    Debug.Log ("life : " + life);
    //ライフが無くなったら結果画面へ
    if (life <= 0) {
      Application.LoadLevel ("Result");
    }
  }
}
