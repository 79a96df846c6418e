using System;
using UnityEngine;
using Xunit;

public class ObjectTests : SceneTest
{
    [Fact]
    public void MovedObjectIsBackThreeSecondsAfterTheHomeOwnerTouchesIt()
    {
        GameObject cup = Make("Cup", "Grabbable", 2, 2);
        cup.AddComponent<ObjectReset>();
        Frames(1);
        cup.transform.position = new Vector3(0, 5, 0);
        Frames(1);
        Assert.Equal("Moved", cup.tag);
        Contact(cup, Make("HomeOwner", "HomeOwner"));
        Frames(29);
        Assert.Equal("Moved", cup.tag);
        Assert.Equal(new Vector3(0, 5, 0), cup.transform.position);
        Frames(1);
        Assert.Equal("Untagged", cup.tag);
        Assert.Equal(new Vector3(2, 0, 2), cup.transform.position);
    }

    [Fact]
    public void HomeOwnerGetsFiveTaskChoresTenSecondsApartThenTheExit()
    {
        ObjectScript chores = GameManager("Laundry", "Bathroom", "Bed", "Tv", "PC");
        for (int pick = 0; pick < 5; pick++)
        {
            Frames(pick == 0 ? 1 : 100);
            Assert.Equal("Task", chores.currentTask.tag);
        }
        Frames(99);
        Assert.Equal("Task", chores.currentTask.tag);
        Frames(1);
        Assert.Equal("Exit", chores.currentTask.tag);
        Assert.Equal(6, output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
    }
}
