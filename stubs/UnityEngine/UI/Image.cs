// Stand-in for the Unity engine's UI image, written for this project (not the engine's code).
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;

        // Kept within 0..1, as the engine does.
        public float fillAmount
        {
            get => fill;
            set => fill = Mathf.Clamp01(value);
        }
    }
}
