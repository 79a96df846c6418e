using UnityEngine;

/// <summary>
/// The player follows the mouse on a plane 25 units from the camera and carries one grabbed object
/// at a height of 1 to 10.
/// </summary>
public class PlayerScript : MonoBehaviour
{
    //Empty gameobject on player. grabheight,and attached rigidbody changes the gameobject position.
    public GameObject GrabTransform;
    //Takes the empty gameobjects position in the player.
    private Vector3 GrabTransformPosition;
    //Gets the object the player interacts with.
    public Collider CurrentObject;
    //mouse positon
    public Vector3 mousePos;
    public Vector3 mouseInWorld;
    //level camera/main view
    public Camera camera;
    //other collider/object player interacts with
    public Collider otherObject;
    //if left mouse button is holded
    public bool leftClicking;
    //default grabheight position
    public int grabHeight = 1;
    // Start is called before the first frame update
    void Start()
    {
        //hides cursor for controling player
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        //if left mouse button is holded, leftclicking being true
        if (Input.GetMouseButton(0))
        {
            // While the button is held, the grab point sits above the player; after release it
            // moves above the last touched collider instead.
            leftClicking = true;
            //grabtransform position is set with the empty gameobject in the player at the x and z position of the player
            GrabTransformPosition = new Vector3(transform.position.x, grabHeight, transform.position.z);
        }
        else
        {
            //leftclicking false
            leftClicking = false;
            //once leftclicked has been pressed, leftclicking would false and if a otherobject was collided
            if (otherObject != null)
            {
                //grabtransformposition will be set to the x and z position of otherobject while the grabheight will allow the object to be held in the air
                GrabTransformPosition = new Vector3(otherObject.transform.position.x, grabHeight, otherObject.transform.position.z);
            }
        }
        //setting this value to the mouse's position in the level's camera/main view
        mousePos = Input.mousePosition;
        //grabtransformposition will be set to the x and z position of the player as per it's parent gameobject.
        GrabTransform.transform.position = GrabTransformPosition;
        //setting this value to transform the player's camera/main view into the worldspace of the level scene
        mouseInWorld = camera.ScreenToWorldPoint(mousePos);
        // The held object is snapped to the grab point every frame, overriding its physics motion.
        if (CurrentObject != null)
            //currentobject in the player's grasp, will be transformed to the grabtransformposition allowing the object to be held
            CurrentObject.transform.position = GrabTransform.transform.position;
        //mousegrab
        MouseGrab();
        //Grabarea
        GrabArea();
    }
  
    /// <summary>
    /// Called after the grab point was placed, so the grab point uses the player's position from
    /// the previous frame.
    /// </summary>
    public void GrabArea()
    {
        //setting the mouse's current position in the camera
        Vector3 Mouseposition = Input.mousePosition;
        //sets the depth of how far the camera is viewing the game
        Mouseposition.z = 25f;
        //sets player's position to be transformed with the depth of the camera view and the position of the mouse input.
        transform.position = camera.ScreenToWorldPoint(Mouseposition);

        //how high the player will hold a object. 
        //if the grabheight is below 1, it will be set to 1
        if (grabHeight < 1)
        {
            // Clamped after MouseGrab has run, so the grab point never sees a height outside 1 to
            // 10. For example, scrolling up at 10 gives 11, which is set back to 10 in the same
            // frame.
            grabHeight = 1;

        }
        //if the grabheight is above 10, it will be set to 10
        if (grabHeight > 10)
        {
            grabHeight = 10;
        }
    }
    /// <summary>
    /// Any scroll in a frame changes the height by exactly one step, whatever the scroll amount.
    /// </summary>
    public void MouseGrab()
    {
        //if the mouse scroll wheel goes up
        if (Input.GetAxis("Mouse ScrollWheel") > 0f)
        {
            //grab height plus one
            grabHeight += 1;
        }
        //if the mouse scroll wheel goes down
        else if (Input.GetAxis("Mouse ScrollWheel") < 0f)
        {
            //grab height minus one
            grabHeight -= 1;
        }

    }
    //When the player's grab radius (trigger) enter's an object
    private void OnTriggerEnter(Collider other)
    {
        //sets other object for grabtransformposition to other's x and z position
        otherObject = other;
        //if the player is holding the left mouse button apart of the input system
        if (Input.GetMouseButton (0) && leftClicking)
        {
            //if objects have one of the tags
            if (other.gameObject.tag == "Grabbable" || other.gameObject.tag == "Object" || other.gameObject.tag == "Moved")
            {
                //sets the object the player is holding
                CurrentObject = otherObject;
                //and stopping movement for the holded object
                CurrentObject.attachedRigidbody.velocity = Vector3.zero;


            }
        }
        //if player is not grabbing
        else if (leftClicking == false)
        {
            //the object player was holding will be dropped and set to null
            CurrentObject = null;
        }
    }
}
