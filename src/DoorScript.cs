using UnityEngine;

/// <summary>
/// Door slides 3 units aside when the player clicks into its trigger, and slides back when the
/// homeowner walks in.
/// </summary>
public class DoorScript : MonoBehaviour
{
    //Checks if door is pointed left or right
    public bool facingDownward;
    /// <summary>
    /// facingDownward is tested first, so it wins when both flags are set; facingRight moves the
    /// door along z instead of x.
    /// </summary>
    public bool facingRight;
    //position of door
    Vector3 startingPlace;
    // Start is called before the first frame update
    void Start()
    {
        //Sets the starting position of door when level starts
        startingPlace = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    //When player enters door trigger
    private void OnTriggerEnter(Collider other)
    {
        //Door moves depending on how door is placed for HomeOwner/player
        if (other.gameObject.tag == "Player" && Input.GetMouseButton(0))
            //once door is at starting position
            if (facingDownward)
            {
                // The start-position check means an opened door cannot be pushed a further 3
                // units.
                if(transform.position == startingPlace)
                {               
                        //door will move to permenant open state
                        transform.position = new Vector3(transform.position.x + 3, transform.position.y, transform.position.z);
                        //door is marked as ClosedDoor
                        gameObject.tag = "ClosedDoor";
                }
            }
            else if (!facingDownward && !facingRight)
            {
                if (transform.position == startingPlace)
                {
                    transform.position = new Vector3(transform.position.x - 3, transform.position.y, transform.position.z);
                    // The ClosedDoor tag is what SpookDetection counts as a scare.
                    gameObject.tag = "ClosedDoor";
                }
            }
            else if (facingRight)
            {
                if(transform.position == startingPlace)
                {
                        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 3);
                        gameObject.tag = "ClosedDoor";
                }
            }
        //if HomeOwner enters door trigger, door resets
        if (other.gameObject.tag == "HomeOwner")
        {
            //if the door is in the ClosedDoor state, door and tag will reset
            if(gameObject.tag == "ClosedDoor")
            {
                // Returning to the exact start position lets the player open this door again.
                transform.position = startingPlace;
                gameObject.tag = "Untagged";
            }
        }
    }
}
