/*
 * Runs on a parking-spot trigger. When an object tagged "car" enters it in one of the listed scene
 * indices, OnTriggerEnter adds 50 to the saved "Cash" value. It then snaps the vehicle to
 * parkingPoints[BikePlayScript.carReachCount], freezes it and hides this spot's mesh. Two seconds
 * later IncrementDelay either moves the shared carReachCount on to the next point or, once the
 * last point is used, shows the success dialog or starts the scene's next phase (truck, helicopter
 * follow or cargo plane). carReachCount, the static ControlSwtich flag and the "HealthBar" image
 * are shared state that other spots and scripts read or write.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BikeDetection : MonoBehaviour
{
    /// <summary>
    /// Owns carReachCount, the index that every parking trigger in the scene reads and that
    /// IncrementDelay advances. For scenes 28 and 29 it also supplies the NewEndBikes and
    /// Enddestination arrays.
    /// </summary>
    public BikeGamePlay BikePlayScript;
    /// <summary>
    /// Snap targets, indexed by carReachCount. IncrementDelay stops advancing the index at Length -
    /// 1, so the index stays inside this array as long as it starts in range.
    /// </summary>
    public GameObject[] parkingPoints;
    int reachCount;
    AudioSource audioSource;
    public AudioClip carParkedAudio;
    public GameObject popUp;
    /// <summary>
    /// Paired by index with RunningCar in the truck-scene loops of IncrementDelay. When it is
    /// empty, finishing the last point goes straight to the success dialog.
    /// </summary>
    public GameObject[] ParkedCars;
    /// <summary>
    /// Accessed with the ParkedCars index in the truck scenes, so it needs at least as many entries
    /// there. Scenes 25 to 29 instead loop over its own length.
    /// </summary>
    public GameObject[] RunningCar;
    /// <summary>
    /// Static, so every instance and any other script share one value without a reference. A static
    /// field keeps its value across scene loads, which is why Start puts it back to false.
    /// </summary>
    public static bool ControlSwtich;
  
    // Use this for initialization
    void Start()
    {
        // Resets the shared flag at scene start so a true value left from an earlier phase or
        // scene does not carry over.
        ControlSwtich = false;

        // audioSource is filled only when this object has an AudioSource; otherwise it stays null.
        if (GetComponent<AudioSource>())
        {
            audioSource = GetComponent<AudioSource>();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each block below tests a different build index, so at most one of them runs per entry. The
    /// blocks differ mainly in how they stop the vehicle's controller.
    /// </summary>
    void OnTriggerEnter(Collider colInfo)
    {
        
        // Scene 6 stops the vehicle through BikeControl.activeControl. This block also hides the
        // vehicle's arrow marker.
        if (Application.loadedLevel == 6 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            // PlayerPrefs.GetInt returns 0 for a missing key, so the first park in a fresh save
            // stores 50, and the next stores 100.
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            // The counter is read now and advanced only after IncrementDelay's two-second wait.
            // Any car entering during that wait therefore gets the same point as this one.
            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            // Kinematic stops physics from pushing the car off the snapped position.
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<BikeControl>().activeControl = false;
            // Only this spot's renderer is turned off; its collider stays as it was, so the
            // trigger can still fire.
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            // An empty catch lets parking finish when the car lacks child 0 or the nested "Arrow"
            // objects. Both GetChild and a null FindChild result would throw here.
            try
            {
                colInfo.gameObject.transform.GetChild(0).FindChild("Arrow").FindChild("Arrow").GetComponent<MeshRenderer>().enabled = false;
            }
            catch { }
            // Starts the delayed step that advances the counter or ends the phase. Each qualifying
            // entry starts its own run of the coroutine.
            StartCoroutine(IncrementDelay(2));
            
        }

        // Scene 7 stops the vehicle through VehicleControl.active, leaving the component itself
        // enabled.
        if (Application.loadedLevel == 7 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            // GetComponent returns null on a car without VehicleControl, so this line throws, and
            // the steps after it are skipped.
            colInfo.gameObject.GetComponent<VehicleControl>().active = false;
     
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }

        // Scene 8 is the same as scene 7, except that it clears the controller flag before
        // freezing physics.
        if (Application.loadedLevel == 8 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<VehicleControl>().active = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }

        // Scene 11 uses the BikeControl.activeControl flag, as scene 6 does, but does not touch
        // the arrow.
        if (Application.loadedLevel == 11 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<BikeControl>().activeControl = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));
        }

        // Scenes 15, 16, 18 and 19 disable the whole VehicleControl component rather than its
        // active flag.
        if (Application.loadedLevel == 15 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            // Turning off enabled stops the component's Unity callbacks, unlike the active flag
            // used in scenes 7, 8 and 25 to 29.
            colInfo.gameObject.GetComponent<VehicleControl>().enabled = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }

        if (Application.loadedLevel == 16 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;
           
            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<VehicleControl>().enabled = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }

        // Scene 17 disables the BikeControl component itself, unlike scenes 6, 11, 22 and 27,
        // which only clear activeControl.
        if (Application.loadedLevel == 17 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<BikeControl>().enabled = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }

        if (Application.loadedLevel == 18 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<VehicleControl>().enabled = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }

        if (Application.loadedLevel == 19 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<VehicleControl>().enabled = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }

        // Scene 22 freezes through BikeControl.activeControl, like scene 11.
        if (Application.loadedLevel == 22 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);
            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;
            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<BikeControl>().activeControl = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }

        // Scenes 25, 26, 28 and 29 clear VehicleControl.active; scene 27 uses
        // BikeControl.activeControl instead.
        if (Application.loadedLevel == 25 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<VehicleControl>().active = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }

        if (Application.loadedLevel == 26 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<VehicleControl>().active = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }

        if (Application.loadedLevel == 27 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<BikeControl>().activeControl = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;

            StartCoroutine(IncrementDelay(2));

        }


        // The log line includes the counter value used for the snap.
        if (Application.loadedLevel == 28 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked 24" + BikePlayScript.carReachCount);
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<VehicleControl>().active = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;


            // The coroutine is only queued here, so the handover below runs in the same frame,
            // before the delayed counter step.
            StartCoroutine(IncrementDelay(2));
            // Only the trigger named "Parking1End" hands control to the second end vehicle. It
            // re-enables that vehicle's VehicleControl component and physics, then shows
            // Enddestination[1].
            if (transform.name == "Parking1End")
            {
                BikePlayScript.NewEndBikes[1].GetComponent<VehicleControl>().enabled = true;
                BikePlayScript.NewEndBikes[1].GetComponent<Rigidbody>().isKinematic = false;
                BikePlayScript.Enddestination[1].SetActive(true);
            }
        }



        // Scene 29 repeats scene 28, including the "Parking1End" handover.
        if (Application.loadedLevel == 29 && colInfo.gameObject.tag == "car")
        {
            Debug.Log("Parked 25" + BikePlayScript.carReachCount);
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 50);

            colInfo.gameObject.transform.position = parkingPoints[BikePlayScript.carReachCount].transform.position;
            colInfo.gameObject.transform.rotation = parkingPoints[BikePlayScript.carReachCount].transform.rotation;

            colInfo.gameObject.GetComponent<AudioSource>().enabled = false;
            colInfo.gameObject.GetComponent<VehicleControl>().active = false;
            colInfo.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<MeshRenderer>().enabled = false;


            StartCoroutine(IncrementDelay(2));
            // Same handover as in scene 28. NewEndBikes and Enddestination need at least two
            // entries.
            if (transform.name == "Parking1End")
            {
                BikePlayScript.NewEndBikes[1].GetComponent<VehicleControl>().enabled = true;
                BikePlayScript.NewEndBikes[1].GetComponent<Rigidbody>().isKinematic = false;
                BikePlayScript.Enddestination[1].SetActive(true);
            }
        }


    }


    /// <summary>
    /// Decides what happens after a park, in order. It advances the counter while points remain,
    /// shows success if ParkedCars is empty, and otherwise runs the current scene's next-phase
    /// setup. With three parking points the counter goes 0 to 1, then 1 to 2; the third park finds
    /// 2 is not below 2 and falls through to the later branches.
    /// </summary>
    IEnumerator IncrementDelay(float time)
    {
        yield return new WaitForSeconds(time);
        // parkingPoints.Length - 1 is the last valid index. Stopping here means the last point is
        // used once, and its park ends the phase instead of advancing.
        if (BikePlayScript.carReachCount < parkingPoints.Length - 1)
        {
            Debug.Log("inside" + BikePlayScript.carReachCount);
            BikePlayScript.carReachCount += 1;
            // GameObject.Find looks up the bar by name each time. A fill of 1 shows the bar full
            // again for the next car.
            GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
          
          
        }
        else if(ParkedCars.Length == 0)
        {
            // This test comes before all the scene branches. Any scene with an empty ParkedCars
            // array, including 11, 22 and 25 to 29, shows success here and never reaches its phase
            // switch below.
            Debug.Log("inside success"); 
            // Needs an active "Main Camera" object with a GameDialogs component.
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
        }
        
        else if (Application.loadedLevel == 6)
        {
            // For each index, the parked copy is shown and the moving one hidden. The camera and
            // truck setup inside the loop gives the same result on every pass.
            for (int i = 0; i < ParkedCars.Length; i++)
            {

                ParkedCars[i].SetActive(true);
                RunningCar[i].SetActive(false);
                ControlSwtich = true;
                // The camera follows the trailer's back part from 25 units away and 10 units up.
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("TruckBackPart").transform;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 25;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 10;
                // Releases the trailer and its cab so the player can drive the truck away.
                GameObject.Find("TruckBackPart").GetComponent<Rigidbody>().isKinematic = false;
                GameObject.Find("TrailerTruckFront").GetComponent<VehicleControl>().active = true;
                GameObject.Find("TrailerTruckFront").GetComponent<Rigidbody>().isKinematic = false;
                // Shows the truck's guide arrow.
                GameObject.Find("TruckArrow").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            }
            // GameObject.Find sees only active objects, so "BackDoor" must still be active when
            // this runs, or Find returns null.
            GameObject.Find("BackDoor").SetActive(false);
        }
        else if (Application.loadedLevel == 7 || Application.loadedLevel == 8)
        {
            // Scenes 7 and 8 run exactly the scene 6 truck setup.
            for (int i = 0; i < ParkedCars.Length; i++)
            {

                ParkedCars[i].SetActive(true);
                RunningCar[i].SetActive(false);
                ControlSwtich = true;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("TruckBackPart").transform;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 25;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 10;
                GameObject.Find("TruckBackPart").GetComponent<Rigidbody>().isKinematic = false;
                GameObject.Find("TrailerTruckFront").GetComponent<VehicleControl>().active = true;
                GameObject.Find("TrailerTruckFront").GetComponent<Rigidbody>().isKinematic = false;
                GameObject.Find("TruckArrow").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            }

            GameObject.Find("BackDoor").SetActive(false);
        }
        else if(Application.loadedLevel == 11)
        {
                // Scene 11 has no swap loop; it sets the flag and moves the camera to
                // "ChinookFollow" at distance 15, height 7.
                ControlSwtich = true;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("ChinookFollow").transform;
                // The GameDialogs component on the camera handles the control change.
                GameObject.Find("Main Camera").GetComponent<GameDialogs>().changeControl();
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 15;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 7;
                GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
        }

        else if (Application.loadedLevel == 15)
        {
            // Scenes 15 to 19 use the single "BigTruck" object, followed from 30 units away and 7
            // up. They re-enable its VehicleControl component, not an active flag.
            for (int i = 0; i < ParkedCars.Length; i++)
            {

                ParkedCars[i].SetActive(true);
                RunningCar[i].SetActive(false);
                ControlSwtich = true;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("BigTruck").transform;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 30;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 7;
                GameObject.Find("BigTruck").GetComponent<Rigidbody>().isKinematic = false;
                GameObject.Find("BigTruck").GetComponent<VehicleControl>().enabled = true;
                GameObject.Find("TruckArrow").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            }
            GameObject.Find("BackDoor").SetActive(false);
        }

        else if (Application.loadedLevel == 16)
        {
            // Same setup as scene 15.
            for (int i = 0; i < ParkedCars.Length; i++)
            {

                ParkedCars[i].SetActive(true);
                RunningCar[i].SetActive(false);
                ControlSwtich = true;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("BigTruck").transform;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 30;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 7;
                GameObject.Find("BigTruck").GetComponent<Rigidbody>().isKinematic = false;
                GameObject.Find("BigTruck").GetComponent<VehicleControl>().enabled = true;
                GameObject.Find("TruckArrow").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            }
            GameObject.Find("BackDoor").SetActive(false);
        }

        else if (Application.loadedLevel == 17)
        {
            Debug.Log("level 13");
            // Same setup as scene 15; only the log label differs.
            for (int i = 0; i < ParkedCars.Length; i++)
            {

                ParkedCars[i].SetActive(true);
                RunningCar[i].SetActive(false);
                ControlSwtich = true;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("BigTruck").transform;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 30;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 7;
                GameObject.Find("BigTruck").GetComponent<Rigidbody>().isKinematic = false;
                GameObject.Find("BigTruck").GetComponent<VehicleControl>().enabled = true;
                GameObject.Find("TruckArrow").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            }
            GameObject.Find("BackDoor").SetActive(false);
        }

        else if (Application.loadedLevel == 18)
        {
            Debug.Log("level 14");
            // Same setup as scene 15.
            for (int i = 0; i < ParkedCars.Length; i++)
            {

                ParkedCars[i].SetActive(true);
                RunningCar[i].SetActive(false);
                ControlSwtich = true;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("BigTruck").transform;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 30;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 7;
                GameObject.Find("BigTruck").GetComponent<Rigidbody>().isKinematic = false;
                GameObject.Find("BigTruck").GetComponent<VehicleControl>().enabled = true;
                GameObject.Find("TruckArrow").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            }
            GameObject.Find("BackDoor").SetActive(false);
        }

        else if (Application.loadedLevel == 19)
        {
            Debug.Log("level 15");
            // Same setup as scene 15.
            for (int i = 0; i < ParkedCars.Length; i++)
            {

                ParkedCars[i].SetActive(true);
                RunningCar[i].SetActive(false);
                ControlSwtich = true;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("BigTruck").transform;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 30;
                GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 7;
                GameObject.Find("BigTruck").GetComponent<Rigidbody>().isKinematic = false;
                GameObject.Find("BigTruck").GetComponent<VehicleControl>().enabled = true;
                GameObject.Find("TruckArrow").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            }
            GameObject.Find("BackDoor").SetActive(false);
        }

        else if (Application.loadedLevel == 22)
        {
            // Scene 22 repeats the scene 11 helicopter-follow setup.
            ControlSwtich = true;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("ChinookFollow").transform;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().changeControl();
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 15;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 7;
            GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
        }

        else if (Application.loadedLevel == 25)
        {
            // Scenes 25 to 29 hide every RunningCar entry by its own length and do not use
            // ParkedCars.
            for (int i = 0; i < RunningCar.Length; i++)
            {
                RunningCar[i].SetActive(false);
            }
            Debug.Log("level 21");
            ControlSwtich = true;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("ChinookFollow").transform;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().changeControl();
            // The camera pulls back further than in scenes 11 and 22, to distance 30 and height
            // 15.
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 30;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 15;
            GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            // Shows children 0 and 2 of "cargoplane" and hides child 1, then unfreezes the plane.
            // GetChild throws if the plane has fewer than three children.
            GameObject.Find("cargoplane").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("cargoplane").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("cargoplane").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("cargoplane").GetComponent<Rigidbody>().isKinematic = false;

        }

        else if (Application.loadedLevel == 26)
        {
            // Same cargo-plane setup as scene 25.
            for (int i = 0; i < RunningCar.Length; i++)
            {
                RunningCar[i].SetActive(false);
            }
            Debug.Log("level 22");
            ControlSwtich = true;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("ChinookFollow").transform;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().changeControl();
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 30;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 15;
            GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            GameObject.Find("cargoplane").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("cargoplane").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("cargoplane").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("cargoplane").GetComponent<Rigidbody>().isKinematic = false;

        }

        else if (Application.loadedLevel == 27)
        {
            // Same cargo-plane setup as scene 25.
            for (int i = 0; i < RunningCar.Length; i++)
            {
                RunningCar[i].SetActive(false);
            }
            Debug.Log("level 23");
            ControlSwtich = true;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("ChinookFollow").transform;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().changeControl();
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 30;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 15;
            GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            GameObject.Find("cargoplane").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("cargoplane").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("cargoplane").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("cargoplane").GetComponent<Rigidbody>().isKinematic = false;
        }

        else if (Application.loadedLevel == 28)
        {
            // Same cargo-plane setup as scene 25. This runs after the "Parking1End" handover that
            // scene 28's trigger already performed.
            for (int i = 0; i < RunningCar.Length; i++)
            {
                RunningCar[i].SetActive(false);
            }
            Debug.Log("level 24");
            ControlSwtich = true;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("ChinookFollow").transform;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().changeControl();
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 30;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 15;
            GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            GameObject.Find("cargoplane").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("cargoplane").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("cargoplane").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("cargoplane").GetComponent<Rigidbody>().isKinematic = false;

        }

        else if (Application.loadedLevel == 29)
        {
            // Same cargo-plane setup as scene 25, for the last of the listed scenes.
            for (int i = 0; i < RunningCar.Length; i++)
            {
                RunningCar[i].SetActive(false);
            }
            Debug.Log("level 25");
            ControlSwtich = true;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().target = GameObject.Find("ChinookFollow").transform;
            GameObject.Find("Main Camera").GetComponent<GameDialogs>().changeControl();
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().distance = 30;
            GameObject.Find("Main Camera").GetComponent<SmoothFollow>().height = 15;
            GameObject.Find("HealthBar").GetComponent<Image>().fillAmount = 1;
            GameObject.Find("cargoplane").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("cargoplane").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("cargoplane").transform.GetChild(2).gameObject.SetActive(true);
            GameObject.Find("cargoplane").GetComponent<Rigidbody>().isKinematic = false;

        }



    }


}
