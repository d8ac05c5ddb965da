// Stand-in for Unity's scene manager: it keeps the build list (each scene's name and layout) and loads scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
    public string name;
}

public static class SceneManager
{
    public static List<(string name, Action layout)> scenes = new();
    static int active;

    public static Scene GetActiveScene() => new Scene { buildIndex = active, name = scenes[active].name };

    public static void LoadScene(string sceneName) => LoadScene(scenes.FindIndex(scene => scene.name == sceneName));

    /// <summary>
    /// This loads the scene and runs Start inside the call, while Unity finishes a LoadScene only
    /// on the next frame.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex)
    {
        GameObject.sceneObjects.Clear();
        MonoBehaviour.coroutines.Clear();
        active = sceneBuildIndex;
        Console.WriteLine("scene " + active + " " + scenes[active].name);
        scenes[active].layout();
        foreach (GameObject obj in GameObject.sceneObjects.ToArray())
            obj.SendMessage("Start");
    }
}
