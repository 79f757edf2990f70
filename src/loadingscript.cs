/*
 * On start, waits ten seconds of scaled time, requests the main menu ad, then loads the scene at
 * build index 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class loadingscript : MonoBehaviour {
    // Use this for initialization
	void Start () {

        StartCoroutine(LoadingScr());
	
	}


    IEnumerator LoadingScr()
    {

        yield return new WaitForSeconds(10f);

        AdsManager.Instance.MainMenuAd();


        Application.LoadLevel(1);

       
    }
}
