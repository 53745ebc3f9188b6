/*
 * Spins this object one degree per frame, so its speed follows the frame rate. When the player
 * touches it, it shows the B2 panel and starts loading Scene2 asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class End : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        a++;
        // Wraps the angle to 0–359 so the int never grows without bound.
        if (a >= 360) { a = 0; }
        GetComponent<Transform>().rotation = Quaternion.Euler(0, 0, -a);
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Player")
        {
            print(1);
            // Showing B2 fully opaque also makes UImanager hide the HUD controls.
            GameObject.Find("B2").GetComponent<CanvasGroup>().alpha = 1;
            SceneManager.LoadSceneAsync("Scene2");

        }
    }

    private void H()
    {
        GameObject.Find("B2").GetComponent<CanvasGroup>().alpha = 0;
    }
    public int a;

    private void Scence2()
    {
        SceneManager.LoadSceneAsync("Scene2");
    }
}
