// stand-in for the AdMob ad plug-in: an ad service is not rebuilt, each call prints what the stand-in did
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public enum AdSize { BANNER }

	public static event Action InterstitialLoaded;

	public void CreateBanner(string adUnitId, AdSize adSize, bool isTopPosition, string interstitialId, bool isTestDevice)
	{
		Console.WriteLine("AdMob stand-in: banner created");
	}

	public void RequestAd()
	{
		Console.WriteLine("AdMob stand-in: ad requested");
	}

	public void HideBanner()
	{
		Console.WriteLine("AdMob stand-in: banner hidden");
	}

	//the interstitial is loaded at once
	public void RequestInterstitial()
	{
		Console.WriteLine("AdMob stand-in: interstitial requested");
		if(InterstitialLoaded != null)
		{
			InterstitialLoaded();
		}
	}

	public void ShowInterstitial()
	{
		Console.WriteLine("AdMob stand-in: interstitial shown");
	}
}
