/*
 * Checks SpookDetection on the HomeOwner: scares fill the slider and stall the agent, ten scares
 * win, an Exit contact loses, and a LightBox contact lights its bulb.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class SpookTests : SceneTest
{
    GameObject homeOwner;
    NavMeshAgent agent;
    SpookDetection spook;

    public SpookTests()
    {
        homeOwner = Make("HomeOwner", "HomeOwner");
        agent = homeOwner.AddComponent<NavMeshAgent>();
        spook = homeOwner.AddComponent<SpookDetection>();
        spook.Spookfill = new GameObject("Spookfill").AddComponent<Slider>();
        spook.Spookfill.maxValue = 100;
        spook.WinLooseText = new GameObject("WinLooseText").AddComponent<Text>();
        spook.MenuText = new GameObject("MenuText").AddComponent<Text>();
        // The menu text starts inactive, like the level's menu button, so the tests can see a win
        // or a loss switch it on.
        spook.MenuText.gameObject.SetActive(false);
        // The frame lets Start run before any contact.
        Frames(1);
    }

    [Fact]
    public void ScareFillsTheBarAndStopsTheHomeOwnerThreeSeconds()
    {
        GameObject cup = Make("Cup", "Moved");
        Contact(homeOwner, cup);
        Assert.Equal(10, spook.Spookfill.value);
        // Speed rises from the agent's default 3.5 to 4.5, and the cup's collider is switched off.
        Assert.Equal(4.5f, agent.speed);
        Assert.False(cup.GetComponent<Collider>().enabled);
        // The agent stays off through 2.9 s and is back on at the 30th frame, at 3 s.
        Frames(29);
        Assert.False(agent.enabled);
        Frames(1);
        Assert.True(agent.enabled);
    }

    [Theory]
    [InlineData("ClosedDoor", 10)]
    [InlineData("Grabbable", 0)]
    public void OnlyMovedAndClosedDoorScare(string tag, float value)
    {
        Contact(homeOwner, Make("Thing", tag));
        // A value of 10 is one scare on the slider's scale of 100.
        Assert.Equal(value, spook.Spookfill.value);
    }

    [Fact]
    public void TenthScareWinsAndDeactivatesTheHomeOwner()
    {
        Cursor.visible = false;
        for (int scare = 0; scare < 10; scare++)
        {
            Assert.Equal("", spook.WinLooseText.text);
            Contact(homeOwner, Make("Cup", "Moved"));
            // Ten scares of 10 reach the maximum of 100, and the text stays empty until then.
            Frames(1);
        }
        Assert.Equal("You Win", spook.WinLooseText.text);
        Assert.True(spook.MenuText.gameObject.activeSelf);
        Assert.True(Cursor.visible);
        Assert.False(homeOwner.activeSelf);
    }

    [Fact]
    public void LightBoxContactTurnsOnItsLight()
    {
        GameObject lightBox = Make("LightBox", "LightBox");
        GameObject bulb = new GameObject("Bulb");
        bulb.transform.SetParent(lightBox.transform);
        Light light = bulb.AddComponent<Light>();
        light.enabled = false;
        Contact(homeOwner, lightBox);
        // The light sits on a child of the contacted object, not on the object itself.
        Assert.True(light.enabled);
    }

    [Fact]
    public void ExitContactLoses()
    {
        Cursor.visible = false;
        Contact(homeOwner, Make("Exit", "Exit"));
        Assert.Equal("You Lose", spook.WinLooseText.text);
        Assert.True(spook.MenuText.gameObject.activeSelf);
        Assert.True(Cursor.visible);
        Assert.False(homeOwner.activeSelf);
    }
}
