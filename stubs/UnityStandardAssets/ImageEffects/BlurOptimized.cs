// Stand-in for the standard assets' blur image effect: a render effect, so it draws nothing here.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class BlurOptimized : MonoBehaviour
    {
    }
}
