/*
 * Runs a parking zone from the command line and prints what it did. The arguments are a level, a
 * zone name, a slot count, a carried-vehicle count and one or more vehicle tags. SceneBuilder
 * makes the scene and the zone gets Start. Each tag then becomes a vehicle sent in through
 * OnTriggerEnter, and the clock moves three seconds. After each vehicle the program prints its
 * slot, flags, cash, slot counter and health bar; after all of them it prints the shared state:
 * control flag, dialogs, camera, carriers, carried vehicles and end bike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the host's part: loads the level, builds its scene, starts the zone, drives each vehicle
/// into it three seconds apart on the stand-in's clock, and prints what the zone did.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        int level = 0, slots = 0, carried = 0;
        // Fewer than five arguments, a non-number, zero slots or a negative carried count prints
        // usage and exits with 2; args[1] may be any string.
        if (args.Length < 5 || !int.TryParse(args[0], out level) || !int.TryParse(args[2], out slots)
            || !int.TryParse(args[3], out carried) || slots < 1 || carried < 0)
        {
            Console.WriteLine("usage: LEVEL ZONE SLOTS CARRIED TAG [TAG...]");
            return 2;
        }

        SceneBuilder scene = new SceneBuilder(level, args[1], slots, carried);
        // SendMessage calls the method of that name, private ones included, on each MonoBehaviour
        // of the zone object, so the zone is set up before any vehicle arrives.
        scene.zone.gameObject.SendMessage("Start");
        for (int n = 4; n < args.Length; n++)
        {
            GameObject vehicle = scene.Vehicle(args[n]);
            scene.zone.gameObject.SendMessage("OnTriggerEnter", vehicle.GetComponent<Collider>());
            // Lets the zone's delayed steps run; the tests see the slot counter move two seconds
            // after a park, so three seconds covers that before the next vehicle.
            Time.Advance(3);

            Transform pose = vehicle.transform;
            // A vehicle counts as in a slot only if both its position and rotation equal that
            // slot's exactly. Slots differ in both (slot 2 sits at (10,0,0) with rotation
            // (0,2,0,1)), and a vehicle still at its start (0,0,-20) matches none, giving -1.
            int slot = Array.FindIndex(scene.zone.parkingPoints, p => p.transform.position.Equals(pose.position) && p.transform.rotation.Equals(pose.rotation));
            Say("vehicle", vehicle.tag);
            Say("slot", slot < 0 ? "left alone" : slot.ToString());
            Say("kinematic", vehicle.GetComponent<Rigidbody>().isKinematic);
            Say("audio", vehicle.GetComponent<AudioSource>().enabled);
            Say("BikeControl.activeControl", vehicle.GetComponent<BikeControl>().activeControl);
            Say("BikeControl.enabled", vehicle.GetComponent<BikeControl>().enabled);
            Say("VehicleControl.active", vehicle.GetComponent<VehicleControl>().active);
            Say("VehicleControl.enabled", vehicle.GetComponent<VehicleControl>().enabled);
            Say("arrow", SceneBuilder.Arrow(vehicle).enabled);
            // PlayerPrefs lives in memory for the whole process, and a missing key reads 0.
            Say("Cash", PlayerPrefs.GetInt("Cash"));
            Say("carReachCount", scene.gamePlay.carReachCount);
            Say("HealthBar", scene.healthBar.fillAmount);
        }

        Say("ControlSwtich", BikeDetection.ControlSwtich);
        Say("success dialog", scene.dialogs.successDialog.activeSelf);
        Say("vehicle controls", scene.dialogs.vehicleControls.activeSelf);
        Say("carrier controls", scene.dialogs.carrierControls.activeSelf);
        Say("camera target", scene.follow.target ? scene.follow.target.name : "none");
        Say("camera distance", scene.follow.distance);
        Say("camera height", scene.follow.height);
        // Carriers hold different components, so each one is checked for before it is read; the
        // bool conversion on Object is false for a missing component.
        foreach (GameObject carrier in scene.carriers.Values)
        {
            Say(carrier.name + " active", carrier.activeSelf);
            if (carrier.GetComponent<Rigidbody>())
            {
                Say(carrier.name + " kinematic", carrier.GetComponent<Rigidbody>().isKinematic);
            }
            if (carrier.GetComponent<VehicleControl>())
            {
                Say(carrier.name + " VehicleControl.active", carrier.GetComponent<VehicleControl>().active);
                Say(carrier.name + " VehicleControl.enabled", carrier.GetComponent<VehicleControl>().enabled);
            }
            if (carrier.GetComponent<MeshRenderer>())
            {
                Say(carrier.name + " shown", carrier.GetComponent<MeshRenderer>().enabled);
            }
        }
        for (int i = 0; i < 3; i++)
        {
            Say("cargoplane child " + i, scene.carriers["cargoplane"].transform.GetChild(i).gameObject.activeSelf);
        }
        // ParkedCars and RunningCar were sized to carried, so this loop stays in range and prints
        // nothing for zero.
        for (int i = 0; i < carried; i++)
        {
            Say("ParkedCars[" + i + "]", scene.zone.ParkedCars[i].activeSelf);
            Say("RunningCar[" + i + "]", scene.zone.RunningCar[i].activeSelf);
        }
        Say("NewEndBikes[1] VehicleControl.enabled", scene.gamePlay.NewEndBikes[1].GetComponent<VehicleControl>().enabled);
        Say("NewEndBikes[1] kinematic", scene.gamePlay.NewEndBikes[1].GetComponent<Rigidbody>().isKinematic);
        Say("Enddestination[1]", scene.gamePlay.Enddestination[1].activeSelf);
        return 0;
    }

    static void Say(string fact, object value)
    {
        Console.WriteLine(fact + ": " + value);
    }
}
