using UnityEngine;

public class arrow : MonoBehaviour {
    public Transform ParkingTransform;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


        // The "Comp"-tagged object is looked up every frame, so the arrow follows whichever one
        // currently exists.
        ParkingTransform = GameObject.FindWithTag("Comp").transform;
        transform.LookAt(ParkingTransform);
	
	}
}
