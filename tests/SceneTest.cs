using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine keeps its scene in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on an empty scene and drives it in frames of 1/60 s, as Unity would.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Clear();
    }

    protected static void Run(int frames, params KeyCode[] keys)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(1f / 60, keys);
        }
    }

    protected static GameObject Make(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    protected static T Make<T>(string name) where T : Component, new()
    {
        return Make(name).AddComponent<T>();
    }

    // The player as the scene holds it, with the objects that its Start and Update look up.
    protected static Player MakePlayer()
    {
        var go = Make("Player", "Player");
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider2D>();
        var player = go.AddComponent<Player>();
        player.Jump = go.AddComponent<AudioSource>();
        player.LRsprite = new Sprite();
        player.MRsprite = new Sprite();
        Make<CanvasGroup>("B1");
        Make<Text>("Tili");
        return player;
    }
}
