using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Every test starts on a cleared engine with the example's scenes registered.
public abstract class GameTest
{
    protected GameTest()
    {
        EngineHost.Reset();
        Scenes.RegisterAll();
    }
}
