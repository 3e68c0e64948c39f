using UnityStandardAssets.CrossPlatformInput;
using UnityEngine;
using UnityEngine.Networking;


namespace UnityStandardAssets.Vehicles.Car
{
    public class BrakeLight : MonoBehaviour
    {

        // Used to toggle the visiblity of a brake light game object in relation
        // to the amount of brake depression of the attached car controller

        public CarController car;   // The CarController driver to reference
 

        private Renderer m_Renderer;   // The renderer for this brake light


        /// <summary>
        /// Expects a Renderer on this object; without one, Update throws every frame.
        /// </summary>
        private void Start()
        {
            // get renderer for visibility control
            m_Renderer = GetComponent<Renderer>();
         }

        /// <summary>
        /// Any positive BrakeInput shows the light; zero or negative hides it, with no partial
        /// brightness.
        /// </summary>
        private void Update()
        {
                // toggle visiblity according to the amount of brake depression
                m_Renderer.enabled = (car.BrakeInput > 0.0f);
        }

    }
}
