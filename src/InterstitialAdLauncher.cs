/*
 * Shows an interstitial ad through AdsManager three seconds after Start.
 */
using UnityEngine;

public class InterstitialAdLauncher : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("Up", 3f);
    }
	
    void Up()
    {

        AdsManager.Instance.ShowInterstitial();
    }
}
