/*
 * A spring block that calls Player.UPUP every 0.3 seconds while the player is inside its trigger.
 * Each call adds an upward force of 300 with no ground check. The timer is not cleared on exit, so
 * a quick return can trigger sooner.
 */
using UnityEngine;

public class Tanhuang : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isu)
        {
            timer += Time.deltaTime;
            if(timer>0.3f)
            {
                GameObject.Find("Player").GetComponent<Player>().UPUP();
                timer = 0;
            }

        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Player")
        {
            isu = true;
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Player")
        {
            isu = false;
        }
    }

    public bool isu;
    private float timer;
}
