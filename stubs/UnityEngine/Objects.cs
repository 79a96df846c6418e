// Stand-in for the Unity engine: a plain replacement of the members the game's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name { get; set; }
}

public class GameObject : Object
{
    // Objects of the loaded scene, in creation order
    internal static List<GameObject> scene = new List<GameObject>();
    internal List<Component> components = new List<Component>();

    /// <summary>
    /// Any string is accepted here, unlike Unity, which throws for a tag not defined in the
    /// project.
    /// </summary>
    public string tag { get; set; } = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        (component as MonoBehaviour)?.Call("Awake");
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public T GetComponentInParent<T>() where T : Component
    {
        return GetComponent<T>() ?? transform.parent?.gameObject.GetComponentInParent<T>();
    }

    /// <summary>
    /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
    /// </summary>
    public static GameObject[] FindGameObjectsWithTag(string tag)
    {
        return scene.Where(gameObject => gameObject.activeInHierarchy && gameObject.tag == tag).ToArray();
    }

    public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
    {
        bool received = false;
        if (activeInHierarchy)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                received |= behaviour.Call(methodName, value);
        }
        if (!received && options == SendMessageOptions.RequireReceiver)
            Debug.Log("SendMessage " + methodName + " has no receiver!");
    }
}

public enum SendMessageOptions
{
    RequireReceiver,
    DontRequireReceiver
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component
    {
        return gameObject.GetComponent<T>();
    }

    // This object first, then its children, depth first
    public T GetComponentInChildren<T>() where T : Component
    {
        // Inactive children are searched too in this stub, unlike Unity, whose default skips
        // components on inactive objects.
        T found = GetComponent<T>();
        foreach (Transform child in transform.children)
            found = found ?? child.GetComponentInChildren<T>();
        return found;
    }
}

// Positions are world positions: a child does not move with its parent
public class Transform : Component
{
    internal List<Transform> children = new List<Transform>();
    public Vector3 position { get; set; }
    public Transform parent { get; private set; }

    public void SetParent(Transform parent)
    {
        this.parent?.children.Remove(this);
        this.parent = parent;
        parent?.children.Add(this);
    }
}

public class Behaviour : Component
{
    public bool enabled { get; set; } = true;
}

public class Collider : Component
{
    public bool enabled { get; set; } = true;
    public Rigidbody attachedRigidbody => gameObject.GetComponentInParent<Rigidbody>();
}

public class Rigidbody : Component
{
    public Vector3 velocity { get; set; }
}

public class Light : Behaviour
{
}

// Looks straight down from its position, one world unit per screen pixel
public class Camera : Behaviour
{
    public Vector3 ScreenToWorldPoint(Vector3 position)
    {
        Vector3 eye = transform.position;
        return new Vector3(eye.x + position.x, eye.y - position.z, eye.z + position.y);
    }
}
