using UnityEngine;
using Xunit;

// The stand-in keeps its state in statics
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, time 0 and no input
public abstract class SceneTest
{
    protected SceneTest()
    {
        Application.Reset();
    }

    protected static void Frames(int count, float length = 0.1f)
    {
        for (int i = 0; i < count; i++)
            Application.RunFrame(length);
    }
}
