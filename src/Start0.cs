using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Menu script: start button loads Scene1 and help buttons show or hide "shuo".
/// </summary>
public class Start0 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Scence1()
    {
        // Scene name must be in the build settings to load.
        SceneManager.LoadSceneAsync("Scene1");
    }

    public void ShuoT()
    {
        GameObject.Find("shuo").GetComponent<CanvasGroup>().alpha = 1;
    }

    public void ShuoF()
    {
        GameObject.Find("shuo").GetComponent<CanvasGroup>().alpha = 0;
    }
}
