using UnityEngine;

[ RequireComponent( typeof( AdMobPlugin ) ) ]
public class AdMobScript : MonoBehaviour
{
	private const string AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";
	private const string INTERSTITIAL_ID = "ca-app-pub-0000000000000000/1111111111";
	
	private AdMobPlugin admob = null;

    public bool hidden = true;
	
	public void Awake()
	{
		DontDestroyOnLoad( this );
	}
	
	public void Start()
	{
		admob = GetComponent< AdMobPlugin >();
		
		admob.CreateBanner( AD_UNIT_ID, AdMobPlugin.AdSize.BANNER, true, INTERSTITIAL_ID, false );
		admob.RequestAd();
		admob.HideBanner();
	}
	
	// send a 'manual' request to AdMob to display a new ad.
	public void ShowAnAd()
	{
		admob.RequestInterstitial();
	}
	
	// AdMob weirdly calls interstitial events on a separate GL thread and not the main Unity GL thread.
	// hence Unity reports thread errors on all the msg's we tried to have the admob plugin send.
	// instead of sending stuff directly to the main thread we'll use 'events', 
	// where we'll execute stuff back on the main unity thread.
	private void OnEnable()
	{
		AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
	}
	
	private void OnDisable()
	{
		AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
	}
	
	private void HandleInterstitialLoaded()
	{
		admob.ShowInterstitial();
	}
}
