using UnityEngine;

public class UICameraScript : MonoBehaviour {

  // Use this for initialization
  void Awake () {
    Camera cam = gameObject.GetComponent<Camera> ();                    //カメラのコンポーネントを取得
    // Target is 480 wide by 854 tall: height over width, about 1.78.
    float scene_ratio = (float)854 / 480;      //表示させたい画像の比率
    float screen_ratio = (float)Screen.height / Screen.width;   //画面の比率

    //背景が横に伸びる場合
    if (scene_ratio > screen_ratio) {
      float width = screen_ratio / scene_ratio;
      // Example: a 16:10 landscape screen gives 0.625/1.78, so the picture is centred with bars
      // at the sides.
      cam.rect = new Rect ((1f - width) * 0.5f, 0, width, 1);
    }
    //背景が縦に伸びる場合
    else {
      float height = scene_ratio / screen_ratio;
      cam.rect = new Rect (0, (1f - height) * 0.5f, 1, height);
    }      
    
  
  }
}
