/*
 * A conveyor that pushes the player left at 2 units per second in world space while the player is
 * inside its trigger. It also sets the walking sprite and faces the player left. This adds to the
 * player's own input: holding A moves 3 + 2 = 5 units per second.
 */
using UnityEngine;

public class Zuohua : MonoBehaviour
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
            GameObject.Find("Player").transform.Translate(Vector3.right * -2 * Time.deltaTime, Space.World);
            GameObject.Find("Player").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Player").GetComponent<Player>().LRsprite;
            // Player.Update also sets the scale, so the final facing in a frame depends on which
            // Update runs last.
            GameObject.Find("Player").transform.localScale = new Vector3(-1, 1, 1);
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

    private bool isu;
}
