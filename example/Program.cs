// Does Unity's part for the game scene: builds it as Unity would load it, then runs one frame of
// 1/60 s for each line of standard input, the line naming the keys held (A, D, Space).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

GameObject Make(string name, string tag = "Untagged")
{
    return new GameObject(name) { tag = tag };
}

var go = Make("Player", "Player");
var rig = go.AddComponent<Rigidbody2D>();
go.AddComponent<SpriteRenderer>();
var player = go.AddComponent<Player>();
player.Jump = go.AddComponent<AudioSource>();
player.LRsprite = new Sprite();
player.UPsprite = new Sprite();
player.MRsprite = new Sprite();

var b1 = Make("B1").AddComponent<CanvasGroup>();
b1.alpha = 0;
Make("B2").AddComponent<CanvasGroup>().alpha = 0;
var tili = Make("Tili").AddComponent<Text>();
var gaodu = Make("Gaodu").AddComponent<Text>();
gaodu.gameObject.AddComponent<CanvasGroup>();
gaodu.gameObject.AddComponent<Gaodu>();
foreach (var name in new[] { "tiliback", "leftb", "rightb", "upb" })
{
    Make(name).AddComponent<CanvasGroup>();
}
foreach (var name in new[] { "shitou", "bingkuai", "wangzuo", "wangyou", "tanhuang", "zhuankuai", "chuansong", "shakuai" })
{
    Make(name);
}
var camera = Make("Main Camera").AddComponent<CameraControl>();
camera.transform.position = new Vector3(0, 0, -10);
Make("Canvas").AddComponent<UImanager>();
Make("Boxmanager").AddComponent<Boxmanager>();
var goal = Make("End").AddComponent<End>();
goal.transform.position = new Vector3(0, 6000, 0);
var ground = Make("ground", "under").AddComponent<BoxCollider2D>();

string line;
while ((line = Console.ReadLine()) != null)
{
    var keys = line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToArray();
    // Unity's physics reports the ground under the player before each frame's Update.
    go.SendMessage("OnTriggerStay2D", ground);
    Engine.Frame(1f / 60, keys);
    var blocks = Engine.scene.Count(o => o.name.EndsWith("(Clone)"));
    Console.WriteLine($"x={go.transform.position.x:0.00} y={go.transform.position.y:0.00} Tim={player.Tim:0.00} Tili={tili.text} {gaodu.text} B1={b1.alpha} force={rig.totalForce.y} blocks={blocks}");
}
