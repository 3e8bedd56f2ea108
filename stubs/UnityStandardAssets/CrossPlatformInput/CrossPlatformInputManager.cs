// Replacement for the standard assets' cross-platform input, written for this project: it reads
// the engine's Input axes, as the asset does with a keyboard.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name)
        {
            return Input.GetAxis(name);
        }
    }
}
