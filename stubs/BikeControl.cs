// Stand-in for the bike controller script: only the members that src/ sets. Riding belongs to
// the engine and is not rebuilt.
using UnityEngine;

public class BikeControl : MonoBehaviour
{
    public bool activeControl;
}
