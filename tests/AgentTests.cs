using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class AgentTests : SceneTest
{
    [Theory]
    [InlineData(3, 3)]
    [InlineData(6, 0)]
    public void HomeOwnerWalksToAChoreWithinLookRadius(float x, float destination)
    {
        Make("Laundry", "Task", x, 0);
        GameManager();
        GameObject homeOwner = Make("HomeOwner", "HomeOwner");
        NavMeshAgent agent = homeOwner.AddComponent<NavMeshAgent>();
        homeOwner.AddComponent<AiController>();
        Frames(2);
        // A chore 3 units away is taken. A chore 6 away leaves destination at its default of (0,
        // 0, 0).
        Assert.Equal(new Vector3(destination, 0, 0), agent.destination);
    }

    [Theory]
    [InlineData(30, 30)]
    [InlineData(60, 0)]
    public void SpookedObjectFollowsThePlayerWithinFollowradius(float x, float destination)
    {
        GameManager().Player.transform.position = new Vector3(x, 0, 0);
        GameObject spooked = Make("SpookedObject");
        NavMeshAgent agent = spooked.AddComponent<NavMeshAgent>();
        spooked.AddComponent<SpookedObjectController>();
        spooked.SendMessage("Followplayer");
        // A player at 30 is followed and one at 60 is not, so the follow radius lies between the
        // two.
        Assert.Equal(new Vector3(destination, 0, 0), agent.destination);
    }

    [Fact]
    public void SelectedAgentsDrawTheirRadiusInRed()
    {
        Make("HomeOwner", "HomeOwner", 1, 2).AddComponent<AiController>().gameObject.SendMessage("OnDrawGizmosSelected");
        Make("SpookedObject", "Untagged", 3, 4).AddComponent<SpookedObjectController>().gameObject.SendMessage("OnDrawGizmosSelected");
        // Radii 5 and 50 are the scripts' defaults, since no test sets them.
        Assert.Contains("wire sphere at (1, 0, 2), radius 5, red", output.ToString());
        Assert.Contains("wire sphere at (3, 0, 4), radius 50, red", output.ToString());
    }
}
