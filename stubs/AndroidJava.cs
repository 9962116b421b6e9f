// Plain stand-in for Unity's Android JNI bridge and the Java scoreboard plugin behind it: no Java runs;
// each static call is recorded as "class.method(arguments)" in calls, for the host to read, and logged.
using System;
using System.Collections.Generic;

namespace UnityEngine {

  public class AndroidJavaObject {
    public static List<string> calls = new List<string>();
    string className;

    public AndroidJavaObject(string className) { this.className = className; }

    public void CallStatic(string methodName, params object[] args) {
      string call = className + "." + methodName + "(" + string.Join(", ", args) + ")";
      calls.Add(call);
      Debug.Log(call);
    }
    public T GetStatic<T>(string fieldName) => (T)Activator.CreateInstance(typeof(T), fieldName);
    public override string ToString() => className;
  }

  public class AndroidJavaClass : AndroidJavaObject {
    public AndroidJavaClass(string className) : base(className) { }
  }
}
