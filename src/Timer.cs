/*
 * Counts startTime down by one for each second of scaled time and shows it as minutes:seconds. At
 * zero it slows game time, shows the fail panel and changes the ads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Timer : MonoBehaviour {

	public Text timeText;
    public GameObject levelFail;
	public float startTime;
	public static bool stop;
	// Use this for initialization
	void Start () {
		StartCoroutine ("TimeLeft");
	}

	   IEnumerator TimeLeft()
	{
		while (true)
		{
			// Scaled time, so the countdown nearly stops while timeScale is 0.001.
			yield return new WaitForSeconds(1);
			startTime = startTime -  1;
			// For 75 seconds, 75 / 60 gives 1 and 75 % 60 gives 15, shown as 1:15; seconds have no
			// leading zero, so 65 shows 1:5.
			string minutes = ((int)startTime / 60).ToString();
			string seconds = (startTime % 60).ToString("f0");
			timeText.text = minutes + ":" + seconds;
			// At zero the fail branch runs once and the countdown ends.
			if (startTime <= 0)
			{
                Time.timeScale = 0.001f;
                levelFail.SetActive (true);
				AdsManager.Instance.DestroyAllAds();
				AdsManager.Instance.FailAd_Heyzapp_Unity_Admob();
				AdsManager.Instance.SettingsPanelAd();
				yield break;


            }
		}
	}
}
