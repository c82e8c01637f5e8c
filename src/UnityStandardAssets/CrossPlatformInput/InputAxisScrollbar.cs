/*
 * Forwards a scrollbar's 0 to 1 value to a cross-platform input axis, rescaled to the range -1 to
 * 1.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : MonoBehaviour
    {
        public string axis;

        private void Update()
        {
            // no further update code necessary
        }
        public void HandleInput(float value)
        {
            // Example: 0.75 becomes 0.5.
            CrossPlatformInputManager.SetAxis(axis, value*2 - 1);
        }
    }
}
