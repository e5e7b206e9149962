// Stand-in for the Unity engine's UI module: only the members that src/ calls.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount;
    }
}
