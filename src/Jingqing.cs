using UnityEngine;

/// <summary>
/// Shows the "B2" overlay for 3 seconds when the scene starts.
/// </summary>
public class Jingqing : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameObject.Find("B2").GetComponent<CanvasGroup>().alpha = 1;
        // Invoke finds H by its name string; renaming H silently stops the hide.
        Invoke("H", 3f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void H()
    {
        GameObject.Find("B2").GetComponent<CanvasGroup>().alpha = 0;
    }
}
