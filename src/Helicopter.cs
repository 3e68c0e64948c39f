using UnityEngine;

public class Helicopter : MonoBehaviour
{
    public Transform Point;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Orbits Point around world up at 20 degrees per second.
        gameObject.transform.RotateAround(Point.position, Vector3.up, 20 * Time.deltaTime);
    }
}
