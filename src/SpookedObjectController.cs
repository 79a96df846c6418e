using UnityEngine;
using UnityEngine.AI;

public class SpookedObjectController : MonoBehaviour
{
    Transform target;
    /// <summary>
    /// Also sets the size of the red gizmo sphere.
    /// </summary>
    public float followradius = 50.0f;
    NavMeshAgent agent;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Acts only when called. It fetches the agent again on each call and moves only if the player
    /// is within followradius.
    /// </summary>
    public void Followplayer()
    {
        //get player's transform
        target = ObjectScript.instance.Player.transform;
        //get NavMeshAgent component of this object
        agent = GetComponent<NavMeshAgent>();
        //see if distance to player is less or equal to radius variable
        if (Vector3.Distance(target.position, transform.position) <= followradius)
        {
            // if yes, then make the NavMeshAgent move towards player
            agent.SetDestination(target.position);
        }
    }


    //Code to show the sphere radius in Unity Scene
    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, followradius);

    }
}
