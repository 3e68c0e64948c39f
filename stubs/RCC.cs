// Stand-in for the RCC car physics package: no car is driven here; speed and NoS are the values
// that the physics would produce (the host's "set" command gives them), and the AI controller
// does nothing but be enabled or not.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float speed;
    public float NoS;
}

public class RCC_AICarController : MonoBehaviour { }

public class RCC_Settings
{
    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
}
