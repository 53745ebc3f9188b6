/*
 * Spawns random obstacle blocks in bands above the player as the player climbs. Start loads nine
 * prefabs through Resources.Load, so they must sit under a Resources/Prefabs folder. Each frame
 * Update rolls one number and instantiates at most one matching prefab. The block is placed 30 to
 * 59 units above the player's current height and parented to a scene object of the matching name.
 * The Ty threshold moves up 30 units after each batch, so more blocks come only as the player
 * keeps rising.
 */
using UnityEngine;

public class Boxmanager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Ty is the height the player must stay within 30 units of for spawning to go on.
        Ty = 0;
        shitou = (GameObject)Resources.Load("Prefabs/shitou");
        bingkuai = (GameObject)Resources.Load("Prefabs/bingkuai");
        zuohua = (GameObject)Resources.Load("Prefabs/wangzuo");
        youhua = (GameObject)Resources.Load("Prefabs/wangyou");
        tanhuang = (GameObject)Resources.Load("Prefabs/tanhuang");
        zhuankuai1 = (GameObject)Resources.Load("Prefabs/zhuankuai1");
        zhuankuai2 = (GameObject)Resources.Load("Prefabs/zhuankuai2");
        chuansong = (GameObject)Resources.Load("Prefabs/chuansong");
        shakuai = (GameObject)Resources.Load("Prefabs/shakuai");
    }

    // Update is called once per frame
    void Update()
    {
        // Py is the player's height cast to int, so it is cut toward zero. An object named
        // "Player" must exist every frame.
        Py = (int)(GameObject.Find("Player").GetComponent<Transform>().position.y);
        // Example: Py = 0 and Ty = 0, so 30 > 0 and spawning runs. After a batch, Ty = 30, and
        // spawning waits until Py ≥ 1. The next batch waits until Py ≥ 31.
        if (Py + 30 > Ty)
        {
            // The integer Range excludes the upper bound, so a runs from 1 to 99. The ranges below
            // are disjoint. Out of 99, the weights are 15 stone, 25 ice, 10 left, 10 right, 15
            // spring, 5 for each brick, 5 teleporter and 9 sand.
            int a = Random.Range(1, 100);
            // boxCount counts blocks in the current band; the boxCount <= 15 checks allow 16 per
            // band, at most one per frame.
            if (a <= 15&&boxCount<=15)
            {
                box = Instantiate(shitou);
                // x is an integer from -4 to 4. y is an integer from Py+30 to Py+59, measured from
                // the player, not from Ty.
                box.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                // The parent is found by name on every spawn. If the named object is missing, Find
                // returns null and this line throws.
                box.transform.parent = GameObject.Find("shitou").transform;
                boxCount++;
            }
            if (a <= 40 && a>15 && boxCount<=15)
            {
                box = Instantiate(bingkuai);
                box.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                box.transform.parent = GameObject.Find("bingkuai").transform;
                boxCount++;
            }
            if (a <= 50 && a > 40 && boxCount <= 15)
            {
                box = Instantiate(zuohua);
                box.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                box.transform.parent = GameObject.Find("wangzuo").transform;
                boxCount++;
            }
            if (a <= 60 && a > 50 && boxCount <= 15)
            {
                box = Instantiate(youhua);
                box.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                box.transform.parent = GameObject.Find("wangyou").transform;
                boxCount++;
            }
            if (a <= 75 && a > 60 && boxCount <= 15)
            {
                box = Instantiate(tanhuang);
                box.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                box.transform.parent = GameObject.Find("tanhuang").transform;
                boxCount++;
            }
            if (a <= 80 && a > 75 && boxCount <= 15)
            {
                box = Instantiate(zhuankuai1);
                box.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                box.transform.parent = GameObject.Find("zhuankuai").transform;
                boxCount++;
            }
            if (a <= 85 && a > 80 && boxCount <= 15)
            {
                box = Instantiate(zhuankuai2);
                box.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                box.transform.parent = GameObject.Find("zhuankuai").transform;
                boxCount++;
            }
            if (a <= 90 && a > 85 && boxCount <= 15)
            {
                box = Instantiate(chuansong);
                box.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                box.transform.parent = GameObject.Find("chuansong").transform;
                boxCount++;
            }

            if (a <= 100 && a > 90 && boxCount <= 15)
            {
                box = Instantiate(shakuai);
                box.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                box.transform.parent = GameObject.Find("shakuai").transform;
                boxCount++;
            }
            // Closes the batch when the count passes 15 and raises the threshold by one band.
            if (boxCount > 15)
            {
                Ty += 30;
                boxCount = 0;
            }
        }
    }

    private int Py;
    private float Ty;
    private GameObject box;
    private GameObject shitou;
    private GameObject bingkuai;
    private GameObject zuohua;
    private GameObject youhua;
    private GameObject tanhuang;
    private GameObject zhuankuai1;
    private GameObject zhuankuai2;
    private GameObject chuansong;
    private GameObject shakuai;
    private int boxCount;
}
