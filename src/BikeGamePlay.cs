using UnityEngine;

/// <summary>
/// The level's gameplay script. It holds the slot counter that the parking zone reads and
/// advances, and the bikes and destinations that the "Parking1End" zone releases.
/// </summary>
public class BikeGamePlay : MonoBehaviour
{
    /// <summary>
    /// Index into the zone's parkingPoints of the slot that the next vehicle takes.
    /// </summary>
    public int carReachCount;
    public GameObject[] NewEndBikes;
    public GameObject[] Enddestination;
}
