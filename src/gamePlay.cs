/*
 * Runs the pickup and drop-off of passengers for the car this script is attached to. OnTriggerStay
 * counts physics steps spent inside a pickup or drop zone, and after more than 150 it freezes the
 * car and hands both passengers to a walking script. On drop it also starts destroypassenger,
 * which waits five seconds, removes the passengers, frees the car and calls levelComplete. Each
 * seated passenger calls AllPassengersSit, and the car is released when the count reaches
 * totalPassenger.
 */
using UnityEngine;
using System.Collections;

public class gamePlay : MonoBehaviour {

    /// <summary>
    /// The number of AllPassengersSit calls needed before the car is released; it matches the two
    /// passengers handled below.
    /// </summary>
    int totalPassenger = 2;

    /// <summary>
    /// parkingWait counts physics steps spent in the pickup zone, and passengerSite counts seated
    /// passengers.
    /// </summary>
    int parkingWait, passengerSite;

    int dropWait;

    /// <summary>
    /// StartCoroutine runs destroypassenger up to its first yield at once, so this flag is false
    /// before the next physics step and the drop cannot repeat.
    /// </summary>
    bool isDrop = true;

    private bool playAgain;

    public GameObject complete;

    public GameObject wp;

    void Start()
    {
       
        // Parents wp to the car and zeroes its local offset, so it rides at the car's origin.
        wp.transform.parent = GetComponent<Transform>();

        wp.transform.localPosition = new Vector3(0, 0, 0);

       

    }


    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.CompareTag("passangerPick"))
        {

            // This is a count of physics steps, not seconds; with a 0.02 s fixed step, 151 steps
            // is about three seconds.
            if (parkingWait > 150)
            {    

                // Retagging stops the zone from matching on later steps, even before the deferred
                // Destroy below takes effect.
                other.gameObject.tag = "passangerPicked";

                // Disabling the controller, making the body kinematic and freezing every axis hold
                // the car still while the passengers walk.
                GetComponent<RCC_CarControllerV3>().enabled = false;

                GetComponent<RCC_CarControllerV3>().speed = 0;

                GetComponent<Rigidbody>().isKinematic = true;

                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX| RigidbodyConstraints.FreezePositionZ;

                 // The passengers stop facing the player and switch to waypoint walking; their Sit
                 // step later calls AllPassengersSit.
                 other.transform.FindChild("Passanger_1").GetComponent<lookAt>().enabled = false;

                other.transform.FindChild("Passanger_2").GetComponent<lookAt>().enabled = false;

                other.transform.FindChild("Passanger_1").GetComponent<passengerMoveAndSite>().enabled = true;

                other.transform.FindChild("Passanger_2").GetComponent<passengerMoveAndSite>().enabled = true;

                other.transform.FindChild("Passanger_1").GetComponent<Animator>().SetBool("walk", true);

                other.transform.FindChild("Passanger_2").GetComponent<Animator>().SetBool("walk", true);

                
                // Reparenting must happen before the zone is destroyed, because Destroy also
                // removes child objects.
                other.transform.FindChild("Passanger_1").transform.parent = GetComponent<Transform>();

                other.transform.FindChild("Passanger_2").transform.parent = GetComponent<Transform>();

                Destroy(other.gameObject);
            }

            parkingWait++;

        }

        else
            if (other.gameObject.CompareTag("passengerDrop") && isDrop)

            {

                if (dropWait > 150)
                {

                    GameObject.FindGameObjectWithTag("Gate").GetComponent<Animator>().SetBool("drop", true);

                    GetComponent<RCC_CarControllerV3>().enabled = false;

                    GetComponent<RCC_CarControllerV3>().speed = 0;

                    GetComponent<Rigidbody>().isKinematic = true;

                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;

                    // Sit deactivated the passengers, which are now children of the car, and
                    // transform.Find still locates inactive children.
                    transform.Find("Passanger_1").gameObject.SetActive(true);


                    transform.Find("Passanger_2").gameObject.SetActive(true);

                    transform.Find("Passanger_1").GetComponent<Animator>().SetBool("walk", true);

                    transform.Find("Passanger_2").GetComponent<Animator>().SetBool("walk", true);

                    // passengerDrop adds a new Rigidbody when it is enabled, replacing the one
                    // that Sit destroyed.
                    transform.Find("Passanger_1").GetComponent<passengerMoveAndSite>().enabled = false;

                    transform.Find("Passanger_2").GetComponent<passengerMoveAndSite>().enabled = false;

                    transform.Find("Passanger_1").GetComponent<passengerDrop>().enabled = true;

                    transform.Find("Passanger_2").GetComponent<passengerDrop>().enabled = true;

                   
                    // The coroutine is started by name, so this string must match the method name
                    // exactly.
                    StartCoroutine("destroypassenger");
                }

                dropWait++;

            }

    }

    IEnumerator destroypassenger()
    {

        isDrop = false;

        yield return new WaitForSeconds(5f);

        // GameObject.Find searches every active object in the scene by name, not only the children
        // of this car.
        Destroy(GameObject.Find("Passanger_1"));

        Destroy(GameObject.Find("Passanger_2"));

        GetComponent<RCC_CarControllerV3>().enabled = true;

        GetComponent<Rigidbody>().isKinematic = false;

        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
      
        levelComplete();
    }
    /// <summary>
    /// For example, with two passengers the first call sets passengerSite to 1 and does nothing,
    /// and the second sets it to 2 and releases the car.
    /// </summary>
    public void AllPassengersSit()
    {

        passengerSite += 1;


        // The check uses equality, so a third call would not run the release again.
        if (totalPassenger == passengerSite)
        {

            GameObject.FindGameObjectWithTag("Gate").GetComponent<Animator>().SetBool("Allow", false);

            gameObject.GetComponent<RCC_CarControllerV3>().enabled = true;


            gameObject.GetComponent<Rigidbody>().isKinematic = false;


            gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

            print(passengerSite);
            
        }


    }



    /// <summary>
    /// Sets the time scale back to 1 so that scaled-time code runs normally, then shows the
    /// completion object and makes the ad calls in order.
    /// </summary>
    public void levelComplete()
    { 

        Time.timeScale = 1f;

        complete.SetActive(true);

        AdsManager.Instance.DestroyAllAds();
        AdsManager.Instance.CompleteAd_Unity_HeyZap_Admob();
        AdsManager.Instance.CompletePanelAd();
        

    }
 

}
