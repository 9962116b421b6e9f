/*
 * Draws a number as a row of textured planes: each call destroys the planes of the previous call,
 * then makes one plane per character of the number's decimal text, all named and coloured alike
 * and stepped along X.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows a number as one plane per digit, most significant first along +X.
/// </summary>
public class DynamicNumber {

  // 板ポリは幅10なので、scale.xの10倍ずつ並べる
  private const float PLANE_WIDTH = 10f;

  private Vector3 position;
  private Vector3 scale;
  private Color color;
  private string name;
  private List<GameObject> digits = new List<GameObject>();

  public DynamicNumber(Vector3 position, Vector3 scale, Color color, string name) {
    this.position = position;
    this.scale = scale;
    this.color = color;
    this.name = name;
  }

  public void dispDynamicNumber(int number) {
    //前回表示した数字を消す
    foreach (GameObject digit in digits) {
      Object.Destroy (digit);
    }
    digits.Clear ();

    string text = number.ToString ();
    for (int i = 0; i < text.Length; i++) {
      GameObject plane = GameObject.CreatePrimitive (PrimitiveType.Plane);
      plane.name = name;
      // With scale.x 0.5, three digits sit 0, 5 and 10 units right of position.
      plane.transform.position = position + new Vector3 (PLANE_WIDTH * scale.x * i, 0, 0);
      plane.transform.localScale = scale;
      plane.renderer.material.color = color;
      // For 305 this loads Textures/Number/3, then /0, then /5.
      plane.renderer.material.mainTexture = Resources.Load ("Textures/Number/" + text[i]) as Texture;
      digits.Add (plane);
    }
  }
}
