using UnityEngine;

/// <summary>
/// Spawns random blocks above the player in bands of 30 units, 16 blocks per band.
/// </summary>
public class Boxmanager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Ty = 0;
        // Resources.Load paths must match prefab names under a Resources folder, or Instantiate
        // receives null.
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
        Py = (int)(GameObject.Find("Player").GetComponent<Transform>().position.y);
        // Spawning continues while the player is within 30 units of the current band height Ty.
        if (Py + 30 > Ty)
        {
            // Random.Range with ints excludes the max, so a is 1 to 99 and the last band (91 to
            // 100) gets 9 values, not 10.
            int a = Random.Range(1, 100);
            // x counts blocks in the current band; the x <= 15 checks allow 16 per band, at most
            // one per frame.
            if (a <= 15&&x<=15)
            {
                Tis = Instantiate(shitou);
                // Integer Random.Range gives x in -4..4 and y in Py+30..Py+59.
                Tis.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                // Each block type is parented under a scene object of that name; Find returns null
                // if it is missing.
                Tis.transform.parent = GameObject.Find("shitou").transform;
                x++;
            }
            if (a <= 40 && a>15 && x<=15)
            {
                Tis = Instantiate(bingkuai);
                Tis.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                Tis.transform.parent = GameObject.Find("bingkuai").transform;
                x++;
            }
            if (a <= 50 && a > 40 && x <= 15)
            {
                Tis = Instantiate(zuohua);
                Tis.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                Tis.transform.parent = GameObject.Find("wangzuo").transform;
                x++;
            }
            if (a <= 60 && a > 50 && x <= 15)
            {
                Tis = Instantiate(youhua);
                Tis.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                Tis.transform.parent = GameObject.Find("wangyou").transform;
                x++;
            }
            if (a <= 75 && a > 60 && x <= 15)
            {
                Tis = Instantiate(tanhuang);
                Tis.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                Tis.transform.parent = GameObject.Find("tanhuang").transform;
                x++;
            }
            if (a <= 80 && a > 75 && x <= 15)
            {
                Tis = Instantiate(zhuankuai1);
                Tis.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                Tis.transform.parent = GameObject.Find("zhuankuai").transform;
                x++;
            }
            if (a <= 85 && a > 80 && x <= 15)
            {
                Tis = Instantiate(zhuankuai2);
                Tis.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                Tis.transform.parent = GameObject.Find("zhuankuai").transform;
                x++;
            }
            if (a <= 90 && a > 85 && x <= 15)
            {
                Tis = Instantiate(chuansong);
                Tis.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                Tis.transform.parent = GameObject.Find("chuansong").transform;
                x++;
            }

            if (a <= 100 && a > 90 && x <= 15)
            {
                Tis = Instantiate(shakuai);
                Tis.transform.position = new Vector3(Random.Range(-4, 5), Random.Range(Py + 30, Py + 60), 0);
                Tis.transform.parent = GameObject.Find("shakuai").transform;
                x++;
            }
            // After the 16th block Ty rises by 30 and the count restarts, so e.g. at Py = 0 bands
            // continue until Ty exceeds 30.
            if (x > 15)
            {
                Ty += 30;
                x = 0;
            }
        }
    }

    private int Py;
    private float Ty;
    private GameObject Tis;
    private GameObject shitou;
    private GameObject bingkuai;
    private GameObject zuohua;
    private GameObject youhua;
    private GameObject tanhuang;
    private GameObject zhuankuai1;
    private GameObject zhuankuai2;
    private GameObject chuansong;
    private GameObject shakuai;
    private int x;
}
