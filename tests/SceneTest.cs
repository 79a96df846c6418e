using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in keeps its state in statics
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, time 0 and no input, and keeps what is printed; a field
// initializer runs before that, so tests make their objects in their constructors
public abstract class SceneTest
{
    protected StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Application.Reset();
        Console.SetOut(output);
    }

    protected static void Frames(int count, float length = 0.1f)
    {
        for (int i = 0; i < count; i++)
            Application.RunFrame(length);
    }

    // An object with a trigger collider
    protected static GameObject Make(string name, string tag = "Untagged", float x = 0, float z = 0)
    {
        GameObject item = new GameObject(name);
        item.tag = tag;
        item.transform.position = new Vector3(x, 0, z);
        item.AddComponent<Collider>();
        return item;
    }

    // The trigger contact physics would report to the receiver
    protected static void Contact(GameObject receiver, GameObject other)
    {
        receiver.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    }

    // The GameManager as the level wires it, its Player at the origin
    protected static ObjectScript GameManager(params string[] tasks)
    {
        foreach (string task in tasks)
            Make(task, "Task");
        ObjectScript chores = new GameObject("GameManager").AddComponent<ObjectScript>();
        chores.Player = Make("Player", "Player");
        chores.currentTask = chores.Player;
        chores.Exit = Make("Exit", "Exit");
        return chores;
    }
}
