// Stand-in for the nend ad plug-in (not the plug-in): it reaches no ad server, keeps whether each ad
// is shown and paused, and prints what it would show.
using System;
using UnityEngine;

public enum NendErrorCode { FailedAdRequest }

public interface NendAdBannerCallback
{
	void OnFinishLoadBanner();
	void OnClickBannerAd();
	void OnReceiveBannerAd();
	void OnFailToReceiveBannerAd(NendErrorCode errorCode, String message);
	void OnDismissScreen();
}

public class NendAdView : MonoBehaviour
{
	public bool shown, paused;
	public virtual void Show() { shown = true; Debug.Log(name + " shown"); }
	public void Hide() { shown = false; Debug.Log(name + " hidden"); }
	public void Pause() { paused = true; }
	public void Resume() { paused = false; }
}

public class NendAdBanner : NendAdView
{
	NendAdBannerCallback callback;
	public void SetCallback(NendAdBannerCallback bannerCallback) { callback = bannerCallback; }

	/// <summary>Showing loads an ad, and with no ad server that fails.</summary>
	public override void Show()
	{
		base.Show();
		if (callback != null) callback.OnFailToReceiveBannerAd(NendErrorCode.FailedAdRequest, "no ad server");
	}
}

public class NendAdIcon : NendAdView { }

public class NendAdInterstitial
{
	public static readonly NendAdInterstitial Instance = new NendAdInterstitial();
	public bool loaded;
	public int shownCount;
	public void Load(string apiKey, string spotId) { loaded = true; Debug.Log("NendAdInterstitial loaded for spot " + spotId); }
	public void Show() { shownCount++; Debug.Log("NendAdInterstitial shown"); }
}
