/*
 * Runs the lobby screen: it applies the saved language and sound, signs in to Google Play Games
 * once per process, logs analytics, and handles the buttons and a double back-press to quit. Ads
 * use static state shared across scene loads. An Audience Network interstitial loads first and
 * falls back to AdMob on failure, and the Audience Network banner falls back to an AdMob top
 * banner. Load callbacks set isShowAdsFb or isShowAds, which showInterstitialAd consumes.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using AudienceNetwork;

public class SanhCho : MonoBehaviour {
	public GoogleAnalyticsV4 googleAnalytics;
	public ChonCuoc chonCuoc;
	public Setting caiDat;
	public FreeChip freeChip;
	/// <summary>
	/// Armed by the first back press and cleared by huyThoat after three seconds.
	/// </summary>
	protected bool bThoat = false;
	public ThongBao thongBao = null;
	public UILabel textDebug;
	//Inter Ad
	private static GoogleMobileAds.Api.InterstitialAd interstitial;
	public static BannerView bannerView;

	private static AudienceNetwork.InterstitialAd interstitialAdFb;
	public static AudienceNetwork.AdView adView;

	/// <summary>
	/// Set when the Audience Network interstitial loads; cleared when it is shown.
	/// </summary>
	private static bool isShowAdsFb = false;
	/// <summary>
	/// Set when the AdMob interstitial loads; cleared when it is shown.
	/// </summary>
	private static bool isShowAds = false;

	/// <summary>
	/// Counts calls since the last interstitial attempt; it is static, so it survives scene
	/// reloads.
	/// </summary>
	private static int countToShowInterstitialAd = 0;
	private bool firstShowInterstitialAd = false;
	private bool ALWAYS_SHOW_BANNER = false;

	public static ShowToast toast;
	/// <summary>
	/// Makes loginGoogle sign in only once per process, even though Awake runs on every scene load.
	/// </summary>
	public static bool isHoiDangNhapBangXepHang = false;


	/// <summary>
	/// Clearing both flags keeps Start's loadInterAdsFb from being skipped by a flag left over from
	/// an earlier scene.
	/// </summary>
	void Awake(){
		isShowAdsFb = false;
		isShowAds = false;
		loginGoogle ();
	}

	void Start(){
		// Any language other than English or Vietnamese, such as French, becomes English and is
		// saved back.
		string ngon_ngu = PlayerPrefs.GetString ("key_ngon_ngu", Application.systemLanguage.ToString());
		if (ngon_ngu == "English" || ngon_ngu == "Vietnamese") {
		} else {
			ngon_ngu = "English";
		}
		PlayerPrefs.SetString ("key_ngon_ngu", ngon_ngu);
		Localization.language = ngon_ngu;
		NGUITools.soundVolume = PlayerPrefs.GetInt("key_tieng",1);

		try{
			googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName("Sanh cho"));
		}catch(Exception e){
			textDebug.text=e.ToString ();
		}
		// Stores the first-launch day once; DayOfYear is 1 to 366, so the stored value never
		// returns to 0.
		if (PlayerPrefs.GetInt ("bat_dau_choi_game", 0) == 0) {
			PlayerPrefs.SetInt ("bat_dau_choi_game", System.DateTime.Now.DayOfYear);
		}
		// An AdMob banner left from an earlier scene is hidden and replaced by an Audience Network
		// banner request.
		if (bannerView != null) {
			bannerView.Hide ();
			loadBannerFb (gameObject);
		}
		loadInterAdsFb (gameObject);
	}

	private void loginGoogle(){
		if (!isHoiDangNhapBangXepHang) {
			isHoiDangNhapBangXepHang = true;
			// recommended for debugging: 
			PlayGamesPlatform.DebugLogEnabled = true;
			// Activate the Google Play Games platform 
			PlayGamesPlatform.Activate ();
	
			// Everything has been set up, lets Sign the player in. 
			Social.localUser.Authenticate ((bool success) => {
				textDebug.text += " Authenticate " + success;
				Debug.Log ("dang nhap");
			});
		}
	}

	/// <summary>
	/// Logs name as the category and sevent as the action; does nothing when no analytics instance
	/// exists.
	/// </summary>
	public static void AnalyticsEvent(string name, string sevent="Click"){
		if (GoogleAnalyticsV4.instance != null) {
			GoogleAnalyticsV4.instance.LogEvent(new EventHitBuilder().SetEventCategory(name)
				.SetEventAction(sevent));
		}
	}

	public void showLeaderboard(){
		Debug.Log ("bang xep hang click");
		// If the player is not signed in, signs in first and shows the leaderboard only on
		// success.
		if (Social.localUser.authenticated) {
			PlayGamesPlatform.Instance.ShowLeaderboardUI ();
		} else {
			PlayGamesPlatform.Activate ();
			// Everything has been set up, lets Sign the player in. 
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					PlayGamesPlatform.Instance.ShowLeaderboardUI ();
				}
			});

		}
	}

	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape)){
			onClickThoat();

		}
	}

	private void huyThoat(){
		bThoat = false;
	}

	/// <summary>
	/// The first press shows a notice and arms bThoat; a second press within three seconds quits.
	/// </summary>
	public void onClickThoat(){
		if (bThoat) {
			Application.Quit();
		} else {
			thongBao.hienThongBao (Localization.Get("ThongBao_NhanLai"),2);
			bThoat = true;
			Invoke ("huyThoat", 3);
		}
	}
	public void onClickFreeChip(){
		freeChip.show ();
	}
	public void onClickPlayNow(){
		chonCuoc.capNhatMucCuoc ();
	}

	public void onClickSetting(){
		caiDat.gameObject.SetActive (true);
	}

	public void onClickXepHang(){
		showLeaderboard ();
	}
	public void onClickXoaDulieu(){
		// Deletes every saved preference, including language, sound and first-play day.
		PlayerPrefs.DeleteAll ();
	}

	/// <summary>
	/// Replaces the static bannerView and starts loading it without showing it, so callers must
	/// call Show.
	/// </summary>
	public static void RequestBanner(GoogleMobileAds.Api.AdSize size, bool isTop) {

		string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
		if (isTop) {
			bannerView = new BannerView (adUnitId, size, AdPosition.Top);
		} else {
			bannerView = new BannerView (adUnitId, size, AdPosition.Bottom);
		}

		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd (request);
	}

	public static void loadInterAds() {
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new GoogleMobileAds.Api.InterstitialAd (adUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
		interstitial.OnAdLoaded += HandleInterAdLoaded;
		interstitial.OnAdFailedToLoad += HandleInterAdFailLoaded;
	}

	public static void HandleInterAdLoaded(object sender, EventArgs args) {
		isShowAds = true;
	}
	public static void HandleInterAdFailLoaded(object sender, EventArgs args) {
	}

	/// <summary>
	/// With integer arguments Random.Range excludes its upper bound, so the threshold is always 2.
	/// From 0, the first call leaves the count at 1 and returns, and the second reaches 2 and tries
	/// an ad. Thoat jumps the count to 11, forcing a try. The count resets even when no ad was
	/// ready.
	/// </summary>
	public static void showInterstitialAd(string msg) {
		Debug.Log ("showInterstitialAd " + countToShowInterstitialAd);
		if (msg == "Thoat") {
			countToShowInterstitialAd = 10;
		}
		countToShowInterstitialAd++;
		if (countToShowInterstitialAd < UnityEngine.Random.Range (2, 3)) {
			return;
		}

		// Audience Network wins when both ads are ready; clearing the flag first stops a second
		// show of the same ad.
		if (isShowAdsFb) {
			isShowAdsFb = false;
			try {
				interstitialAdFb.Show ();
			} catch (Exception) {
			}
		} else if (isShowAds) {
			isShowAds = false;
			interstitial.Show ();
		}

		countToShowInterstitialAd = 0;
	}

	public static GoogleMobileAds.Api.InterstitialAd getInterstitialAd() {
		return interstitial;
	}

	/// <summary>
	/// Returns early while either interstitial is ready and unshown.
	/// </summary>
	public static void loadInterAdsFb(GameObject go) {
		string adUnitId = "YOUR_AUDIENCE_NETWORK_INTERSTITIAL_PLACEMENT_ID";
		if (isShowAds || isShowAdsFb) {
			return;
		}
		isShowAdsFb = false;
		interstitialAdFb = new AudienceNetwork.InterstitialAd (adUnitId);
		interstitialAdFb.Register (go);
		interstitialAdFb.InterstitialAdDidLoad = (delegate() {
			UnityEngine.Debug.Log("Interstitial ad loaded.");
			isShowAdsFb = true;
		});
		// On failure, falls back to loading an AdMob interstitial.
		interstitialAdFb.InterstitialAdDidFailWithError = (delegate(string error) {
			UnityEngine.Debug.Log("Interstitial ad failed to load with error: " + error);
			isShowAdsFb = false;
			loadInterAds();
		});
		interstitialAdFb.InterstitialAdWillLogImpression = (delegate() {
			UnityEngine.Debug.Log("Interstitial ad logged impression.");
		});
		interstitialAdFb.InterstitialAdDidClick = (delegate() {
			UnityEngine.Debug.Log("Interstitial ad clicked.");
		});

		interstitialAdFb.LoadAd ();
	}

	//Facebook banner
	public static void loadBannerFb(GameObject go) {
		// The banner shows itself once loaded; on failure, a top AdMob smart banner is requested
		// and shown at once.
		string adUnitId = "YOUR_AUDIENCE_NETWORK_BANNER_PLACEMENT_ID";
		adView = new AudienceNetwork.AdView(adUnitId, AudienceNetwork.AdSize.BANNER_HEIGHT_50);
		adView.Register(go);
		// Set delegates to get notified on changes or when the user interacts with the ad.
		adView.AdViewDidLoad = (delegate() {
			UnityEngine.Debug.Log("Ad view loaded.");
			adView.Show(0);
		});
		adView.AdViewDidFailWithError = (delegate(string error) {
			UnityEngine.Debug.Log("Ad view failed to load with error: " + error);
			RequestBanner (GoogleMobileAds.Api.AdSize.SmartBanner, true);
			bannerView.Show ();
		});
		adView.AdViewWillLogImpression = (delegate() {
			UnityEngine.Debug.Log("Ad view logged impression.");
		});
		adView.AdViewDidClick = (delegate() {
			UnityEngine.Debug.Log("Ad view clicked.");
		});

		// Initiate a request to load an ad.
		adView.LoadAd();
	}

	//	 Cleanup
	void OnDestroy() {
		if (adView) {
			adView.Dispose();
		}
		if (interstitialAdFb != null) {
			interstitialAdFb.Dispose();
		}
		Debug.Log("AdViewTest was destroyed!");
		textDebug.text+="AdViewTest was destroyed! ";
	}
}
