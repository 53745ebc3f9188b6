/*
 * A block that fades out while the player stands in its trigger and fades back if the player
 * leaves in time. Alpha eases toward 0 at a rate of 1.5 × deltaTime. Below 0.1 it is set to 0 and
 * the collider is disabled. Once that happens the block never comes back, because the restore
 * branch needs the collider to be enabled.
 */
using UnityEngine;

public class Leibingkuai : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isunder)
        {
            if (GetComponent<SpriteRenderer>().color.a != 0)
            {
                alpha = Mathf.Lerp(GetComponent<SpriteRenderer>().color.a, 0, smoothing * Time.deltaTime);
                GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, alpha);

            }
            if (GetComponent<SpriteRenderer>().color.a < 0.1f)
            {
                GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0);
                GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        else
        {
            // Restoring only runs while the collider is still on, that is, when the player left
            // before alpha fell below 0.1.
            if(GetComponent<BoxCollider2D>().enabled)
            {
                if (GetComponent<SpriteRenderer>().color.a != 0)
                {
                    // Eases alpha back toward 1 at the same rate as the fade.
                    alpha = Mathf.Lerp(GetComponent<SpriteRenderer>().color.a, 1, smoothing * Time.deltaTime);
                    GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, alpha);
                }
                // The Lerp only approaches 1, so values above 0.9 are set to exactly 1 to finish
                // the restore.
                if (GetComponent<SpriteRenderer>().color.a > 0.9f)
                {
                    GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1);
                }
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            isunder = true;
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            isunder = false;
        }
    }
    private float alpha;
    private bool isunder;
    private float smoothing = 1.5f;
}
