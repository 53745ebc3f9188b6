/*
 * Checks the player script through what it changes: its position, scale and sprite, the force on
 * its Rigidbody2D, its jump sound, the charge label and the opening overlays. Tests drive it with
 * held keys or with its button methods.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : SceneTest
{
    [Fact]
    public void OpeningOverlaysShowForThreeSeconds()
    {
        MakePlayer();
        var b1 = GameObject.Find("B1").GetComponent<CanvasGroup>();
        var b2 = Make<CanvasGroup>("B2");
        Make<Jingqing>("jingqing");
        b1.alpha = 0;
        b2.alpha = 0;

        // At 170 frames, about 2.8 s, both overlays show; by 185 frames, about 3.1 s, both are
        // hidden again.
        Run(170);
        Assert.Equal(1, b1.alpha);
        Assert.Equal(1, b2.alpha);
        Run(15);
        Assert.Equal(0, b1.alpha);
        Assert.Equal(0, b2.alpha);
    }

    [Fact]
    public void WalkingMovesThreeUnitsASecondAndFacesTheWay()
    {
        var player = MakePlayer();
        var sprite = player.GetComponent<SpriteRenderer>();

        // Walking runs at three units a second: 60 frames of A reach -3 facing left, then 30
        // frames of D go back 1.5 facing right.
        Run(60, KeyCode.A);
        Assert.Equal(-3, player.transform.position.x, 3);
        Assert.Same(player.LRsprite, sprite.sprite);
        Assert.Equal(-1, player.transform.localScale.x);

        Run(30, KeyCode.D);
        Assert.Equal(-1.5f, player.transform.position.x, 3);
        Assert.Equal(1, player.transform.localScale.x);

        // The on-screen buttons move the same way: half a second left and one second right bring x
        // back to 0.
        player.LBB();
        Run(30);
        player.LBBF();
        player.RBB();
        Run(60);
        player.RBBF();
        Assert.Equal(0, player.transform.position.x, 3);
        Assert.Same(player.LRsprite, sprite.sprite);

        // With nothing held, the next frame shows the standing sprite and the player does not
        // move.
        Run(1);
        Assert.Same(player.MRsprite, sprite.sprite);
        Assert.Equal(0, player.transform.position.x, 3);
    }

    [Fact]
    public void ChargeOnTheGroundThenJump()
    {
        var player = MakePlayer();
        var ground = Make("ground", "under").AddComponent<BoxCollider2D>();
        var tili = GameObject.Find("Tili").GetComponent<Text>();
        var rig = player.GetComponent<Rigidbody2D>();

        var labels = new List<string>();
        for (int i = 0; i < 130; i++)
        {
            player.gameObject.SendMessage("OnTriggerStay2D", ground);
            Run(1);
            if (labels.Count == 0 || labels[labels.Count - 1] != tili.text)
            {
                labels.Add(tili.text);
            }
        }
        // Standing on the ground for 130 frames, the label climbs in quarter steps and the charge
        // Tim passes 2.
        Assert.Equal(new[] { "0%", "25%", "50%", "75%", "100%" }, labels);
        Assert.True(player.Tim > 2);

        Run(1, KeyCode.Space);
        Assert.Equal(900, rig.totalForce.y);
        Assert.True(player.Tim < 0.1f);
        Assert.Equal(1, player.Jump.playCount);

        // A button jump soon after, with little charge, adds 100.
        player.UPB();
        Run(3);
        player.UPBF();
        Assert.Equal(1000, rig.totalForce.y);
        Assert.Equal(2, player.Jump.playCount);

        // Off the ground, neither Space nor the button jumps, and isunder is false.
        player.gameObject.SendMessage("OnTriggerExit2D", ground);
        Run(1);
        Run(1, KeyCode.Space);
        player.UPB();
        Run(2);
        player.UPBF();
        Assert.Equal(1000, rig.totalForce.y);
        Assert.Equal(2, player.Jump.playCount);
        Assert.False(player.isunder);
    }

    [Theory]
    [InlineData(0.5f, 100)]
    [InlineData(1f, 300)]
    [InlineData(1.5f, 600)]
    [InlineData(1.6f, 900)]
    public void JumpForceFollowsTheChargeBand(float tim, float force)
    {
        // The Tim set just before the frame picks the force: 0.5 gives 100, 1 gives 300, 1.5 gives
        // 600 and 1.6 gives 900.
        var player = MakePlayer();
        player.isunder = true;
        player.Tim = tim;

        Run(1, KeyCode.Space);
        Assert.Equal(force, player.GetComponent<Rigidbody2D>().totalForce.y);
    }
}
