// Stand-in for Unity's UI (UnityEngine.UI): a Text, a Slider and a Button are only their values.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        public float minValue;
        public float maxValue = 1f;
        private float current;

        /// <summary>Kept inside minValue..maxValue, as the slider clamps it.</summary>
        public float value
        {
            get => current;
            set => current = Math.Clamp(value, minValue, maxValue);
        }
    }
}
