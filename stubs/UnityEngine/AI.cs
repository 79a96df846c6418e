// Stand-in for the Unity engine: a plain replacement of the members the game's scripts call.
namespace UnityEngine.AI;

// Keeps the destination it is given and moves nothing: there is no navigation here
public class NavMeshAgent : Behaviour
{
    public float speed { get; set; } = 3.5f;
    public Vector3 destination { get; private set; }

    public bool SetDestination(Vector3 target)
    {
        destination = target;
        return true;
    }
}
