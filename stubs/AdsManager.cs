// Stand-in for the ad service (AdsManager): shows no ad, and keeps the names of the ads now showing.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager ();
	/// <summary>The ads now showing, each by the call that put it up.</summary>
	public readonly List<string> Showing = new List<string> ();

	void Show ([CallerMemberName] string ad = null) => Showing.Add (ad);

	public void DestroyAllAds () => Showing.Clear ();
	public void MainMenuAd () => Show ();
	public void ShowInterstitial () => Show ();
	public void PauseAd_Unity_Heyzapp_Admob () => Show ();
	public void SettingsPanelAd () => Show ();
	public void CompleteAd_Unity_HeyZap_Admob () => Show ();
	public void CompletePanelAd () => Show ();
	public void FailAd_Heyzapp_Unity_Admob () => Show ();
	public void FailPanelAd () => Show ();
}
