/*
 * Checks PlayerScript hiding the cursor, following the mouse under a camera 26 up, stepping the
 * grab height with the wheel, and grabbing, carrying and dropping tagged items.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    PlayerScript player;

    public PlayerTests()
    {
        // These objects are made with new GameObject, not Make, so the camera and GrabPoint have
        // no collider.
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 26, 0);
        player = Make("Player", "Player").AddComponent<PlayerScript>();
        player.camera = camera.AddComponent<Camera>();
        player.GrabTransform = new GameObject("GrabPoint");
    }

    [Fact]
    public void PlayerHidesTheCursorAndFollowsTheMouse()
    {
        Input.mousePosition = new Vector3(3, 4, 0);
        Frames(1);
        Assert.False(Cursor.visible);
        Assert.Equal(new Vector3(3, 1, 4), player.transform.position);
    }

    // One step a frame whatever the amount, held between 1 and 10
    [Theory]
    [InlineData(1, 5f, 2, 3)]
    [InlineData(5, -0.1f, 1, 4)]
    [InlineData(9, 1f, 3, 10)]
    [InlineData(1, -1f, 1, 1)]
    public void ScrollMovesTheGrabHeight(int start, float amount, int frames, int height)
    {
        player.grabHeight = start;
        Input.SetAxis("Mouse ScrollWheel", amount);
        // The axis is never reset here, so each frame steps again: from 9, three steps of 1 are
        // held at 10.
        Frames(frames);
        Assert.Equal(height, player.grabHeight);
    }

    [Fact]
    public void HeldButtonGrabsAndCarriesAndAContactWithItUpDrops()
    {
        GameObject cup = Make("Cup", "Grabbable", -6, -4);
        Rigidbody body = cup.AddComponent<Rigidbody>();
        body.velocity = new Vector3(1, 0, 0);
        Input.SetMouseButton(0, true);
        Frames(1);
        Contact(player.gameObject, cup);
        Input.mousePosition = new Vector3(2, 3, 0);
        // Two frames after the contact, the cup sits at the mouse's world point at height 1, with
        // its velocity zeroed.
        Frames(2);
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.Equal(new Vector3(2, 1, 3), cup.transform.position);
        Input.SetMouseButton(0, false);
        Frames(1);
        // With the button up, a second contact with the carried cup drops it.
        Contact(player.gameObject, cup);
        Assert.Null(player.CurrentObject);
    }

    [Theory]
    [InlineData("Grabbable", true)]
    [InlineData("Object", true)]
    [InlineData("Moved", true)]
    [InlineData("Task", false)]
    public void OnlyGrabbableObjectAndMovedAreTaken(string tag, bool taken)
    {
        GameObject item = Make("Item", tag);
        item.AddComponent<Rigidbody>();
        Input.SetMouseButton(0, true);
        Frames(1);
        // Task is the one tag of the four that is not taken.
        Contact(player.gameObject, item);
        Assert.Equal(taken, player.CurrentObject != null);
    }
}
