/*
 * Drains a fuel bar image every frame and shows a warning once it reaches one fifth. On empty it
 * shows the crash panel and disables itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fuel : MonoBehaviour {

	public Image fuelbar;
	public GameObject textsoundwarning;
	public GameObject crash;
	void Start(){
		textsoundwarning.SetActive (false);
	}

	void Update(){
		
		// At 0.01 per second of scaled time, a full bar lasts 100 seconds and the warning appears
		// after 80.
		fuelbar.fillAmount -= 0.01f * Time.deltaTime;

		fuelmanager();
		fail();
	}


		public void fuelmanager(){
			if (fuelbar.fillAmount <= 0.2) {
				textsoundwarning.SetActive (true);
			} 
		}

	public void fail(){
		if (fuelbar.fillAmount == 0f) {
			Destroy (textsoundwarning);
			enabled = false;
			crash.SetActive (true);
			Time.timeScale = 1f;
			AdsManager.Instance.DestroyAllAds();
			AdsManager.Instance.FailAd_Heyzapp_Unity_Admob();
			AdsManager.Instance.FailPanelAd();
		}
	}
}
