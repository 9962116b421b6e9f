using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the stand-in's static world, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

  /// <summary>
  /// xUnit makes a new instance per test, so the shared static world is emptied and the screen set
  /// to 480×854 before each one.
  /// </summary>
  public GameTests() {
    Scene.Reset();
    Screen.width = 480;
    Screen.height = 854;
  }

  [Fact]
  public void ARoundRunsThroughTheThreeScenes() {
    StringWriter output = new StringWriter();
    Console.SetOut(output);
    // Scene.Reset leaves the plugin call log alone, so it is emptied here.
    AndroidJavaObject.calls.Clear();
    // Main ends by pressing at (240, 300), where Result places RestartButton, hence Play as the
    // last level.
    Program.Main(new[] { "260" });
    Assert.Contains("== score 260, rank picture Textures/Rank/3, new record True; colkeys 1 1 1 1 0 0", output.ToString());
    string plugin = "com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin.";
    Assert.Equal(new[] { plugin + "sendScore(currentActivity, YOUR_APP_PACKAGE_NAME, 260)", plugin + "sendHistoryScore(currentActivity, YOUR_APP_PACKAGE_NAME, 260)" }, AndroidJavaObject.calls);
    Assert.Equal("Play", Application.loadedLevelName);
  }

  [Fact]
  public void TitleShowsIconAdOneBannerAndBestScore() {
    Screen.width = 720;
    Screen.height = 1280;
    Program.Load("Title");
    Assert.Equal(847, ImobileIconController.icons[1234567899].top);
    Assert.True(ImobileIconController.icons[1234567899].shown);
    Assert.Equal("0", Program.Digits());
    // Building the Title objects again adds a second AdStir and banner, yet only one active
    // buttomBanner may remain after a frame.
    Program.Title();
    Scene.Frame();
    Assert.Single(Program.Tagged("buttomBanner"));
    PlayerPrefs.SetInt("MaxScore", 305);
    Program.Load("Title");
    Assert.Equal("305", Program.Digits());
  }

  [Theory]
  [InlineData(480, 854, 0, 0, 1, 1, 0, 0.125, 1, 0.749)]
  [InlineData(480, 1000, 0, 0.073, 1, 0.854, 0, 0.18, 1, 0.64)]
  [InlineData(1280, 800, 0.324, 0, 0.351, 1, 0.266, 0, 0.469, 1)]
  public void CamerasFitTheirPicturesWithBars(int width, int height, float x, float y, float w, float h, float mainX, float mainY, float mainW, float mainH) {
    Screen.width = width;
    Screen.height = height;
    Program.Load("Title");
    Assert.Equal(new[] { x, y, w, h }, Fit(GameObject.Find("UICamera").camera));
    Program.Load("Play");
    Assert.Equal(new[] { mainX, mainY, mainW, mainH }, Fit(GameObject.FindWithTag("MainCamera").camera));
  }

  static float[] Fit(Camera camera) =>
    new[] { camera.rect.x, camera.rect.y, camera.rect.width, camera.rect.height }.Select(v => (float)Math.Round(v, 3)).ToArray();

  [Fact]
  public void StageIsLaidAndPiecesAndHiddenEnemiesAreRecycled() {
    Program.Load("Play");
    // Eight pieces 19.2 apart from 19.2 to 153.6; recycling the nearest must leave 38.4 to 172.8,
    // so it moves to 19.2 past the farthest.
    Assert.Equal(Enumerable.Range(1, 8).Select(i => Math.Round(i * 19.2, 1)), Program.StageZ());
    Assert.All(Program.Tagged("stage"), o => Assert.Equal("stageFolder", o.transform.parent.gameObject.name));
    GameObject far = GameObject.Find("DestroyWall");
    far.SendMessage("OnTriggerEnter", Program.Hit(Program.Tagged("stage").OrderBy(o => o.transform.position.z).First()));
    Assert.Equal(Enumerable.Range(2, 8).Select(i => Math.Round(i * 19.2, 1)), Program.StageZ());

    // An enemy still tagged enemy survives the far wall; once tagged hideEnemy it is destroyed and
    // a new one appears 150 ahead of the Generator.
    GameObject enemy = GameObject.FindWithTag("enemy");
    far.SendMessage("OnTriggerEnter", Program.Hit(enemy));
    Assert.Same(enemy, Program.Tagged("enemy").Single());
    enemy.tag = "hideEnemy";
    far.SendMessage("OnTriggerEnter", Program.Hit(enemy));
    Assert.True(enemy == null);
    GameObject made = Program.Tagged("enemy").Single();
    Assert.Equal(150f, made.transform.position.z - GameObject.Find("Generator").transform.position.z);
  }

  [Fact]
  public void MissWallCostsLivesShakesOnceAndTheLastLifeEndsTheRound() {
    Program.Load("Play");
    StringWriter output = new StringWriter();
    Console.SetOut(output);
    GameObject miss = GameObject.Find("MissCountWall"), plane = miss.transform.FindChild("MissPlane").gameObject;
    Transform camera = miss.transform.parent;
    Life life = GameObject.Find("Life").GetComponent<Life>();
    GameObject enemy = GameObject.FindWithTag("enemy");

    // Hits between StartAttack and FinishAttack cost no life and keep the enemy's tag.
    miss.SendMessage("StartAttack");
    miss.SendMessage("OnTriggerEnter", Program.Hit(enemy));
    Assert.Equal(3, life.life);
    Assert.Equal("enemy", enemy.tag);
    miss.SendMessage("FinishAttack");

    // A hit outside an attack takes a life, retags the enemy hideEnemy, shows MissPlane and plays
    // the damege clip.
    miss.SendMessage("OnTriggerEnter", Program.Hit(enemy));
    Assert.Equal(2, life.life);
    Assert.Equal("hideEnemy", enemy.tag);
    Assert.True(plane.active);
    Assert.Contains("PlayOneShot damege", output.ToString());
    enemy.tag = "enemy";
    miss.SendMessage("OnTriggerEnter", Program.Hit(enemy));
    Assert.Equal(1, life.life);
    // With two lives lost the camera sits 0.2 left; three 0.1 s frames bring it back and hide the
    // plane.
    Assert.Equal(-0.2f, camera.position.x, 3);
    for (int i = 0; i < 3; i++) Scene.Frame(0.1f);
    Assert.Equal(0f, camera.position.x, 3);
    Assert.False(plane.active);
    Assert.Equal("Play", Application.loadedLevelName);

    enemy.tag = "enemy";
    // The last life reaches Result only when the next frame ends, since LoadLevel just marks the
    // level pending.
    miss.SendMessage("OnTriggerEnter", Program.Hit(enemy));
    Scene.Frame();
    Assert.Equal("Result", Application.loadedLevelName);
  }

  [Fact]
  public void EachRendaPressScoresOnceAndRedrawsTheScore() {
    Program.Load("Play");
    Assert.Equal("0", Program.Digits());
    // Ten taps, a down flag that Scene.Frame clears after the first of three frames, and a press
    // off the button must total 11.
    for (int i = 0; i < 10; i++) Program.Press(240, 100);
    Input.down = true;
    for (int i = 0; i < 3; i++) Scene.Frame();
    Program.Press(20, 800);
    Assert.Equal(11, Score.score);
    Assert.Equal("11", Program.Digits());
  }

  [Theory]
  [InlineData(100, 0, "6", 0, true)]
  [InlineData(101, 0, "6", 1, true)]
  [InlineData(150, 150, "6", 1, false)]
  [InlineData(151, 150, "5", 2, true)]
  [InlineData(350, 400, "2", 5, false)]
  [InlineData(351, 0, "1", 6, true)]
  public void ResultShowsScoreRankUnlocksAndNewRecord(int score, int best, string rank, int unlocks, bool record) {
    PlayerPrefs.SetInt("MaxScore", best);
    Score.score = score;
    Program.Load("Result");
    Assert.Equal(score.ToString(), Program.Digits());
    Assert.Equal("Textures/Rank/" + rank, GameObject.Find("Rank").renderer.material.mainTexture.name);
    Assert.Equal(Enumerable.Range(1, 6).Select(i => i <= unlocks ? 1 : 0), Enumerable.Range(1, 6).Select(i => PlayerPrefs.GetInt("colkey" + i)));
    Assert.Equal(record, GameObject.Find("newRecord") != null);
    Assert.Equal(record ? score : best, PlayerPrefs.GetInt("MaxScore"));
  }

  [Theory]
  [InlineData("RestartButton", "Play")]
  [InlineData("TitleButton", "Title")]
  public void AButtonLoadsItsLevelOnlyForAPressBegunOnIt(string button, string level) {
    Program.Load("Result");
    Vector3 at = GameObject.Find(button).transform.position;
    Input.mousePosition = new Vector3(20, 800, 0);
    Input.down = true;
    Scene.Frame();
    Input.mousePosition = at;
    Input.up = true;
    Scene.Frame();
    Assert.Equal("Result", Application.loadedLevelName);
    Program.Press(at.x, at.y);
    Assert.Equal(level, Application.loadedLevelName);
  }
}
