// Stand-in for the Unity engine: a plain replacement of the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public static class Application
{
    public static event Action quitting;

    public static void Quit()
    {
        quitting?.Invoke();
    }

    // The host's part: one frame of that length. Each enabled script of each active object gets
    // Start before its first Update, then the coroutines whose wait is over go on.
    public static void RunFrame(float deltaTime)
    {
        Time.frameCount++;
        Time.now += deltaTime;
        foreach (GameObject gameObject in GameObject.scene.ToArray())
        {
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
            {
                // Skips what was dropped or switched off earlier in this frame
                if (!GameObject.scene.Contains(gameObject) || !gameObject.activeInHierarchy || !behaviour.enabled)
                    continue;
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
        }
        MonoBehaviour.ResumeRoutines();
    }

    // The host's part: an empty scene, time 0, no input, the cursor shown
    public static void Reset()
    {
        SceneManager.Unload();
        Time.now = 0;
        Time.frameCount = 0;
        Input.Reset();
        Cursor.visible = true;
    }
}

public static class Time
{
    internal static double now;
    internal static int frameCount;

    public static float time => (float)now;
}

public static class Input
{
    static bool[] buttons = new bool[3];
    static Dictionary<string, float> axes = new Dictionary<string, float>();

    public static Vector3 mousePosition { get; set; }

    public static bool GetMouseButton(int button)
    {
        return buttons[button];
    }

    // 0 for an axis that nothing set
    public static float GetAxis(string axisName)
    {
        axes.TryGetValue(axisName, out float value);
        return value;
    }

    // The host's part sets the button and the axes
    public static void SetMouseButton(int button, bool held)
    {
        buttons[button] = held;
    }

    public static void SetAxis(string axisName, float value)
    {
        axes[axisName] = value;
    }

    internal static void Reset()
    {
        buttons = new bool[3];
        axes.Clear();
        mousePosition = Vector3.zero;
    }
}

public static class Cursor
{
    public static bool visible { get; set; } = true;
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

public static class Random
{
    static System.Random generator = new System.Random();

    // The upper bound is excluded
    public static int Range(int minInclusive, int maxExclusive)
    {
        return generator.Next(minInclusive, maxExclusive);
    }
}

// Prints what it would draw: the plain stand-in of a renderer
public static class Gizmos
{
    public static Color color { get; set; }

    public static void DrawWireSphere(Vector3 center, float radius)
    {
        Console.WriteLine("Gizmos: wire sphere at " + center + ", radius " + radius + ", " + color);
    }
}

public struct Color
{
    string label;

    public static Color red => new Color { label = "red" };

    public override string ToString()
    {
        return label;
    }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 zero => new Vector3(0, 0, 0);

    public static float Distance(Vector3 a, Vector3 b)
    {
        return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    public static bool operator ==(Vector3 a, Vector3 b)
    {
        return a.x == b.x && a.y == b.y && a.z == b.z;
    }

    public static bool operator !=(Vector3 a, Vector3 b)
    {
        return !(a == b);
    }

    public override bool Equals(object other)
    {
        return other is Vector3 vector && this == vector;
    }

    public override int GetHashCode()
    {
        return (x, y, z).GetHashCode();
    }

    public override string ToString()
    {
        return "(" + x + ", " + y + ", " + z + ")";
    }
}
