/*
 * Checks that a held button and a player contact open a door once, in a direction set by its two
 * flags. The owner's contact then puts it back.
 */
using UnityEngine;
using Xunit;

public class DoorTests : SceneTest
{
    GameObject player;
    GameObject homeOwner;

    public DoorTests()
    {
        player = Make("Player", "Player");
        homeOwner = Make("HomeOwner", "HomeOwner");
    }

    /// <summary>
    /// The frame lets the door's Start run before the first contact.
    /// </summary>
    GameObject Door(bool facingDownward, bool facingRight)
    {
        DoorScript door = Make("Door", "Untagged", 1, 1).AddComponent<DoorScript>();
        door.facingDownward = facingDownward;
        door.facingRight = facingRight;
        Frames(1);
        return door.gameObject;
    }

    [Theory]
    [InlineData(true, false, 4, 1)]
    [InlineData(false, true, 1, -2)]
    [InlineData(false, false, -2, 1)]
    [InlineData(true, true, 4, 1)]
    public void PlayerOpensADoorOnceAndTheHomeOwnerPutsItBack(bool facingDownward, bool facingRight, float x, float z)
    {
        GameObject door = Door(facingDownward, facingRight);
        Input.SetMouseButton(0, true);
        Contact(door, player);
        Contact(door, player);
        // From (1, 0, 1), downward gives x 4, right gives z -2 and neither gives x -2. Downward
        // wins when both flags are set, and the second contact moves nothing more.
        Assert.Equal(new Vector3(x, 0, z), door.transform.position);
        Assert.Equal("ClosedDoor", door.tag);
        Contact(door, homeOwner);
        Assert.Equal(new Vector3(1, 0, 1), door.transform.position);
        Assert.Equal("Untagged", door.tag);
    }

    [Fact]
    public void NoButtonOpensNothingAndTheHomeOwnerMovesOnlyAClosedDoor()
    {
        GameObject door = Door(false, false);
        Contact(door, player);
        Assert.Equal(new Vector3(1, 0, 1), door.transform.position);
        // An untagged door moved by hand is left where it is.
        door.transform.position = new Vector3(5, 0, 5);
        Contact(door, homeOwner);
        Assert.Equal(new Vector3(5, 0, 5), door.transform.position);
    }
}
