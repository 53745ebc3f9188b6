/*
 * Hides the HUD controls every frame while either full-screen panel, B1 or B2, is fully opaque,
 * and shows them otherwise. Player sets B1 to 1 for its first 3 seconds, and End sets B2 to 1 on
 * finishing. Both are set to exactly 0 or 1, so the exact comparison with 1 works. All seven named
 * objects must exist and have a CanvasGroup.
 */
using UnityEngine;

public class UImanager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(GameObject.Find("B1").GetComponent<CanvasGroup>().alpha ==1|| GameObject.Find("B2").GetComponent<CanvasGroup>().alpha == 1)
        {
            GameObject.Find("tiliback").GetComponent<CanvasGroup>().alpha = 0;
            GameObject.Find("leftb").GetComponent<CanvasGroup>().alpha = 0;
            GameObject.Find("rightb").GetComponent<CanvasGroup>().alpha = 0;
            GameObject.Find("upb").GetComponent<CanvasGroup>().alpha = 0;
            GameObject.Find("Gaodu").GetComponent<CanvasGroup>().alpha = 0;
        }
        else
        {
            GameObject.Find("tiliback").GetComponent<CanvasGroup>().alpha = 1;
            GameObject.Find("leftb").GetComponent<CanvasGroup>().alpha = 1;
            GameObject.Find("rightb").GetComponent<CanvasGroup>().alpha = 1;
            GameObject.Find("upb").GetComponent<CanvasGroup>().alpha = 1;
            GameObject.Find("Gaodu").GetComponent<CanvasGroup>().alpha = 1;
        }   
    }
}
