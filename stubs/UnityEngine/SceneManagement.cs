// Stand-in for the Unity engine: a plain replacement of the members the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public enum LoadSceneMode
{
    Single
}

public struct Scene
{
    public string name { get; internal set; }
}

public static class SceneManager
{
    static Dictionary<string, Action> builders = new Dictionary<string, Action>();
    static Scene active;

    public static Scene GetActiveScene()
    {
        return active;
    }

    // The host's part: how the scene of that name is built
    public static void Register(string sceneName, Action build)
    {
        builders[sceneName] = build;
    }

    public static void LoadScene(string sceneName, LoadSceneMode mode)
    {
        if (!builders.TryGetValue(sceneName, out Action build))
        {
            Console.WriteLine("Scene '" + sceneName + "' cannot be loaded: no scene of that name is registered");
            return;
        }
        Unload();
        active.name = sceneName;
        build();
    }

    // Drops every object of the loaded scene, and their coroutines
    internal static void Unload()
    {
        GameObject.scene.Clear();
        MonoBehaviour.StopAll();
        active = new Scene();
    }
}
