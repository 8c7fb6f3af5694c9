using UnityEngine;

public class MostraAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Needs Ads.instance to be set; without an Ads object this throws.
        Ads.instance.mostraAds ();
	}
}
