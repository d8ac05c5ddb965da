// Stand-in for the Unity engine: the members that src/ and example/ call, run plainly in a console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Only the name and position are copied, not components, tag or rotation, while Unity clones
    /// the whole object.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new GameObject(original.name);
        copy.transform.position = position;
        return copy;
    }

    /// <summary>
    /// After t, only a GameObject is removed from the scene list; a component passed here stays,
    /// unlike in Unity, which destroys it.
    /// </summary>
    public static void Destroy(Object obj, float t) => MonoBehaviour.StartCoroutine(DestroyAfter(obj, t));

    static IEnumerator DestroyAfter(Object obj, float t)
    {
        yield return new WaitForSeconds(t);
        GameObject.sceneObjects.Remove(obj as GameObject);
    }
}

public class GameObject : Object
{
    public static List<GameObject> sceneObjects = new();
    public string tag;
    public Transform transform;
    List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        sceneObjects.Add(this);
    }

    public static GameObject FindWithTag(string tag) => sceneObjects.Find(obj => obj.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();

    public T[] GetComponents<T>() => components.OfType<T>().ToArray();

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position, eulerAngles;

    /// <summary>
    /// Raw angles are added with no wrapping, while Unity's eulerAngles always read between 0 and
    /// 360.
    /// </summary>
    public void Rotate(float x, float y, float z)
    {
        eulerAngles = new Vector3 { x = eulerAngles.x + x, y = eulerAngles.y + y, z = eulerAngles.z + z };
    }
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal static List<IEnumerator> coroutines = new();

    public static void print(object message) => Console.WriteLine(message);

    /// <summary>
    /// Being static, a routine is tied to no object and runs until it finishes or a scene load
    /// clears it, while Unity stops a coroutine together with its object.
    /// </summary>
    public static void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            coroutines.Add(routine);
    }

    public static void RunCoroutines()
    {
        foreach (IEnumerator routine in coroutines.ToArray())
        {
            if (routine.Current is WaitForSeconds wait && (wait.seconds -= Time.deltaTime) > 0)
                continue;
            if (coroutines.Contains(routine) && !routine.MoveNext())
                coroutines.Remove(routine);
        }
    }
}

public class SpriteRenderer : Behaviour { }

public class Collider2D : Behaviour { }

public class PolygonCollider2D : Collider2D { }

public class Rigidbody2D : Component
{
    public Vector2 position => transform.position;

    public void MovePosition(Vector2 position) => transform.position = position;
}

public class Animator : Behaviour
{
    public void SetTrigger(string name) => Console.WriteLine("animation " + name);
}

public class AudioSource : Behaviour
{
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + clip.name);
}

public class AudioClip : Object { }

public static class Resources
{
    public static T Load<T>(string path) where T : Object, new() =>
        Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").Any() ? new T { name = path } : null;
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values are kept in memory only, unlike Unity, which saves them to disk.
    /// </summary>
    static Dictionary<string, float> values = new();

    public static float GetFloat(string key, float defaultValue) => values.GetValueOrDefault(key, defaultValue);

    public static void SetFloat(string key, float value) => values[key] = value;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Application
{
    public static void OpenURL(string url) => Console.WriteLine("open " + url);

    public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
}

public static class Input
{
    public static string buttonDown;

    public static bool GetButtonDown(string buttonName) => buttonName == buttonDown;
}

public static class Time
{
    public static float deltaTime;
}

public class WaitForSeconds
{
    public double seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public struct Vector2
{
    public float x, y;
    public static Vector2 up => new Vector2 { y = 1 };

    public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2 { x = a.x + b.x, y = a.y + b.y };
    public static Vector2 operator *(Vector2 a, float d) => new Vector2 { x = a.x * d, y = a.y * d };
    public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
    public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
}

public struct Vector3
{
    public float x, y, z;
}

public struct Quaternion
{
    public static Quaternion identity;
}

public struct ContactPoint2D
{
    public Vector2 point;
}

public class Collision2D
{
    public GameObject gameObject;
    public ContactPoint2D[] contacts;
}
