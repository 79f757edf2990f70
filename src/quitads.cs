/*
 * Enable and disable hooks with empty bodies, so the component does nothing.
 */
using UnityEngine;

public class quitads : MonoBehaviour {

	void OnEnable() {
		
	
	}

	void OnDisable() {

	}
}
