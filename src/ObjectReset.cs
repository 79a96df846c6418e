using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ObjectReset : MonoBehaviour
{
    Vector3 spawnLocation;
    string spawnTag;
    // Start is called before the first frame update
    void Start()
    {
        //Starting spawn for objects
        spawnLocation = transform.position;
        spawnTag = gameObject.tag;
    }

    // Update is called once per frame
    void Update()
    {
        //When object is moved the tag changes
        if (transform.position != spawnLocation)
        {
            // Any displacement, however small, tags the object Moved, which SpookDetection counts
            // as a scare.
            gameObject.tag = "Moved";
        }
    }
    //Detects HomeOwner
    private void OnTriggerEnter(Collider other)
    {
        //object resets to orginal spawn
        if (other.gameObject.tag == "HomeOwner")
        {
            // Each homeowner contact starts its own 3-second reset, so repeated contacts run
            // several at once.
            StartCoroutine("objReset");
        }
    }
    //reset timer
    IEnumerator objReset()
    {
        //waits for 3 secound
        yield return new WaitForSeconds(3);
        //and teleports the object back to it's orginal spawn location/position
        transform.position = spawnLocation;
        // With its first tag back, a returned object can be grabbed again but cannot scare until
        // it is moved again.
        gameObject.tag = spawnTag;
    }
}
