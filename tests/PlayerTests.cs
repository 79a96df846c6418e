using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    PlayerScript player;

    // Field initializers would run before the scene is reset
    public PlayerTests()
    {
        player = new GameObject("Player").AddComponent<PlayerScript>();
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 26, 0);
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
}
