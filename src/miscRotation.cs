using UnityEngine;

public class miscRotation : MonoBehaviour
{
    private float speed = 5f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins 40 degrees per second about world -Z, whatever the object's tilt.
        transform.RotateAround(transform.position, Vector3.back, 40 * Time.deltaTime); 
    }
}
