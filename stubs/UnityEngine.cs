// A plain stand-in for the Unity engine, which cannot run here.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
  public class Object {
    internal static List<Object> scene = new List<Object>();
    bool destroyed;

    public static T FindObjectOfType<T>() where T : Object {
      return (T) scene.Find(o => o is T);
    }

    public static void Destroy(Object obj) {
      // Unity destroys at frame end; here removal and OnDestroy happen at once.
      scene.Remove(obj);
      obj.destroyed = true;
      obj.Run("OnDestroy");
    }

    // As in Unity, a destroyed object equals null.
    public static bool operator ==(Object a, Object b) {
      return ReferenceEquals(a, b) || a is null && b.destroyed || b is null && a.destroyed;
    }

    public static bool operator !=(Object a, Object b) {
      return !(a == b);
    }

    internal void Run(string method) {
      MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      if(info != null) {
        info.Invoke(this, null);
      }
    }
  }

  public class MonoBehaviour : Object {
  }

  public class GameObject : Object {
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name) {
    }

    public T AddComponent<T>() where T : MonoBehaviour, new() {
      T component = new T();
      scene.Add(component);
      component.Run("Awake");
      // Unity runs Start later, before the first update; here it follows Awake at once.
      component.Run("Start");
      return component;
    }

    public void SetActive(bool value) {
      activeSelf = value;
    }
  }

  public static class PlayerPrefs {
    static Dictionary<string, int> ints = new Dictionary<string, int>();

    public static int GetInt(string key, int defaultValue) {
      int value;
      return ints.TryGetValue(key, out value) ? value : defaultValue;
    }

    public static void SetInt(string key, int value) {
      ints[key] = value;
    }
  }
}
