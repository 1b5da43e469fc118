// Stand-in for the IronSource ad service's integration script: no ad network is reached and no ad
// is shown; each interstitial request is printed.
using UnityEngine;

public class IronSourceIntegration : MonoBehaviour {

	private static IronSourceIntegration _instance = null;

	public static IronSourceIntegration SharedInstance{
		get
		{
			if (_instance==null)
			{
				_instance = FindObjectOfType(typeof(IronSourceIntegration)) as IronSourceIntegration;
			}
			return _instance;
		}
	}

	public void ShowInterstitialButtonClicked(){
		Debug.Log("ad: interstitial requested (stand-in, no ad shown)");
	}
}
