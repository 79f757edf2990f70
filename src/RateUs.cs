using UnityEngine;

public class RateUs : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Generic button handler hiding whichever object the button passes in.
	/// </summary>
	public void setFalse(GameObject other){
		other.SetActive (false);
	}

	public void RateUsPlease(GameObject other){
		
		other.SetActive (false);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
	

	}
}
