/*
 * While the player is inside this trigger, it calls Player.Chuan every 0.3 seconds. Chuan moves
 * the player to a random x and to 1 unit below to 19 units above its height, and it fully charges
 * the jump. The timer is not cleared on exit, so time built up earlier counts toward the next
 * trigger.
 */
using UnityEngine;

public class Chuansong : MonoBehaviour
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
            if (timer > 0.3f)
            {
                GameObject.Find("Player").GetComponent<Player>().Chuan();
                timer = 0;
            }
            // Logs the flag every frame while the player is inside.
            print(isu);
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
