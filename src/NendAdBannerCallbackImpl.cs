using System;
using UnityEngine;

/// <summary>
/// バナー広告を受信した際のコールバックを受信するクラスです。
/// </summary>
/// <remarks>
/// バナー広告を受信した際のコールバックを受信するために、
/// NendAdBannerCallbackを継承したクラスを定義する必要があります。
/// </remarks>
public class NendAdBannerCallbackImpl : NendAdBannerCallback {

	/// <summary>
	/// バナーの読み込みが完了した場合に呼び出されます。
	/// </summary>
	public void OnFinishLoadBanner(){
		// Each handler only logs with a shared prefix, so the order of ad events can be followed
		// in the console.
		Debug.Log("+++++ OnFinishLoadBanner");
	}

	/// <summary>
	/// ユーザがクリックした場合に呼び出されます。
	/// </summary>
	public void OnClickBannerAd(){
		Debug.Log("+++++ OnClickBannerAd");
	}

	/// <summary>
	/// 広告を受信完了した場合に呼び出されます。
	/// </summary>
	public void OnReceiveBannerAd(){
		Debug.Log("+++++ OnReceiveBannerAd");
	}

		 /// <summary>
		/// 広告の受信に失敗した場合に呼び出されます。
		/// </summary>
		/// <param name="errorCode">
		/// エラーコード
		/// </param>
		/// <param name="message">
		/// エラーメッセージ
		/// </param>
	public void OnFailToReceiveBannerAd(NendErrorCode errorCode, String message){
		// Only the error code and message reach the log; the callback shows no retry, so a failed
		// banner stays unloaded unless some other code requests it again.
		Debug.Log("+++++OnFailToReceiveBannerAd:" + errorCode + ", " + message);
	}

	/// <summary>
	/// 広告の表示を閉じた際に通る予定のメソッドです。
	/// </summary>
	public void OnDismissScreen(){
		// Logging here gives no proof that dismissal happened, because the summary says this
		// method is only expected to run.
		Debug.Log("+++++ OnDismissScreen");
	}
}
