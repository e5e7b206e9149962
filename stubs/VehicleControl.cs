// Stand-in for the car controller script: only the members that src/ sets. Driving belongs to
// the engine and is not rebuilt.
using UnityEngine;

public class VehicleControl : MonoBehaviour
{
    public bool active;
}
