using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Sits on the homeowner or one of its children; the NavMeshAgent is looked up through the parents.
/// </summary>
public class SpookDetection : MonoBehaviour
{
    // overall spook progress
    public float SpookMax;
    // current spook progress
    public float currentspook;
    //Spook bars which adds to overall spookbar
    public Transform Spookbar;
    //Spook bar fill
    public Slider Spookfill;
    public Text WinLooseText;
    public Text MenuText;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //When spook bar is filled, the Player wins
        if (currentspook >= 100)
        {
            // Deactivating this object stops Update and any further triggers, so the win runs only
            // once.
            WinLooseText.text = "You Win";
            MenuText.gameObject.SetActive(true);
            Cursor.visible = true;
            gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Each Moved or ClosedDoor contact adds 10 points, so ten scares reach the win threshold of
    /// 100. Every scare pauses the agent for 3 seconds and raises its speed by 1.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        //if tagged objects are hit by Monster AI, AI will pause for 3 secounds
        if (other.gameObject.tag == "Moved" || other.gameObject.tag == "ClosedDoor")
        {
            //Spook pause, restarted so an earlier pause cannot cut this one short
            StopCoroutine("Spook");
            StartCoroutine("Spook");
            //fills Spook bars
            Spookbars();
            //and monster AI speeds up
            gameObject.GetComponentInParent<UnityEngine.AI.NavMeshAgent>().speed += 1;
            //If the Monster AI hits door with Closedoor tag, it is able to go through door
            other.gameObject.GetComponent<Collider>().enabled = false;
        }
        //If Monster AI hits light box, it turns the light on so PLayer gets a scare like Simon Says
        if (other.gameObject.tag == "LightBox")
        {
            // The light box or one of its children must have a Light component.
            other.GetComponentInChildren<Light>().enabled = true;
        }

        //If Monster AI reaches the Exit, Player Loses
        if (other.gameObject.tag == "Exit")
        {
            WinLooseText.text = "You Lose";
            MenuText.gameObject.SetActive(true);
            // As with the win: the cursor for the menu, and no later scare overwrites the loss
            Cursor.visible = true;
            gameObject.SetActive(false);
        }
    }
    //Timer
    IEnumerator Spook()
    {
        //turns AI off
        gameObject.GetComponentInParent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        //waits for 3 secounds
        yield return new WaitForSeconds(3);
        //turns on AI again
        gameObject.GetComponentInParent<UnityEngine.AI.NavMeshAgent>().enabled = true;
    }
    //Method that fills Spook bar 
    public void Spookbars()
    {
        //increases spook bar to curren spook progress - 10 points
        currentspook += 10;
        // The Slider clamps this value to its own min and max range.
        Spookfill.value = currentspook;

    }
    
}
