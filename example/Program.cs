// The engine's part, done by hand: each scene method builds that scene's objects from the game's
// classes with the fields the scene would set; Main plays one round through Title, Play and Result
// and prints what the jobs did.
using System;
using System.Linq;
using UnityEngine;

public static class Program {

  public static void Main(string[] args) {
    int taps = args.Length > 0 ? int.Parse(args[0]) : 120;
    Screen.width = 480;
    Screen.height = 854;
    Load("Title");
    ImobileIconController.Icon icon = ImobileIconController.icons[1234567899];
    Say("icon ad shown " + icon.shown + " at top " + icon.top + "; banners " + Tagged("buttomBanner").Length + "; best score " + Digits());

    Load("Play");
    for (int i = 0; i < taps; i++) Press(240, 100);
    Say("score " + Digits() + "; stage Z " + string.Join(" ", StageZ()));
    GameObject far = GameObject.Find("DestroyWall"), miss = GameObject.Find("MissCountWall");
    far.SendMessage("OnTriggerEnter", Hit(Tagged("stage").OrderBy(o => o.transform.position.z).First()));
    Say("stage Z after one recycled " + string.Join(" ", StageZ()));
    while (Application.loadedLevelName == "Play") {
      GameObject enemy = GameObject.FindWithTag("enemy");
      miss.SendMessage("OnTriggerEnter", Hit(enemy));
      Say("lives " + GameObject.Find("Life").GetComponent<Life>().life);
      for (int i = 0; i < 4; i++) Scene.Frame(0.1f);
      if (Application.loadedLevelName == "Play") far.SendMessage("OnTriggerEnter", Hit(enemy));
    }

    Say("score " + Score.score + ", rank picture " + GameObject.Find("Rank").renderer.material.mainTexture.name
      + ", new record " + (GameObject.Find("newRecord") != null) + "; colkeys " + string.Join(" ", Enumerable.Range(1, 6).Select(i => PlayerPrefs.GetInt("colkey" + i)))
      + "; ranking calls " + AndroidJavaObject.calls.Count);
    Press(240, 300);
    Say("level loaded " + Application.loadedLevelName);
  }

  public static void Title() {
    new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
    UICamera();
    new GameObject("ScreenSize").AddComponent<ScreenSIze>();
    new GameObject("AdStir").AddComponent<AdStir>().AdBottom = new GameObject("AdBottom") { tag = "buttomBanner", active = false };
    new GameObject("Title").AddComponent<Title>();
    new GameObject("MaxScore").AddComponent<MaxScore>();
  }

  public static void Play() {
    RendaBtn renda = Button("rendaBtn", 100).AddComponent<RendaBtn>();
    renda.UICamera = UICamera();
    renda.score = new GameObject("Score");
    renda.score.AddComponent<Score>();
    GameObject life = new GameObject("Life");
    life.AddComponent<Life>();

    GameObject rig = new GameObject("Main Camera") { tag = "MainCamera" };
    rig.AddComponent<Camera>();
    GameObject generator = Child(rig, "Generator");
    StageGenerator stages = generator.AddComponent<StageGenerator>();
    stages.stage = Prefab("stage");
    stages.stageFolder = new GameObject("stageFolder");
    EnemyGenerator enemies = generator.AddComponent<EnemyGenerator>();
    enemies.enemy = Prefab("enemy");
    enemies.distance = 150;
    GameObject.Instantiate(enemies.enemy, new Vector3(0, 0, 150), Quaternion.identity);

    MissCountWallScript miss = Child(rig, "MissCountWall").AddComponent<MissCountWallScript>();
    miss.life = life;
    miss.clipDamege = new AudioClip { name = "damege" };
    Child(miss.gameObject, "MissPlane").active = false;
    Child(rig, "DestroyWall").AddComponent<WallDestroy>();
  }

  public static void Result() {
    new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
    Camera ui = UICamera();
    new GameObject("Rank");
    new GameObject("Result").AddComponent<Result>().newRecord = new GameObject("newRecord") { active = false };
    new GameObject("SendScoreRanking").AddComponent<SendScoreRanking>();
    Texture on = new Texture { name = "on" }, off = new Texture { name = "off" };
    UIRestartButton restart = Button("RestartButton", 300).AddComponent<UIRestartButton>();
    restart.UICamera = ui;
    restart.onTexture = on;
    restart.offTexture = off;
    UITopButton top = Button("TitleButton", 150).AddComponent<UITopButton>();
    top.UICamera = ui;
    top.onTexture = on;
    top.offTexture = off;
  }

  /// Loads a level as the game does, and steps into it so that its Awake and Start have run.
  public static void Load(string level) {
    Scene.build = name => typeof(Program).GetMethod(name).Invoke(null, null);
    Application.LoadLevel(level);
    Scene.Frame();
    Scene.Frame();
  }

  /// A tap: pressed in one frame, released in the next, at one screen point.
  public static void Press(float x, float y) {
    Input.mousePosition = new Vector3(x, y, 0);
    Input.down = true;
    Scene.Frame();
    Input.up = true;
    Scene.Frame();
  }

  public static string Digits() =>
    string.Concat(Scene.objects.Where(o => o.name == "dynamicNumber").Select(o => o.renderer.material.mainTexture.name.Substring("Textures/Number/".Length)));

  public static double[] StageZ() => Tagged("stage").Select(o => Math.Round(o.transform.position.z, 1)).OrderBy(z => z).ToArray();

  public static GameObject[] Tagged(string tag) => Scene.objects.Where(o => o.active && o.tag == tag).ToArray();

  /// The collider the walls meet: the child of a stage piece or an enemy.
  public static Collider Hit(GameObject o) => o.transform.FindChild("Collider").gameObject.GetComponent<Collider>();

  static void Say(string text) => Console.WriteLine("== " + text);

  static Camera UICamera() {
    GameObject ui = new GameObject("UICamera");
    ui.AddComponent<UICameraScript>();
    return ui.AddComponent<Camera>();
  }

  // Buttons are 200x100 screen pixels, centred on x 240 at height y, in front of the UI camera.
  static GameObject Button(string name, float y) {
    GameObject button = new GameObject(name);
    button.transform.position = new Vector3(240, y, 10);
    button.transform.localScale = new Vector3(200, 100, 1);
    button.AddComponent<Collider>();
    return button;
  }

  static GameObject Child(GameObject parent, string name) {
    GameObject child = new GameObject(name);
    child.transform.parent = parent.transform;
    return child;
  }

  // A prefab: an inactive object with the tag, and a child with the Collider that the walls meet.
  static GameObject Prefab(string tag) {
    GameObject prefab = new GameObject(tag) { tag = tag, active = false };
    Child(prefab, "Collider").AddComponent<Collider>();
    return prefab;
  }
}
