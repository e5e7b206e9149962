/*
 * Checks what BikeDetection does to a scene from SceneBuilder: snapping a vehicle to the next slot
 * with payment and freezing it, advancing the slot counter two seconds later, and, at the last
 * slot, either the success dialog or a hand-off to a truck, big truck, helicopter or cargo plane,
 * by level. Load, Enter and HandOff build each case, and the Assert helpers group what each
 * hand-off must leave. Cash, the control flag and the clock live in static fields, so tests
 * compare cash with its earlier value and run one at a time.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its scene, clock and saved values in static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives BikeDetection as the example does: a scene from SceneBuilder, Start, then each vehicle
/// sent in with OnTriggerEnter and the stand-in's clock moved on.
/// </summary>
public class BikeDetectionTests
{
    /// <summary>
    /// The defaults give a "Parking1" zone with two slots and one carried vehicle.
    /// </summary>
    static SceneBuilder Load(int level, string zone = "Parking1", int slots = 2, int carried = 1)
    {
        SceneBuilder scene = new SceneBuilder(level, zone, slots, carried);
        scene.zone.gameObject.SendMessage("Start");
        return scene;
    }

    /// <summary>
    /// Returns without moving the clock, so only the steps taken during OnTriggerEnter itself are
    /// visible until Time.Advance.
    /// </summary>
    static GameObject Enter(SceneBuilder scene, string tag = "car")
    {
        GameObject vehicle = scene.Vehicle(tag);
        scene.zone.gameObject.SendMessage("OnTriggerEnter", vehicle.GetComponent<Collider>());
        return vehicle;
    }

    /// <summary>
    /// Loads the level, parks one car in its only slot and lets the delay run: the hand-off.
    /// </summary>
    static SceneBuilder HandOff(int level, int carried = 2)
    {
        // With a single slot the first car fills the last slot; two seconds then reach the delayed
        // step that decides between success and a hand-off.
        SceneBuilder scene = Load(level, "Parking1", 1, carried);
        Enter(scene);
        Time.Advance(2);
        return scene;
    }

    /// <summary>
    /// Reads the controller flag named by form; any other name falls through to
    /// VehicleControl.enabled.
    /// </summary>
    static bool Running(GameObject vehicle, string form)
    {
        switch (form)
        {
            case "BikeControl.activeControl": return vehicle.GetComponent<BikeControl>().activeControl;
            case "BikeControl.enabled": return vehicle.GetComponent<BikeControl>().enabled;
            case "VehicleControl.active": return vehicle.GetComponent<VehicleControl>().active;
            default: return vehicle.GetComponent<VehicleControl>().enabled;
        }
    }

    /// <summary>
    /// Each level is paired with the one controller flag it is expected to clear; the arrow stays
    /// on except in level 6.
    /// </summary>
    [Theory]
    [InlineData(6, "BikeControl.activeControl")]
    [InlineData(7, "VehicleControl.active")]
    [InlineData(8, "VehicleControl.active")]
    [InlineData(11, "BikeControl.activeControl")]
    [InlineData(15, "VehicleControl.enabled")]
    [InlineData(16, "VehicleControl.enabled")]
    [InlineData(17, "BikeControl.enabled")]
    [InlineData(18, "VehicleControl.enabled")]
    [InlineData(19, "VehicleControl.enabled")]
    [InlineData(22, "BikeControl.activeControl")]
    [InlineData(25, "VehicleControl.active")]
    [InlineData(26, "VehicleControl.active")]
    [InlineData(27, "BikeControl.activeControl")]
    [InlineData(28, "VehicleControl.active")]
    [InlineData(29, "VehicleControl.active")]
    public void ParkSnapsPaysAndFreezesTheCar(int level, string form)
    {
        SceneBuilder scene = Load(level);
        // Cash is read first because PlayerPrefs keeps payments from earlier tests; the park
        // should add 50.
        int cash = PlayerPrefs.GetInt("Cash");

        GameObject car = Enter(scene);

        Transform slot = scene.zone.parkingPoints[0].transform;
        // Checked with no clock movement, so the snap, payment and freeze must happen during
        // OnTriggerEnter.
        Assert.Equal(slot.position, car.transform.position);
        Assert.Equal(slot.rotation, car.transform.rotation);
        Assert.Equal(cash + 50, PlayerPrefs.GetInt("Cash"));
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        Assert.False(car.GetComponent<AudioSource>().enabled);
        Assert.False(Running(car, form));
        Assert.False(scene.zone.GetComponent<MeshRenderer>().enabled);
        Assert.Equal(level != 6, SceneBuilder.Arrow(car).enabled);
    }

    [Fact]
    public void NextSlotComesTwoSecondsLaterAndStopsAtTheLast()
    {
        SceneBuilder scene = Load(7, "Parking1", 2, 0);
        Enter(scene);
        // A delay resumes once its due time is at or before the clock's new time, so 1.9 seconds
        // leaves the counter at 0 and 0.1 more reaches 2 and moves it to 1.
        Time.Advance(1.9f);
        Assert.Equal(0, scene.gamePlay.carReachCount);

        Time.Advance(0.1f);
        Assert.Equal(1, scene.gamePlay.carReachCount);
        Assert.Equal(1, scene.healthBar.fillAmount);

        // With the counter at 1 the second car takes slot 1; two more seconds leave the counter at
        // 1, since slot 1 is the last of two.
        GameObject second = Enter(scene);
        Assert.Equal(scene.zone.parkingPoints[1].transform.position, second.transform.position);
        Time.Advance(2);
        Assert.Equal(1, scene.gamePlay.carReachCount);
    }

    [Fact]
    public void LastSlotWithNothingCarriedShowsTheSuccessDialog()
    {
        // With nothing carried, filling the last slot ends the level in success and hands nothing
        // off.
        SceneBuilder scene = HandOff(7, 0);

        Assert.True(scene.dialogs.successDialog.activeSelf);
        Assert.False(BikeDetection.ControlSwtich);
    }

    /// <summary>
    /// Control has passed to the carrier: the camera follows it and the health bar is full.
    /// </summary>
    static void AssertHandedOff(SceneBuilder scene, string target, float distance, float height)
    {
        Assert.True(BikeDetection.ControlSwtich);
        // Assert.Same checks that the camera follows that very carrier transform, not just one
        // with the same name.
        Assert.Same(scene.carriers[target].transform, scene.follow.target);
        Assert.Equal(distance, scene.follow.distance);
        Assert.Equal(height, scene.follow.height);
        Assert.Equal(1, scene.healthBar.fillAmount);
    }

    /// <summary>
    /// A truck carries the vehicles away: they appear parked on it, the driven ones vanish.
    /// </summary>
    static void AssertLoadedOnTruck(SceneBuilder scene)
    {
        // HandOff's default of two carried vehicles keeps these arrays non-empty; Assert.All would
        // pass on an empty array.
        Assert.All(scene.zone.ParkedCars, car => Assert.True(car.activeSelf));
        Assert.All(scene.zone.RunningCar, car => Assert.False(car.activeSelf));
        Assert.True(scene.carriers["TruckArrow"].GetComponent<MeshRenderer>().enabled);
        Assert.False(scene.carriers["BackDoor"].activeSelf);
    }

    /// <summary>
    /// An aircraft takes over: the on-screen controls are the carrier's.
    /// </summary>
    static void AssertControlsSwapped(SceneBuilder scene)
    {
        Assert.False(scene.dialogs.vehicleControls.activeSelf);
        Assert.True(scene.dialogs.carrierControls.activeSelf);
    }

    [Theory]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    public void TruckTakesOverAfterTheLastSlot(int level)
    {
        SceneBuilder scene = HandOff(level);

        AssertHandedOff(scene, "TruckBackPart", 25, 10);
        AssertLoadedOnTruck(scene);
        Assert.False(scene.carriers["TruckBackPart"].GetComponent<Rigidbody>().isKinematic);
        Assert.True(scene.carriers["TrailerTruckFront"].GetComponent<VehicleControl>().active);
        Assert.False(scene.carriers["TrailerTruckFront"].GetComponent<Rigidbody>().isKinematic);
    }

    [Theory]
    [InlineData(15)]
    [InlineData(16)]
    [InlineData(17)]
    [InlineData(18)]
    [InlineData(19)]
    public void BigTruckTakesOverAfterTheLastSlot(int level)
    {
        SceneBuilder scene = HandOff(level);

        AssertHandedOff(scene, "BigTruck", 30, 7);
        AssertLoadedOnTruck(scene);
        Assert.False(scene.carriers["BigTruck"].GetComponent<Rigidbody>().isKinematic);
        Assert.True(scene.carriers["BigTruck"].GetComponent<VehicleControl>().enabled);
    }

    [Theory]
    [InlineData(11)]
    [InlineData(22)]
    public void HelicopterTakesOverAfterTheLastSlot(int level)
    {
        SceneBuilder scene = HandOff(level);

        // Helicopter levels put the camera on ChinookFollow at distance 15 and height 7 and swap
        // the on-screen controls.
        AssertHandedOff(scene, "ChinookFollow", 15, 7);
        AssertControlsSwapped(scene);
    }

    [Theory]
    [InlineData(25)]
    [InlineData(26)]
    [InlineData(27)]
    [InlineData(28)]
    [InlineData(29)]
    public void CargoPlaneTakesOverAfterTheLastSlot(int level)
    {
        SceneBuilder scene = HandOff(level);

        Transform plane = scene.carriers["cargoplane"].transform;
        // Cargo plane levels also put the camera on ChinookFollow, but at distance 30 and height
        // 15.
        AssertHandedOff(scene, "ChinookFollow", 30, 15);
        AssertControlsSwapped(scene);
        Assert.All(scene.zone.RunningCar, car => Assert.False(car.activeSelf));
        // The reverse of how SceneBuilder made them: children 0 and 2 shown, child 1 hidden.
        Assert.True(plane.GetChild(0).gameObject.activeSelf);
        Assert.False(plane.GetChild(1).gameObject.activeSelf);
        Assert.True(plane.GetChild(2).gameObject.activeSelf);
        Assert.False(plane.GetComponent<Rigidbody>().isKinematic);
    }

    [Theory]
    [InlineData(28, "Parking1End", true)]
    [InlineData(29, "Parking1End", true)]
    [InlineData(28, "Parking1", false)]
    public void OnlyParking1EndReleasesTheNextBike(int level, string zone, bool released)
    {
        // No clock movement here, so bike 1 must be released on entry, and only for a zone named
        // "Parking1End".
        SceneBuilder scene = Load(level, zone);
        Enter(scene);

        GameObject bike = scene.gamePlay.NewEndBikes[1];
        Assert.Equal(released, bike.GetComponent<VehicleControl>().enabled);
        Assert.Equal(!released, bike.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(released, scene.gamePlay.Enddestination[1].activeSelf);
    }

    [Theory]
    [InlineData(7, "player")]
    [InlineData(5, "car")]
    public void OtherTagsAndUnlistedScenesAreLeftAlone(int level, string tag)
    {
        SceneBuilder scene = Load(level);
        int cash = PlayerPrefs.GetInt("Cash");

        GameObject vehicle = Enter(scene, tag);
        // Two seconds let any delayed step run, so the checks cover delayed effects too.
        Time.Advance(2);

        Assert.NotEqual(scene.zone.parkingPoints[0].transform.position, vehicle.transform.position);
        Assert.Equal(cash, PlayerPrefs.GetInt("Cash"));
        Assert.False(vehicle.GetComponent<Rigidbody>().isKinematic);
        Assert.True(scene.zone.GetComponent<MeshRenderer>().enabled);
        Assert.Equal(0, scene.gamePlay.carReachCount);
    }

    [Fact]
    public void StartResetsControlSwtichOnAZoneWithoutAudioSource()
    {
        // Set first because the flag is static and survives LoadLevel, so only Start can clear it.
        BikeDetection.ControlSwtich = true;

        SceneBuilder scene = Load(6);

        Assert.Null(scene.zone.GetComponent<AudioSource>());
        Assert.False(BikeDetection.ControlSwtich);
    }

    [Fact]
    public void Scene6ParksAVehicleWithoutItsArrow()
    {
        SceneBuilder scene = Load(6);
        GameObject car = scene.Vehicle("car");
        // Detaching Body removes it from the vehicle's children, so no arrow can be found; level 6
        // is still expected to finish the park and advance the slot counter.
        car.transform.GetChild(0).parent = null;

        scene.zone.gameObject.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        Time.Advance(2);

        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(1, scene.gamePlay.carReachCount);
    }
}
