/*
 * When a collider tagged "Comp" enters the trigger, slows game time, shows the level-complete
 * panel and changes the ads.
 */
using UnityEngine;

public class Complete : MonoBehaviour
{
	public GameObject Levelcomp;
    public GameObject RatePanel;

	public void OnTriggerEnter (Collider coll)
	{
		if (coll.gameObject.CompareTag ("Comp")) {
			Time.timeScale = 0.001f;
			Levelcomp.SetActive (true);
			AdsManager.Instance.DestroyAllAds();
			AdsManager.Instance.CompleteAd_Unity_HeyZap_Admob();
			AdsManager.Instance.SettingsPanelAd();
		}
	}
}
