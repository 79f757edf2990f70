using UnityEngine;

/// <summary>
/// Has no behaviour; exists only as an attachable component.
/// </summary>
public class loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
