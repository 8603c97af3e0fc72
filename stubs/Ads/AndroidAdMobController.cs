// Stand-in for the AdMob plug-in (SA_Singleton, AndroidAdMobController, GoogleMobileAdBanner,
// GADBannerSize). No ad service is reached: it prints a line for each thing it is asked, and raises
// "on_interstitial_ad_loaded" after a load and "on_interstitial_ad_opened" when one is shown.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SA_Singleton<T> where T : class, new()
{
	static T single;

	public static T instance
	{
		get { return single ?? (single = new T()); }
	}
}

public enum GADBannerSize
{
	SMART_BANNER
}

public class GoogleMobileAdBanner
{
	public int id { get; private set; }

	internal GoogleMobileAdBanner(int id)
	{
		this.id = id;
	}

	public void Show()
	{
		Debug.Log("AdMob: banner " + id + " shown");
	}
}

public class AndroidAdMobController
{
	readonly Dictionary<string, List<Action>> listeners = new Dictionary<string, List<Action>>();
	int lastBannerId;

	public void Init(string bannerUnitId)
	{
	}

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		var banner = new GoogleMobileAdBanner(++lastBannerId);
		Debug.Log("AdMob: banner " + banner.id + " created (" + anchor + ", " + size + ")");
		return banner;
	}

	public void DestroyBanner(int id)
	{
		Debug.Log("AdMob: banner " + id + " destroyed");
	}

	public void SetInterstisialsUnitID(string unitId)
	{
	}

	public void addEventListener(string eventName, Action handler)
	{
		if (!listeners.ContainsKey(eventName))
		{
			listeners[eventName] = new List<Action>();
		}
		listeners[eventName].Add(handler);
	}

	public void StartInterstitialAd()
	{
		Debug.Log("AdMob: interstitial started");
	}

	public void LoadInterstitialAd()
	{
		Debug.Log("AdMob: interstitial loaded");
		Raise("on_interstitial_ad_loaded");
	}

	public void ShowInterstitialAd()
	{
		Debug.Log("AdMob: interstitial shown");
		Raise("on_interstitial_ad_opened");
	}

	void Raise(string eventName)
	{
		if (listeners.ContainsKey(eventName))
		{
			listeners[eventName].ForEach(handler => handler());
		}
	}
}
