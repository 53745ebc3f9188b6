using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows player height as a label.
/// </summary>
public class Gaodu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Height is the player y minus 6000, truncated to int, so it is negative below y 6000.
        int a = (-6000 + (int)GameObject.Find("Player").GetComponent<Transform>().position.y);
        GameObject.Find("Gaodu").GetComponent<Text>().text = "高度：" + a.ToString() ;

    }
}
