/*
 * On Start, calls the plugin class's static sendScore and sendHistoryScore, passing the current
 * Android activity, a package name string and Score.score as text.
 */
using UnityEngine;

public class SendScoreRanking : MonoBehaviour {
  
  // Use this for initialization
  void Start () {
    AndroidJavaClass localRankingClass = new AndroidJavaClass ("com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin");
    AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
    AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");

    localRankingClass.CallStatic ("sendScore", activity, "YOUR_APP_PACKAGE_NAME",Score.score.ToString());   
    localRankingClass.CallStatic ("sendHistoryScore", activity, "YOUR_APP_PACKAGE_NAME",Score.score.ToString());   
    
  }
  
}
