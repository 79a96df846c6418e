using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty component; attaching it adds no behaviour to a game object.
/// </summary>
public class AITask : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
