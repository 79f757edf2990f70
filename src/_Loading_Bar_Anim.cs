using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Grows the bar's fill by 0.1 per second, so it goes from empty to full in 10 seconds.
/// </summary>
public class _Loading_Bar_Anim : MonoBehaviour {

   public Image _Baaar; 

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
        // fillAmount is clamped to 0..1, so the bar stops at full.
        _Baaar.fillAmount += 0.1f * Time.deltaTime;
	
	}
}
