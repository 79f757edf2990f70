/*
 * Walks a passenger along WayPoints after gamePlay enables this script. Each frame, Update points
 * the body's velocity at the current waypoint with magnitude Speed, and moves to the next waypoint
 * once within one unit. After the last waypoint it zeroes the velocity and sets ReachAtShip, and
 * from then on it only calls LookAt on the final target.
 */
using UnityEngine;

public class passengerDrop : MonoBehaviour {

    bool ReachAtShip = false;
    public Transform[] WayPoints;
    public float Speed;
    public int CurWaypoint=0; 

    public Vector3 Target,MoveDirection,Velocity;

    


    void OnEnable()
    {
        // A body is added on each enable; the earlier body was destroyed by the walking script's
        // Sit step.
        gameObject.AddComponent<Rigidbody>();
        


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

            // On arrival the index advances, and the body keeps the velocity that was read just
            // above.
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

        }
        
        
           }

    }
    

    void Sit()


    {

    }
}
