/*
 * Sets up, right after a level loads, every object the parking zone and the example read, each in
 * its state before any vehicle parks. Most flags start opposite to what a hand-off is expected to
 * leave, so any change shows: carriers start kinematic or idle, the cargo plane shows only its
 * middle part, carried vehicles are hidden and driven ones are shown. Vehicle adds cars on demand,
 * and Arrow finds the renderer inside one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads a level and builds what the parking zone looks up, in its state before any park.
/// </summary>
public class SceneBuilder
{
    public BikeDetection zone;
    public BikeGamePlay gamePlay;
    public GameDialogs dialogs;
    public SmoothFollow follow;
    public Image healthBar;
    /// <summary>
    /// The objects that the hand-offs look up, by name.
    /// </summary>
    public Dictionary<string, GameObject> carriers = new Dictionary<string, GameObject>();
    /// <summary>
    /// Counts the vehicles made so each gets a unique name; the first is "Vehicle1".
    /// </summary>
    int vehicles;

    public SceneBuilder(int level, string zoneName, int slots, int carried)
    {
        // Must come first: loading clears the object list and pending delays, so anything made
        // earlier would vanish from GameObject.Find.
        Application.LoadLevel(level);

        gamePlay = new GameObject("GamePlay").AddComponent<BikeGamePlay>();
        // Two of each are made; the example and the tests read only index 1.
        gamePlay.NewEndBikes = new GameObject[2];
        gamePlay.Enddestination = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            gamePlay.NewEndBikes[i] = new GameObject("EndBike" + i);
            gamePlay.NewEndBikes[i].AddComponent<VehicleControl>().enabled = false;
            gamePlay.NewEndBikes[i].AddComponent<Rigidbody>().isKinematic = true;
            gamePlay.Enddestination[i] = Add("Enddestination" + i, false);
        }

        // One object named "Main Camera" holds both the follow script and the dialogs, matching
        // where GameDialogs' summary places it.
        GameObject camera = new GameObject("Main Camera");
        follow = camera.AddComponent<SmoothFollow>();
        dialogs = camera.AddComponent<GameDialogs>();
        dialogs.successDialog = Add("SuccessDialog", false);
        // Vehicle controls start shown and carrier controls hidden; changeControl swaps the two.
        dialogs.vehicleControls = Add("VehicleControls", true);
        dialogs.carrierControls = Add("CarrierControls", false);

        healthBar = new GameObject("HealthBar").AddComponent<Image>();
        // Starts half full, so a hand-off that fills it to 1 is visible.
        healthBar.fillAmount = 0.5f;

        Carrier("TruckBackPart").AddComponent<Rigidbody>().isKinematic = true;
        Carrier("TrailerTruckFront").AddComponent<VehicleControl>().active = false;
        carriers["TrailerTruckFront"].AddComponent<Rigidbody>().isKinematic = true;
        Carrier("TruckArrow").AddComponent<MeshRenderer>().enabled = false;
        Carrier("BackDoor");
        Carrier("BigTruck").AddComponent<Rigidbody>().isKinematic = true;
        carriers["BigTruck"].AddComponent<VehicleControl>().enabled = false;
        Carrier("ChinookFollow");
        Carrier("cargoplane").AddComponent<Rigidbody>().isKinematic = true;
        for (int i = 0; i < 3; i++)
        {
            // Parenting in order makes these children 0, 1 and 2; only child 1 starts active.
            Add("CargoPart" + i, i == 1).transform.parent = carriers["cargoplane"].transform;
        }

        GameObject zoneObject = new GameObject(zoneName);
        // The zone gets a MeshRenderer but no AudioSource; a test relies on that absence.
        zoneObject.AddComponent<MeshRenderer>();
        zone = zoneObject.AddComponent<BikeDetection>();
        zone.BikePlayScript = gamePlay;
        zone.parkingPoints = new GameObject[slots];
        for (int i = 0; i < slots; i++)
        {
            zone.parkingPoints[i] = new GameObject("ParkingPoint" + i);
            // Slots lie 5 apart on x and each has its own rotation, so Program can tell which slot
            // a vehicle took; slot 1 is at (5,0,0) with rotation (0,1,0,1).
            zone.parkingPoints[i].transform.position = new Vector3(5 * i, 0, 0);
            zone.parkingPoints[i].transform.rotation = new Quaternion(0, i, 0, 1);
        }
        zone.ParkedCars = new GameObject[carried];
        zone.RunningCar = new GameObject[carried];
        for (int i = 0; i < carried; i++)
        {
            zone.ParkedCars[i] = Add("ParkedCar" + i, false);
            zone.RunningCar[i] = Add("RunningCar" + i, true);
        }
    }

    /// <summary>
    /// A vehicle with that tag, outside the zone, its controllers running. Child 0 holds
    /// "Arrow", which holds "Arrow" with a MeshRenderer.
    /// </summary>
    public GameObject Vehicle(string tag)
    {
        GameObject vehicle = new GameObject("Vehicle" + ++vehicles);
        vehicle.tag = tag;
        // z = -20 keeps a new vehicle off every slot, since all slots sit at z = 0.
        vehicle.transform.position = new Vector3(0, 0, -20);
        vehicle.AddComponent<Collider>();
        vehicle.AddComponent<Rigidbody>();
        vehicle.AddComponent<AudioSource>();
        vehicle.AddComponent<BikeControl>().activeControl = true;
        vehicle.AddComponent<VehicleControl>().active = true;
        // Body is added first so it becomes child 0, which Arrow relies on.
        Transform body = Add("Body", true).transform;
        body.parent = vehicle.transform;
        Transform arrow = Add("Arrow", true).transform;
        arrow.parent = body;
        Add("Arrow", true).AddComponent<MeshRenderer>().transform.parent = arrow;
        return vehicle;
    }

    /// <summary>
    /// The arrow's renderer in a vehicle from Vehicle.
    /// </summary>
    public static MeshRenderer Arrow(GameObject vehicle)
    {
        // Follows the shape Vehicle builds. On a vehicle with no children GetChild(0) throws, and
        // if no child is named "Arrow" the next call throws.
        return vehicle.transform.GetChild(0).FindChild("Arrow").FindChild("Arrow").GetComponent<MeshRenderer>();
    }

    GameObject Carrier(string name)
    {
        // The assignment stores the object under its name and returns it, so callers can chain
        // AddComponent; a repeated name replaces the entry.
        return carriers[name] = new GameObject(name);
    }

    static GameObject Add(string name, bool active)
    {
        GameObject added = new GameObject(name);
        added.SetActive(active);
        return added;
    }
}
