/*
 * Each frame, steers this object's NavMeshAgent toward the shared ObjectScript's current task, but
 * only while it lies within lookRadius, which is drawn as a red sphere when selected.
 */
using UnityEngine;
using UnityEngine.AI;

public class AiController : MonoBehaviour
{
    Transform target;
    public float lookRadius = 5f;
    NavMeshAgent agent;

    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        // This is re-read every frame because ObjectScript changes currentTask over time.
        target = ObjectScript.instance.currentTask.transform;

        // With lookRadius 5, a task 6 units away is ignored.
        if (Vector3.Distance(target.position, transform.position) <= lookRadius )
        {
            if (ObjectScript.instance.currentTask.transform != null)
            {
                agent.SetDestination(target.position);
            }
        }
    }
    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, lookRadius);

    }
}
