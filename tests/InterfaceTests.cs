/*
 * Checks the menu, camera, height label, HUD and goal scripts. Each test sets the objects a script
 * reads, runs a frame or calls a button method, and compares what the script wrote.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class InterfaceTests : SceneTest
{
    [Fact]
    public void MenuShowsHelpAndStartsTheGame()
    {
        var shuo = Make<CanvasGroup>("shuo");
        var menu = Make<Start0>("menu");

        // ShuoF hides the help panel and ShuoT shows it; Scence1 only asks for Scene1, which the
        // engine here records.
        menu.ShuoF();
        Assert.Equal(0, shuo.alpha);
        menu.ShuoT();
        Assert.Equal(1, shuo.alpha);
        menu.Scence1();
        Assert.Equal("Scene1", SceneManager.requestedScene);
    }

    [Fact]
    public void CameraFollowsThePlayerWithinItsBounds()
    {
        var player = Make("Player");
        var camera = Make<CameraControl>("camera");
        camera.transform.position = new Vector3(5, 0, -10);
        camera.MaxY = 100;

        // The camera keeps its x and z and follows the player's y, clamped to 0..MaxY: a player y
        // of 50 gives 50, 150 gives 100, and -5 gives 0.
        player.transform.position = new Vector3(2, 50, 0);
        Run(1);
        Assert.Equal(new[] { 5f, 50, -10 }, Xyz(camera.transform.position));
        player.transform.position = new Vector3(2, 150, 0);
        Run(1);
        Assert.Equal(100, camera.transform.position.y);
        player.transform.position = new Vector3(2, -5, 0);
        Run(1);
        Assert.Equal(0, camera.transform.position.y);
    }

    static float[] Xyz(Vector3 v)
    {
        return new[] { v.x, v.y, v.z };
    }

    [Fact]
    public void HeightLabelCountsFromSixThousand()
    {
        var player = Make("Player");
        var label = Make<Text>("Gaodu");
        label.gameObject.AddComponent<Gaodu>();

        // 6123.7 shows as 123: the label counts from 6000 and drops the fraction instead of
        // rounding.
        player.transform.position = new Vector3(0, 6123.7f, 0);
        Run(1);
        Assert.Equal("高度：123", label.text);
    }

    [Fact]
    public void HudHidesWhileAnOverlayShows()
    {
        var b1 = Make<CanvasGroup>("B1");
        var b2 = Make<CanvasGroup>("B2");
        var controls = new[] { "tiliback", "leftb", "rightb", "upb", "Gaodu" };
        foreach (var name in controls)
        {
            Make<CanvasGroup>(name);
        }
        Make<UImanager>("ui");

        // The controls show only while both overlays are hidden; either overlay at full alpha
        // hides all five.
        foreach (var (one, two, shown) in new[] { (1f, 0f, 0f), (0f, 1f, 0f), (0f, 0f, 1f) })
        {
            b1.alpha = one;
            b2.alpha = two;
            Run(1);
            Assert.All(controls, c => Assert.Equal(shown, GameObject.Find(c).GetComponent<CanvasGroup>().alpha));
        }
    }

    [Fact]
    public void GoalSpinsAndEndsTheLevel()
    {
        var b2 = Make<CanvasGroup>("B2");
        b2.alpha = 0;
        var goal = Make<End>("goal");

        Run(2);
        Assert.Equal(358, goal.transform.localEulerAngles.z);

        // The player here has no Player tag, so its name alone sets it apart from the rock;
        // touching it shows B2 and asks for Scene2.
        goal.gameObject.SendMessage("OnTriggerEnter2D", Make("rock").AddComponent<BoxCollider2D>());
        Assert.Null(SceneManager.requestedScene);
        goal.gameObject.SendMessage("OnTriggerEnter2D", Make("Player").AddComponent<BoxCollider2D>());
        Assert.Equal(1, b2.alpha);
        Assert.Equal("Scene2", SceneManager.requestedScene);
    }
}
