// Stand-in for the ad network: shows no ad, counts the requests.
using UnityEngine;

public class InterstitialAd : MonoBehaviour {
	public static int s_requests;
	void ShowInterstitial() => s_requests++;
}
