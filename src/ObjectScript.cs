using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Picks the homeowner's targets; every chore object must carry the Task tag to be chosen.
/// </summary>
public class ObjectScript : MonoBehaviour
{
    //Text for win or lose
    public Text LooseText;
    public Text MenuText;

    public static ObjectScript instance;
    //every task in level
    public GameObject Laundry;
    public GameObject Bathroom;
    public GameObject Bed;
    public GameObject Tv;
    public GameObject PC;
    /// <summary>
    /// Becomes the target only after the task loop has finished.
    /// </summary>
    public GameObject Exit;
    //player
    public GameObject Player;
    //current task to be completed, starts as player for HomeOwner
    public GameObject currentTask;
    //list of objects in level
    GameObject[] Tasks;
    //random int
    int index;
    //time between new tasks
    public float Tasktime = 20;
    void Awake()
    {
        // Set in Awake so other scripts can use it from their Start and Update; a second
        // ObjectScript would overwrite it.
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        //to run coroutine for TaskList
        StartCoroutine("TaskList");
    }
    /// <summary>
    /// currentTask must be assigned before Start. Integer Random.Range excludes its upper bound, so
    /// the index stays inside Tasks, but an empty Tasks array fails. One pick, then four more at
    /// 10-second intervals, sends the homeowner to Exit about 50 seconds after start.
    /// </summary>
    IEnumerator TaskList()
    {
        //get the names of each task (the list will only grab the name of task place or object
        string oldtask = currentTask.name;
        string newtask = currentTask.name;
        //get the list of tasks
        Tasks = GameObject.FindGameObjectsWithTag("Task");
        //random place in list of tasks
        index = Random.Range(0, Tasks.Length);
        //sets task place for HomeOwner
        currentTask = Tasks[index];
        Debug.Log(currentTask.name);
        //wait 10 secounds for the amount of time between new tasks
        yield return new WaitForSeconds(10);
        //Set the loop repeats
        for (int count = 1; count < 5; count++)
        {
            oldtask = currentTask.name;
            //same as previous task, random a task from task list
            index = Random.Range(0, Tasks.Length);
            //Sets new task 
            currentTask = Tasks[index];
            newtask = currentTask.name;
            Debug.Log(currentTask.name);
            //but check if the old task and new task are the same
            if (oldtask == newtask)
            {
                //random a new task again
                index = Random.Range(0, Tasks.Length);
                //Sets this task
                currentTask = Tasks[index];
            }
            yield return new WaitForSeconds(10);
        }
        //exits the loop after the 4 duration task list repeat's
        //then sets the currenttask for the Homeowner as the Homeowners spawn/exit
        currentTask = Exit;
        Debug.Log(currentTask.name);
    }
}
