// Stand-in for the Unity engine: a plain replacement of the members the game's scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    // A coroutine between two of its steps
    class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator body;
        public string methodName;
        public double resumeAt;
        public int afterFrame;
    }

    static List<Routine> routines = new List<Routine>();
    internal bool started;

    public void StartCoroutine(string methodName)
    {
        IEnumerator body = (IEnumerator)Find(methodName).Invoke(this, null);
        Routine started = new Routine { owner = this, body = body, methodName = methodName };
        routines.Add(started);
        Step(started);
    }

    // Stops this script's routines that were started by that name
    public void StopCoroutine(string methodName)
    {
        routines.RemoveAll(routine => routine.owner == this && routine.methodName == methodName);
    }

    MethodInfo Find(string methodName)
    {
        return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    }

    // Calls the method of that name, if this script has one, with the value if it takes one
    internal bool Call(string methodName, object value = null)
    {
        MethodInfo method = Find(methodName);
        if (method == null)
            return false;
        method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        return true;
    }

    // Runs the routine to its next yield and notes when it may go on
    static void Step(Routine routine)
    {
        if (!routine.body.MoveNext())
        {
            routines.Remove(routine);
            return;
        }
        WaitForSeconds wait = routine.body.Current as WaitForSeconds;
        routine.resumeAt = Time.now + (wait == null ? 0 : wait.seconds);
        routine.afterFrame = Time.frameCount;
    }

    // After the frame's updates: routines whose wait is over go on; those of inactive objects stop
    internal static void ResumeRoutines()
    {
        foreach (Routine routine in routines.ToArray())
        {
            if (!routines.Contains(routine))
                continue;
            if (!routine.owner.gameObject.activeInHierarchy)
                routines.Remove(routine);
            else if (Time.frameCount > routine.afterFrame && Time.now >= routine.resumeAt - 1e-6)
                Step(routine);
        }
    }

    internal static void StopAll()
    {
        routines.Clear();
    }
}

public class WaitForSeconds
{
    internal float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}
