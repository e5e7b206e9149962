// Stand-in for the follow camera script: only the members that src/ sets. Moving the camera
// belongs to the engine and is not rebuilt.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
}
