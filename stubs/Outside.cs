// Stand-ins for the outside code that the scripts call besides the engine: the ad networks and
// the analytics services. No advert or analytics server is reached: each call writes what it was
// asked to do with Debug.Log.
using System.Collections;
using UnityEngine;

namespace MELRATEC
{
	public static class Enums
	{
		public enum AdSize { IPADFULLRECT }
	}
}

// The in-house advert component: there is no advert server, so no advert ever loads.
public class IAS : MonoBehaviour
{
	public class AdInfo
	{
		public string AdUrl;
	}

	public Texture2D LoadedAdTexture;
	public AdInfo LoadedAdInfo;

	public IEnumerator GetAdvert(MELRATEC.Enums.AdSize size)
	{
		Debug.Log($"IAS: GetAdvert({size}) finds no advert server");
		yield break;
	}
}

public class AdmobAd
{
	static AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance() => instance;

	public void LoadInterstitialAd(bool isHidden) => Debug.Log($"AdmobAd: LoadInterstitialAd({isHidden})");
	public void ShowInterstitialAd() => Debug.Log("AdmobAd: ShowInterstitialAd");
}

public class Analytics
{
	public static Analytics gua = new Analytics();

	public void sendEventHit(string eventCategory, string eventAction, string eventLabel) => Debug.Log($"Analytics: {eventCategory} / {eventAction} / {eventLabel}");
}

public static class GA
{
	public static class API
	{
		public static class Quality
		{
			public static void NewEvent(string eventName, int level, float x, float y) => Debug.Log($"GA: {eventName}, level {level}, at ({x}, {y})");
		}
	}
}
