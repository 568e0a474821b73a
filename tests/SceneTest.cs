using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

// The engine stand-in is one static host, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh engine with the game's scenes as the example registers them.
/// </summary>
public abstract class SceneTest
{
    protected const int Splash = 0, Menu = 1, Select = 2, GamePlay = 3;

    protected SceneTest()
    {
        Host.Reset();
        Game.AddScenes();
    }

    protected static T One<T>() => Host.Find<T>().Single();

    protected static void Back()
    {
        Host.Press(KeyCode.Escape);
        Host.Step(0.02f);
    }
}
