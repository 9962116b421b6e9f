using UnityEngine;

/// <summary>
/// Makes an enemy the given distance ahead of the Generator along Z.
/// </summary>
public class EnemyGenerator : MonoBehaviour {

  public GameObject enemy;
  public float distance;

  private void EnemyGenerate() {
    Instantiate(enemy, gameObject.transform.position + new Vector3(0, 0, distance), Quaternion.identity);
  }

}
