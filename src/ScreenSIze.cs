/*
 * Survives scene loads and, on the first Update where Resizecamera is unset, finds the
 * MainCamera-tagged camera and sets its viewport so a 3:4 picture fits, centred.
 */
using UnityEngine;


public class ScreenSIze : MonoBehaviour {
  
  
  public Camera Resizecamera;
  
  private float m_x_aspect = 3;
  private float m_y_aspect = 4;
  
  void Awake(){
    DontDestroyOnLoad (transform.gameObject);
  }
  
  public Rect calcAspect(float width, float height) {
    //目的の比率
    float request_aspect = width / height;
    
    //本端末の比率
    float device_aspect = (float)Screen.width / Screen.height;
    
    //比率から拡大率算出
    float scale = device_aspect / request_aspect;
    
    Rect rect = new Rect(0, 0, 1, 1);
    
    
    //背景が横に伸びる場合
    if( 1 > scale ){
      // Example: a 9:16 screen gives scale 0.5625/0.75 = 0.75, so height 0.75 starting at y 0.125.
      rect.x = 0;//左寄せ
      rect.y = (1-scale)/2;
      rect.width = 1;
      rect.height = scale;
      //背景が縦に伸びる場合
    }else{
      // Example: a 4:3 screen gives scale about 1.78, so w about 0.56 and x about 0.22.
      float w = 1/scale;
      rect.x = (1-w)/2;
      rect.y = 0;
      rect.width = w;
      rect.height = 1;
    }
    return rect;
  }
  
  void Update () {
    if (Resizecamera == null) {
      Resizecamera = GameObject.FindWithTag("MainCamera").camera;
      Debug.Log ("cameraW" +Resizecamera.pixelWidth);
      Debug.Log ("cameraH" +Resizecamera.pixelHeight);
      Resizecamera.rect = calcAspect(m_x_aspect, m_y_aspect);//3:4の画面の場合
      Debug.Log ("AftercameraW" +Resizecamera.pixelWidth);
      Debug.Log ("AftercameraH" +Resizecamera.pixelHeight);
    }
  }
}
