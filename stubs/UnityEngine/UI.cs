// Stand-in for the Unity engine: a plain replacement of the members the game's scripts call.
using System;

namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
    public string text { get; set; } = "";
}

public class Slider : MonoBehaviour
{
    float current;

    public float minValue { get; set; } = 0;
    public float maxValue { get; set; } = 1;

    // Held within minValue and maxValue
    public float value
    {
        get { return current; }
        set { current = Math.Clamp(value, minValue, maxValue); }
    }
}
