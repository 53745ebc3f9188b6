/*
 * Fades this block out while a collider tagged Player is inside its trigger, and then switches its
 * collider off. Each frame the sprite's alpha is eased toward 0. Once it drops below 0.1 it is set
 * to exactly 0 and the BoxCollider2D is disabled. If the player leaves first, the fade stops and
 * the alpha stays where it was.
 */
using UnityEngine;

public class Bingkuai : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(isunder)
        {
            if (GetComponent<SpriteRenderer>().color.a != 0)
            {
                // Lerp with t = 1.5 × deltaTime takes off a fixed share of the remaining alpha
                // each frame. At 60 fps, t ≈ 0.025, so an alpha of 1 becomes 0.975. The fade slows
                // as it nears 0, which is why the 0.1 cut-off below is needed to finish it.
                alpha = Mathf.Lerp(GetComponent<SpriteRenderer>().color.a, 0, smoothing * Time.deltaTime);
                GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, alpha);

            }
            if(GetComponent<SpriteRenderer>().color.a<0.1f)
            {
                GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0);
                GetComponent<BoxCollider2D>().enabled = false;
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
