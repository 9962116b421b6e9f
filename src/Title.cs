/*
 * Creates an icon ad on Awake and makes it visible, with its top margin at 45/68 of screen height.
 */
using UnityEngine;

public class Title : MonoBehaviour  {

  /*
   * アイコン広告の制御
   * 
   * 端末の高さの45/68の位置に広告を表示させる
   */
  void Awake () {
    
    // Integer math: a height of 1360 gives 900.
    int height = (Screen.height * 45/68);

    
    ImobileIconController.createAdIcon(
      1234567899,
      8,
      0,//ここで左右のマージンを調整(単位はdip)
      height,//ここで上下のマージンを調整(単位はdip)
      0,
      0,
      0,
      0,
      false);
    ImobileIconController.setIconViewEnabled (1234567899, true);
    
  }
  
}
