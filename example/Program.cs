// The start: does Unity's part for the game's scripts, on the stand-in in stubs/UnityEngine. It builds
// the two scenes the code loads, then reads commands, one a line, each followed by a frame of 0.1 s.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Every command is followed by at least one frame of this length. For example, "wait 1" runs
    /// round(1 / 0.1) = 10 frames, and "wait 0.02" rounds to 0 and is raised to 1.
    /// </summary>
    const float FrameLength = 0.1f;
    // Objects of the loaded scene, by name
    static List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Application.quitting clears it. That ends both the command loop and any frames still left in
    /// a wait.
    /// </summary>
    static bool running = true;

    static void Main()
    {
        // Both builders must be registered before any load, because LoadScene with a name that has
        // no builder only prints a message and keeps the current scene. MenuTests expects the menu
        // script to load these two exact names.
        SceneManager.Register("Title", BuildTitle);
        SceneManager.Register("Broken Home Level", BuildLevel);
        Application.quitting += () => running = false;
        SceneManager.LoadScene("Title", LoadSceneMode.Single);
        string line;
        // A null line, at the end of input, stops the program just as quitting does.
        while (running && (line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so repeated spaces are ignored and a blank line runs no
            // frame.
            string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (word.Length == 0)
                continue;
            // The default is one frame, so even show and an unknown command advance time by 0.1 s.
            // Show prints before its frame runs.
            int frames = 1;
            switch (word[0])
            {
                case "mouse": Input.mousePosition = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0); break;
                // The button stays held across frames until a release command.
                case "press": Input.SetMouseButton(0, true); break;
                case "release": Input.SetMouseButton(0, false); break;
                case "scroll": Input.SetAxis("Mouse ScrollWheel", float.Parse(word[1])); break;
                case "wait": frames = Math.Max(1, (int)Math.Round(float.Parse(word[1]) / FrameLength)); break;
                case "touch": Touch(Find(word[1]), Find(word[2])); break;
                // The message goes with no value and with RequireReceiver, so a method that none
                // of the object's scripts has prints a no-receiver line. An inactive object
                // receives nothing.
                case "send": Find(word[1])?.SendMessage(word[2]); break;
                case "show": Show(); break;
                default: Console.WriteLine("unknown command: " + word[0]); break;
            }
            for (int i = 0; i < frames && running; i++)
                Application.RunFrame(FrameLength);
            // The wheel reads its amount for one frame only
            Input.SetAxis("Mouse ScrollWheel", 0);
        }
    }

    /// <summary>
    /// Only the objects list is searched, not the engine's scene, so objects that the scripts
    /// create themselves are never found. When names repeat, the first object made wins.
    /// </summary>
    static GameObject Find(string name)
    {
        GameObject found = objects.FirstOrDefault(item => item.name == name);
        if (found == null)
            Console.WriteLine("no object named " + name);
        return found;
    }

    // The trigger contact that physics would report, to both sides
    static void Touch(GameObject a, GameObject b)
    {
        // Find has already printed a line for each name that is missing.
        if (a == null || b == null)
            return;
        Collider first = a.GetComponent<Collider>();
        Collider second = b.GetComponent<Collider>();
        // Only activeSelf is checked, not the parents' state, and both sides need an enabled
        // collider. The engine's SendMessage still skips an object that is inactive through its
        // parent.
        if (!a.activeSelf || !b.activeSelf || first == null || second == null || !first.enabled || !second.enabled)
        {
            Console.WriteLine("no contact");
            return;
        }
        // Each side receives the other's collider. DontRequireReceiver keeps an object without
        // OnTriggerEnter silent.
        a.SendMessage("OnTriggerEnter", second, SendMessageOptions.DontRequireReceiver);
        b.SendMessage("OnTriggerEnter", first, SendMessageOptions.DontRequireReceiver);
    }

    static void Show()
    {
        // Time prints with one decimal, such as 1.0 after ten frames.
        Console.WriteLine("time " + Time.time.ToString("0.0") + ", scene " + SceneManager.GetActiveScene().name + ", cursor " + (Cursor.visible ? "shown" : "hidden"));
        // Only objects that are switched on themselves are listed, in creation order. A level line
        // reads like: Cup [Grabbable] (-6, 0, -4).
        foreach (GameObject item in objects.Where(item => item.activeSelf))
        {
            string line = item.name + " [" + item.tag + "] " + item.transform.position;
            if (item.GetComponent<Text>() is Text text)
                line += " text \"" + text.text + "\"";
            if (item.GetComponent<Slider>() is Slider slider)
                line += " value " + slider.value;
            if (item.GetComponent<NavMeshAgent>() is NavMeshAgent agent)
                line += " agent to " + agent.destination + " speed " + agent.speed + (agent.enabled ? " on" : " off");
            if (item.GetComponent<Light>() is Light light)
                line += light.enabled ? " light on" : " light off";
            // A collider is mentioned only when it is switched off, as SpookTests sees after a
            // scare.
            if (item.GetComponent<Collider>() is Collider collider && !collider.enabled)
                line += " collider off";
            Console.WriteLine(line);
        }
    }

    static GameObject Make(string name, string tag, float x, float z)
    {
        // The constructor also adds the object to the engine's scene, which LoadScene empties
        // separately from this list.
        GameObject item = new GameObject(name);
        item.tag = tag;
        // Every object starts on the ground plane, at y 0.
        item.transform.position = new Vector3(x, 0, z);
        objects.Add(item);
        return item;
    }

    // Made with a trigger collider
    static GameObject Solid(string name, string tag, float x, float z)
    {
        GameObject item = Make(name, tag, x, z);
        item.AddComponent<Collider>();
        return item;
    }

    static void BuildTitle()
    {
        // LoadScene empties only the engine's scene. Without clearing this list, Find and Show
        // would still see the previous scene's objects.
        objects.Clear();
        Make("Menu", "Untagged", 0, 0).AddComponent<MenuManager>();
    }

    static void BuildLevel()
    {
        objects.Clear();
        GameObject camera = Make("Main Camera", "Untagged", 0, 0);
        camera.transform.position = new Vector3(0, 26, 0);
        PlayerScript player = Solid("Player", "Player", 0, 0).AddComponent<PlayerScript>();
        player.camera = camera.AddComponent<Camera>();
        player.GrabTransform = Make("GrabPoint", "Untagged", 0, 0);

        // SpookDetection and ObjectScript both hold this one Text.
        Text winLooseText = Make("WinLooseText", "Untagged", 0, 0).AddComponent<Text>();
        Slider spookfill = Make("Spookfill", "Untagged", 0, 0).AddComponent<Slider>();
        // The slider clamps its value to 0..100. SpookTests sees 10 added per scare, so the tenth
        // scare fills it.
        spookfill.maxValue = 100;
        GameObject menuButton = Make("MenuText", "Untagged", 0, 0);
        Text menuText = menuButton.AddComponent<Text>();
        menuText.text = "Menu";
        menuButton.AddComponent<MenuManager>();
        // The button starts inactive. SpookTests expects a win or a loss to switch it on, and
        // until then send and touch reach nothing on it.
        menuButton.SetActive(false);

        GameObject homeOwner = Solid("HomeOwner", "HomeOwner", 0, 0);
        homeOwner.AddComponent<NavMeshAgent>();
        // Every chore here lies about 8.5 to 9 units from the origin, beyond the radius 5 that
        // AgentTests sees by default. A radius of 20 reaches all of them.
        homeOwner.AddComponent<AiController>().lookRadius = 20;
        SpookDetection spook = homeOwner.AddComponent<SpookDetection>();
        spook.Spookfill = spookfill;
        spook.Spookbar = Make("Spookbar", "Untagged", 0, 0).transform;
        spook.WinLooseText = winLooseText;
        spook.MenuText = menuText;

        ObjectScript tasks = Make("GameManager", "Untagged", 0, 0).AddComponent<ObjectScript>();
        tasks.Laundry = Make("Laundry", "Task", 6, 6);
        tasks.Bathroom = Make("Bathroom", "Task", -6, 6);
        tasks.Bed = Make("Bed", "Task", 6, -6);
        tasks.Tv = Make("Tv", "Task", -6, -6);
        tasks.PC = Make("PC", "Task", 0, 9);
        // Unlike the chores, the Exit is a Solid so that it can be touched. SpookTests expects the
        // owner's contact with an Exit to lose the game.
        tasks.Exit = Solid("Exit", "Exit", 0, -1);
        tasks.Player = player.gameObject;
        // The chore starts as the player, just as SceneTest.GameManager wires it.
        tasks.currentTask = player.gameObject;
        tasks.LooseText = winLooseText;
        tasks.MenuText = menuText;

        // DoorTests traces the move: facing downward shifts the door 3 in x, facing right shifts
        // it 3 back in z, and neither shifts it 3 back in x.
        Solid("DoorDown", "Untagged", 3, 0).AddComponent<DoorScript>().facingDownward = true;
        Solid("DoorRight", "Untagged", 0, 3).AddComponent<DoorScript>().facingRight = true;
        Solid("DoorLeft", "Untagged", -3, 0).AddComponent<DoorScript>();

        string[] movables = { "Cup", "Book", "Plate", "Lamp", "Chair", "Vase", "Box" };
        for (int i = 0; i < movables.Length; i++)
        {
            // Cup, Book, Plate and Lamp are Grabbable; Chair, Vase and Box are Object. Their x
            // runs -6, -4 and so on up to 6, all at z -4.
            GameObject movable = Solid(movables[i], i < 4 ? "Grabbable" : "Object", i * 2 - 6, -4);
            movable.AddComponent<Rigidbody>();
            // ObjectTests expects ObjectReset to tag a moved object Moved and to return it 3 s
            // after the owner touches it. The items PlayerTests grabs carry a Rigidbody.
            movable.AddComponent<ObjectReset>();
        }

        GameObject lightBox = Solid("LightBox", "LightBox", 8, 0);
        GameObject bulb = Make("Bulb", "Untagged", 8, 0);
        // The bulb keeps its own world position under the box. SpookTests shows a LightBox contact
        // switching on the light of its child.
        bulb.transform.SetParent(lightBox.transform);
        bulb.AddComponent<Light>().enabled = false;

        GameObject spookedObject = Make("SpookedObject", "Untagged", 0, -8);
        spookedObject.AddComponent<NavMeshAgent>();
        spookedObject.AddComponent<SpookedObjectController>();
    }
}
