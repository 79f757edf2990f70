/*
 * Handles the player's triggers. A "Finish" collider shows the fail panel, changes the ads,
 * disables the car controller and freezes its rigidbody. A "refill" collider fills the Fuel bar
 * and hides its warning.
 */
using UnityEngine;

public class LevelFail : MonoBehaviour {

	public GameObject fail;
	public GameObject Player;
	public GameObject textsoundwarning;
	public Fuel obj;
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Finish")
		{
			Time.timeScale = 1f;
			fail.SetActive(true);
			AdsManager.Instance.DestroyAllAds();
			AdsManager.Instance.FailAd_Heyzapp_Unity_Admob();
			AdsManager.Instance.SettingsPanelAd();
			Player.GetComponent<RCC_CarControllerV3> ().enabled = false;
			Player.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
		}


		
		if (other.gameObject.tag == "refill")
		{
			obj.fuelbar.fillAmount = 1f;
			textsoundwarning.SetActive (false);
		}
		
	}
}
