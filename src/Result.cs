/*
 * Saves Score.score as the new MaxScore and shows newRecord when it beats the stored best,
 * displays the score, picks a rank texture and unlocks colkey entries.
 */
using UnityEngine;

public class Result : MonoBehaviour {

  public GameObject newRecord;
  int judgeRank;

  // Use this for initialization
  void Start () {
    int storageMaxScore = PlayerPrefs.GetInt ("MaxScore",0);
    int score = Score.score;

    if(Score.score > storageMaxScore){
      PlayerPrefs.SetInt ("MaxScore", Score.score);
      newRecord.active = true;
    }
    DynamicNumber dynamicNumber = new DynamicNumber(new Vector3(-1.15f, 0.4f, 0) , new Vector3( 0.13f, 0.001f , 0.18f), Color.black, "dynamicNumber");
    dynamicNumber.dispDynamicNumber (score);
    string rankNo = "6";
    // Thresholds are strict: 351 gives rank 1 and judgeRank 6, 301 gives rank 2, and 100 or less
    // shows rank 6 with judgeRank left at 0.
    if(score>350){
      rankNo = "1";
      judgeRank = 6;
    } else if(score>300){
      rankNo = "2";
      judgeRank = 5;
    } else if(score>250){
      rankNo = "3";
      judgeRank = 4;
    } else if(score>200){
      rankNo = "4";
      judgeRank = 3;
    } else if(score>150){
      rankNo = "5";
      judgeRank = 2;
    } else if(score>100){
      rankNo = "6";
      judgeRank = 1;
    } else {
      rankNo = "6";
    }
    GameObject.Find("Rank").renderer.material.mainTexture = Resources.Load("Textures/Rank/" + rankNo) as Texture;

    // Sets colkey1 up to colkey judgeRank to 1; with judgeRank 0 nothing is unlocked.
    for (int i = 1; i <= judgeRank; i++) {
      if(PlayerPrefs.GetInt("colkey" +i) != 1){
      PlayerPrefs.SetInt("colkey" +i, 1);
      }
    }
    
  }

}
