/*
 * Keeps the block upright, and it destroys itself as soon as it overlaps any collider tagged
 * "under". While the player is inside, it sets a flag and counts time. Its exit handler clears the
 * flag when any collider leaves, not only the player.
 */
using UnityEngine;

public class Shakuai : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Zeroes the z rotation each frame so the block does not tip.
        if (transform.localEulerAngles.z != 0)
        {
            transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, 0);
        }
        if (isu)
        {
            timer += Time.deltaTime;
        }

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Player")
        {
            isu = true;
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "under")
        {
            // Destroy takes effect at the end of the frame, so this may be called more than once
            // before the object is removed.
            Destroy(gameObject);
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        isu = false;
    }

    public bool isu;
    private float timer;
}
