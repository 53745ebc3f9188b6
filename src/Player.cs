/*
 * Drives the player's movement, its charged jump and the charge readout. Tim builds up only while
 * a collider tagged "under" keeps isunder true. A jump spends the whole charge on a force chosen
 * by tier and then resets it to 0. Movement comes from the keys or from the LB, RB and UP flags,
 * which UI buttons set through the paired setter methods. Blocks call UPUP and Chuan from outside,
 * and the conveyor blocks also read LRsprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody2D>();
        // B1 is shown for 3 seconds, and H is called by name to hide it. While B1 is at alpha 1,
        // UImanager hides the controls.
        GameObject.Find("B1").GetComponent<CanvasGroup>().alpha = 1;
        Invoke("H", 3f);
    }
    // Update is called once per frame
    void Update()
    {
        // Zeroes the z rotation every frame so physics can't tip the player over.
        if (transform.localEulerAngles.z != 0)
        {
            transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y, 0);
        }
        // The checks run in rising order, so the highest threshold reached sets the text. Between
        // 0.1 and 0.5 no branch matches, and the previous text stays.
        if(Tim<=0.1)
        {
            GameObject.Find("Tili").GetComponent<Text>().text = "0%";
        }
        if (Tim >= 0.5)
        {
            GameObject.Find("Tili").GetComponent<Text>().text = "25%";
        }
        if (Tim >= 1f)
        {
            GameObject.Find("Tili").GetComponent<Text>().text = "50%";
        }
        if (Tim >= 1.5)
        {
            GameObject.Find("Tili").GetComponent<Text>().text = "75%";
        }
        if (Tim >= 2f)
        {
            GameObject.Find("Tili").GetComponent<Text>().text = "100%";
        }
        

        // On-screen button flags LB/RB act like held keys.
        if (Input.GetKey(KeyCode.A)||LB)
        {
            // Left takes priority over right when both are held. With neither held, the idle
            // sprite is shown facing right.
            Leftwalk();
            GetComponent<SpriteRenderer>().sprite = LRsprite;
            transform.localScale = new Vector3(-1, 1, 1);
        }

        else if (Input.GetKey(KeyCode.D) || RB)
        {
            Rightwalk();
            GetComponent<SpriteRenderer>().sprite = LRsprite;
            transform.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = MRsprite;
            transform.localScale = new Vector3(1, 1, 1);
        }
        // A press of UP jumps once, as Space does; held, it waits until the player is grounded.
        if ((Input.GetKeyDown(KeyCode.Space) || UP) && isunder)
        {
            UP = false;
            Upjump();
            Sound();
        }

        if (isunder)
        {
            
            // Charge keeps building with no upper limit, but any value above 1.5 gives the same
            // force.
            Tim += Time.deltaTime;

        }

    }
    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "under")
        {
            isunder = false;
        }
    }
    void OnTriggerStay2D(Collider2D collision)
    {
        // Stay sets the flag again every physics step, so standing on several ground colliders
        // works until each one fires Exit.
        if (collision.tag == "under")
        {
            isunder = true;
        }
    }

    private void H()
    {
        GameObject.Find("B1").GetComponent<CanvasGroup>().alpha = 0;
    }
    //人物的移动
    public void Leftwalk()
    {       
        // The player moves 3 units per second in world space, no matter how it faces.
        transform.Translate(Vector3.right * -3 * Time.deltaTime, Space.World);   
    }
    public void Rightwalk()
    {       
        transform.Translate(Vector3.right * 3 * Time.deltaTime, Space.World);    
    }
    public void Upjump()
    {
        // Tiers are applied by charge. Up to 0.5 gives a force of 100, up to 1 gives 300, up to
        // 1.5 gives 600, and above that gives 900. Example: 1.2 s grounded gives 600. Resetting
        // Tim in each branch stops any later branch from matching.
        if (isunder)
        {
            if (Tim <= 0.5)
            {
                rig.AddForce(Vector3.up * 100 * 1);
                Tim = 0;
            }
            if (Tim <= 1 && Tim > 0.5)
            {
                rig.AddForce(Vector3.up * 100 * 3);
                Tim = 0;
            }
            if (Tim <= 1.5 && Tim > 1)
            {
                rig.AddForce(Vector3.up * 100 * 6);
                Tim = 0;
            }
            if (Tim > 1.5)
            {
                rig.AddForce(Vector3.up * 100 * 9);
                Tim = 0;
            }
        }
    }
    public void Sound()
    {
        Jump.Play();
    }
    public void UPUP()
    {
        // A fixed push of 300, the same as a second-tier jump, with no ground check and no charge
        // used.
        rig.AddForce(Vector3.up * 100 * 3);
    }
    public void Chuan()
    {
        GetComponent<Transform>().position = new Vector3(Random.Range(-4, 5), GetComponent<Transform>().position.y + Random.Range(-1, 20), GetComponent<Transform>().position.z);
        // A charge of 2 makes the next jump use the top force, and the readout shows 100%.
        Tim = 2;
    }
    public void RBB()
    {
        // Paired with RBBF, so the flag stays on between a button press and its release.
        RB = true;
    }
    public void LBB()
    {
        LB = true;
    }
    public void UPB()
    {
        UP = true;
    }
    public void RBBF()
    {
        RB = false;
    }
    public void LBBF()
    {
        LB = false;
    }
    public void UPBF()
    {
        UP = false;
    }




    //从Inspector里面进行赋值
    public Sprite LRsprite;
    public Sprite UPsprite;
    public Sprite MRsprite;
    public float Tim;
    public bool isunder;
    public bool LB;
    public bool RB;
    public bool UP;
    public AudioSource Jump;





    private Rigidbody2D rig;

}
