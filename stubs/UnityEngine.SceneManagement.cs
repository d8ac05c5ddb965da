// Stand-in for Unity's scene manager: it keeps the build list and loads a scene's objects.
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
    // The build list, filled by example/: each scene's name and the code that lays out its objects.
    public static List<(string name, Action layout)> scenes = new();
    static int active;

    public static Scene GetActiveScene() => new Scene { buildIndex = active, name = scenes[active].name };

    public static void LoadScene(string sceneName) => LoadScene(scenes.FindIndex(scene => scene.name == sceneName));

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
