using UnityEngine;

/// <summary>
/// Follows the player vertically only, clamped between MinY and MaxY.
/// </summary>
public class CameraControl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 temptransform = transform.position;
        // Player is looked up by name every frame; renaming it breaks the camera.
        target = GameObject.Find("Player").GetComponent<Transform>();
        temptransform.y = target.position.y;
        // Clamping after copying keeps x and z unchanged.
        if (temptransform.y > MaxY)
        {
            temptransform.y = MaxY;
        }
        if (temptransform.y < MinY)
        {
            temptransform.y = MinY;
        }
        transform.position = temptransform; 
    }

    public Transform target;
    public float MinY;
    public float MaxY = 20000;
}
