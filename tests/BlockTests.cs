/*
 * Checks the block scripts one kind at a time. Each test sends a block the trigger messages
 * Unity's physics would, steps frames of 1/60 s, and reads the result from the sprite colour, the
 * collider, the scene or the player. Colliders tagged under stand for ground or feet, and the
 * tests expect blocks to treat them apart from the player's collider.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BlockTests : SceneTest
{
    [Fact]
    public void SpawnerFillsBandsAboveThePlayer()
    {
        var player = Make("Player", "Player");
        foreach (var kind in new[] { "shitou", "bingkuai", "wangzuo", "wangyou", "tanhuang", "zhuankuai", "chuansong", "shakuai" })
        {
            Make(kind);
        }
        Make<Boxmanager>("boxmanager");

        // Expects one block after the first frame and sixteen once 21 frames have run, with the
        // player still at the origin.
        Run(1);
        Assert.Single(Blocks());
        Run(20);
        Assert.Equal(16, Blocks().Length);

        // Raising the player 10 units moves the band of new blocks up by the same amount: the
        // first sixteen lie at y 30 to 59, the next sixteen at 40 to 69.
        player.transform.position = new Vector3(0, 10, 0);
        Run(20);
        var blocks = Blocks();
        Assert.Equal(32, blocks.Length);
        foreach (var block in blocks)
        {
            // Each copy keeps its kind's name before (Clone) and hangs under that kind's object as
            // its parent.
            Assert.StartsWith(block.transform.parent.name, block.name);
            Assert.InRange(block.transform.position.x, -4, 4);
        }
        Assert.All(blocks.Take(16), b => Assert.InRange(b.transform.position.y, 30, 59));
        Assert.All(blocks.Skip(16), b => Assert.InRange(b.transform.position.y, 40, 69));
    }

    static GameObject[] Blocks()
    {
        return Engine.scene.Where(o => o.name.EndsWith("(Clone)")).ToArray();
    }

    [Fact]
    public void IceFadesAwayUnderThePlayer()
    {
        var player = MakePlayer();
        var ice = Make("ice");
        var sprite = ice.AddComponent<SpriteRenderer>();
        var collider = ice.AddComponent<BoxCollider2D>();
        ice.AddComponent<Bingkuai>();

        // A ground collider tagged under leaves the ice at full alpha; only the player's collider
        // starts the fade.
        ice.SendMessage("OnTriggerEnter2D", Make("ground", "under").AddComponent<BoxCollider2D>());
        Run(10);
        Assert.Equal(1, sprite.color.a);

        ice.SendMessage("OnTriggerEnter2D", player.GetComponent<BoxCollider2D>());
        // Half a second in, the ice is partly faded but still solid; by 100 frames it is clear and
        // its collider is off.
        Run(30);
        Assert.InRange(sprite.color.a, 0.1f, 0.9f);
        Assert.True(collider.enabled);
        Run(70);
        Assert.Equal(0, sprite.color.a);
        Assert.False(collider.enabled);
    }

    [Fact]
    public void ReturningIceFadesBackUnlessGone()
    {
        var player = MakePlayer().GetComponent<BoxCollider2D>();
        var ice = Make("ice");
        var sprite = ice.AddComponent<SpriteRenderer>();
        var collider = ice.AddComponent<BoxCollider2D>();
        ice.AddComponent<Leibingkuai>();

        // Leaving after 30 frames lets this ice come back to full alpha. Leaving after 100 frames,
        // once it has faded out, leaves it gone with its collider off.
        ice.SendMessage("OnTriggerEnter2D", player);
        Run(30);
        Assert.InRange(sprite.color.a, 0.1f, 0.9f);
        ice.SendMessage("OnTriggerExit2D", player);
        Run(90);
        Assert.Equal(1, sprite.color.a);

        ice.SendMessage("OnTriggerEnter2D", player);
        Run(100);
        ice.SendMessage("OnTriggerExit2D", player);
        Run(60);
        Assert.Equal(0, sprite.color.a);
        Assert.False(collider.enabled);
    }

    [Fact]
    public void TeleportMovesThePlayerEveryThirdOfASecond()
    {
        var player = MakePlayer();
        player.transform.position = new Vector3(0, 100, 0);
        var teleport = Make("teleport");
        teleport.AddComponent<Chuansong>();

        teleport.SendMessage("OnTriggerEnter2D", player.GetComponent<BoxCollider2D>());
        // Nothing happens in the first 10 frames. By frame 20, a third of a second, the player has
        // been moved into x -4..4 and y 99..119, and Tim reads 2.
        Run(10);
        Assert.Equal(0, player.Tim);
        Run(10);
        Assert.Equal(2, player.Tim);
        Assert.InRange(player.transform.position.x, -4, 4);
        Assert.InRange(player.transform.position.y, 99, 119);

        // Resetting Tim shows that the move repeats every 20 frames while the player stays, and
        // stops once the player has left.
        player.Tim = 0;
        Run(20);
        Assert.Equal(2, player.Tim);

        teleport.SendMessage("OnTriggerExit2D", player.GetComponent<BoxCollider2D>());
        player.Tim = 0;
        Run(40);
        Assert.Equal(0, player.Tim);
    }

    [Fact]
    public void SpringPushesThePlayerUpEveryThirdOfASecond()
    {
        var player = MakePlayer();
        var spring = Make("spring");
        spring.AddComponent<Tanhuang>();

        // Forty frames inside add up to 600 of upward force; after leaving, 40 more frames add
        // nothing.
        spring.SendMessage("OnTriggerEnter2D", player.GetComponent<BoxCollider2D>());
        Run(40);
        Assert.Equal(600, player.GetComponent<Rigidbody2D>().totalForce.y);
        spring.SendMessage("OnTriggerExit2D", player.GetComponent<BoxCollider2D>());
        Run(40);
        Assert.Equal(600, player.GetComponent<Rigidbody2D>().totalForce.y);
    }

    [Fact]
    public void SandGoesWhenStoodOn()
    {
        var player = MakePlayer();
        var sand = Make("sand");
        sand.AddComponent<Shakuai>();

        sand.SendMessage("OnTriggerStay2D", player.GetComponent<BoxCollider2D>());
        Run(1);
        Assert.NotNull(GameObject.Find("sand"));
        // The player's own collider leaves the sand in place. One tagged under removes it during
        // SendMessage itself, with no frame run, because the engine here destroys at once.
        sand.SendMessage("OnTriggerStay2D", Make("feet", "under").AddComponent<BoxCollider2D>());
        Assert.Null(GameObject.Find("sand"));
    }

    [Fact]
    public void ConveyorsCarryThePlayer()
    {
        var player = MakePlayer();
        var collider = player.GetComponent<BoxCollider2D>();
        var right = Make("right");
        right.AddComponent<Youhua>();
        var left = Make("left");
        left.AddComponent<Zuohua>();

        // One second on the right conveyor carries the player 2 units and shows the side sprite;
        // half a second on the left one brings it back 1 unit.
        right.SendMessage("OnTriggerEnter2D", collider);
        Run(60);
        right.SendMessage("OnTriggerExit2D", collider);
        Assert.Equal(2, player.transform.position.x, 3);
        Assert.Same(player.LRsprite, player.GetComponent<SpriteRenderer>().sprite);

        left.SendMessage("OnTriggerEnter2D", collider);
        Run(30);
        Assert.Equal(1, player.transform.position.x, 3);
    }
}
