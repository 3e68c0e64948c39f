/*
 * Runs a camera handoff when an object tagged MainCamera enters this trigger: the skip button and
 * the main camera turn off, cameras[1] turns on and StartingPoint's Animator starts. Three seconds
 * later, Wait shows the Time object and cameras[2] and enables the AI controller on each
 * CompetitatorCars car found at Start.
 */
using UnityEngine;

public class StartCamera : MonoBehaviour
{

    public GameObject[] cameras;
    public GameObject StartingPoint;
    public GameObject SkipButton;
    /// <summary>
    /// This field hides UnityEngine.Time inside the class, so Time here always means this
    /// GameObject.
    /// </summary>
    public GameObject Time;
    public CameraPathBezierAnimator AC;
    public GameObject[] CompetCars;

    void Start()
    {
        cameras[0] = GameObject.FindWithTag("MainCamera");
        CompetCars = GameObject.FindGameObjectsWithTag("CompetitatorCars");
    }

    // Update is called once per frame
    void Update()
    {

        if (GamePlay.skip)
        {
            AC.pathTime = 0.1f;
        }

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "MainCamera")
        {
            SkipButton.SetActive(false);
            cameras[0].SetActive(false);
            cameras[1].SetActive(true);
            Invoke("Wait", 3f);
            StartingPoint.GetComponent<Animator>().enabled = true;
        }
    }
    void Wait()
    {
        Time.SetActive(true);
        cameras[2].SetActive(true);
       foreach(GameObject obj in CompetCars)
        {
            obj.GetComponent<RCC_AICarController>().enabled = true;
        }
    }
}
