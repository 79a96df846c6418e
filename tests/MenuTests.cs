/*
 * Walks the menu script from title to level, back to title with the cursor shown, then to
 * quitting.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void MenuStartsTheLevelReturnsToTitleAndQuits()
    {
        GameObject menu = null;
        bool quit = false;
        Action onQuit = () => quit = true;
        // Each builder reassigns menu, so after every load it names the object just built.
        SceneManager.Register("Title", () => (menu = new GameObject("Menu")).AddComponent<MenuManager>());
        SceneManager.Register("Broken Home Level", () => (menu = new GameObject("MenuText")).AddComponent<MenuManager>());
        SceneManager.LoadScene("Title", LoadSceneMode.Single);
        menu.SendMessage("StartGame");
        Assert.Equal("Broken Home Level", SceneManager.GetActiveScene().name);
        Cursor.visible = false;
        menu.SendMessage("Menu");
        Assert.True(Cursor.visible);
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
        Application.quitting += onQuit;
        menu.SendMessage("Exit");
        // The handler is unhooked so that the static event keeps nothing for later tests.
        Application.quitting -= onQuit;
        Assert.True(quit);
    }
}
