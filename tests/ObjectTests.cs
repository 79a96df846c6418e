/*
 * Checks ObjectReset returning a moved object, and ObjectScript choosing chores on a timer,
 * including how rarely a chore repeats.
 */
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
        // The cup is moved only after a first frame, and the next frame tags it Moved.
        Frames(1);
        Assert.Equal("Moved", cup.tag);
        Contact(cup, Make("HomeOwner", "HomeOwner"));
        // 29 frames, 2.9 s, leave it moved. The 30th frame brings it back at 3 s.
        Frames(29);
        Assert.Equal("Moved", cup.tag);
        Assert.Equal(new Vector3(0, 5, 0), cup.transform.position);
        Frames(1);
        Assert.Equal("Grabbable", cup.tag);
        Assert.Equal(new Vector3(2, 0, 2), cup.transform.position);
    }

    [Fact]
    public void HomeOwnerGetsFiveTaskChoresTenSecondsApartThenTheExit()
    {
        ObjectScript chores = GameManager("Laundry", "Bathroom", "Bed", "Tv", "PC");
        for (int pick = 0; pick < 5; pick++)
        {
            // The first pick comes after one frame, then one every 100 frames of 0.1 s, which is
            // 10 s. After the fifth, 99 more frames keep a chore and the 100th gives the Exit.
            Frames(pick == 0 ? 1 : 100);
            Assert.Equal("Task", chores.currentTask.tag);
        }
        Frames(99);
        Assert.Equal("Task", chores.currentTask.tag);
        Frames(1);
        Assert.Equal("Exit", chores.currentTask.tag);
        Assert.Equal(6, output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
    }

    // Over 300 games of two chores, 1200 picks follow another: about 300 repeat the last chore
    // with the redraw, 600 without it
    [Fact]
    public void ChoreSeldomRepeatsTheLastOne()
    {
        int repeats = 0;
        for (int game = 0; game < 300; game++)
        {
            // Each game needs a fresh scene, because the constructor's Reset runs only once per
            // test.
            Application.Reset();
            ObjectScript chores = GameManager("Laundry", "Bed");
            GameObject last = null;
            for (int pick = 0; pick < 5; pick++)
            {
                Frames(1, 10);
                repeats += chores.currentTask == last ? 1 : 0;
                last = chores.currentTask;
            }
        }
        // The range lies well between the two expected counts, so chance seldom fails it.
        Assert.InRange(repeats, 150, 450);
    }
}
