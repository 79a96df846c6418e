using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class MenuManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    //Starts game into Level
    public void StartGame()
    {
        // Single mode unloads the current scene; the name must match a scene in the build list.
        SceneManager.LoadScene("Broken Home Level", LoadSceneMode.Single);

    }
    //Exits game
    public void Exit()
    {
        Application.Quit();
    }
    //Opens Main Menu
    public void Menu()
    {
        // Brings back the cursor that PlayerScript hides on start.
        Cursor.visible = true;
        SceneManager.LoadScene("Title", LoadSceneMode.Single);
    }
}
