using UnityEngine;

/// <summary>
/// Turns this object to face the player every frame.
/// </summary>
public class lookAt : MonoBehaviour {


    Transform target;

    void Awake()
    {

        // Cached once here, so a "Player"-tagged object must already exist at Awake.
        target = GameObject.FindGameObjectWithTag("Player").transform;

        
    
    }
	
	// Update is called once per frame
	void Update () {

        transform.LookAt(target);
	
	}
}
