using UnityEngine;

public class checkpoint : MonoBehaviour {

    public GameObject nextCheckPoint;

   
	// Use this for initialization
	void Start () 
    {
	

	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Destroy is deferred to the end of the frame, so the next checkpoint is still activated.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {

            Destroy(gameObject);

            nextCheckPoint.SetActive(true);
        
        
        }
    
    
    }

   

}
