/*
 * Moves a passenger along WayPoints using the same per-frame velocity steering as passengerDrop,
 * then seats the passenger. On the frame the last waypoint is passed, Update zeroes the velocity,
 * sets ReachAtShip and calls Sit. Sit removes the body, reports to the scene's gamePlay through
 * AllPassengersSit and deactivates the object.
 */
using UnityEngine;

public class passengerMoveAndSite : MonoBehaviour {

    bool ReachAtShip = false;
    public Transform[] WayPoints;
    public float Speed;
    public int CurWaypoint=0; 

    public Vector3 Target,MoveDirection,Velocity;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
    void Update()
    {

        if (!ReachAtShip)
        {

      
        if (CurWaypoint < WayPoints.Length)
        {

            Target = WayPoints[CurWaypoint].position;

            MoveDirection = Target - transform.position;

            Velocity = GetComponent<Rigidbody>().velocity;

            // Within one unit counts as arrived; that frame only advances the index, so the body
            // keeps the velocity that was read just above.
            if (MoveDirection.magnitude < 1)
            {
                CurWaypoint++;
            }
            else
            {
                Velocity = MoveDirection.normalized * Speed;
            }
        }
        else
        {
            Velocity = Vector3.zero;

            ReachAtShip = true;
               

        }
       

        GetComponent<Rigidbody>().velocity = Velocity;
        transform.LookAt(Target);

        

        if (ReachAtShip)
        {

               Sit();

        }
        
        
           }

    }
    

    void Sit()


    {

        Destroy(GetComponent<Rigidbody>());

        // FindObjectOfType returns an active gamePlay in the scene; each passenger's call adds one
        // to that script's seated count.
        gamePlay creativeGo = (gamePlay)FindObjectOfType(typeof(gamePlay));

        creativeGo.AllPassengersSit();

        // Deactivating the object stops further Update calls, so the removed body is not used
        // again.
        gameObject.SetActive(false);

    }
}
