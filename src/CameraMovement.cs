using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    public GameObject cam;
    // Start is called before the first frame update
    void Start()
    {
        cam = GameObject.FindWithTag("MainCamera");
    }

    // Update is called once per frame
    void Update()
    {
        // The camera copies this object's pose every frame; the camera itself is found once in
        // Start.
        cam.transform.position = gameObject.transform.position;
        cam.transform.rotation = gameObject.transform.rotation;
    }
}
