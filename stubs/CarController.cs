// Stand-in for the Standard Assets car (UnityStandardAssets.Vehicles.Car.CarController): BrakeInput
// is what the driver's brake pedal would give (the host's "set" command gives it).
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarController : MonoBehaviour
    {
        public float BrakeInput;
    }
}
