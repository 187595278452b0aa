/*
 * Shows one cross-promotion button for another app. Start sets the platform's endpoints, sizes the
 * images from the parent rect and parks the button. A chain of coroutines then registers the
 * device once, asks whether ads are on, fetches a category and then a list of app IDs, and picks
 * one at random. For that pick, one request fetches an image URL for GetTexture to show as a still
 * texture or an animated GIF, while another sets the portrait or landscape layout. OpenURL opens
 * the chosen store page and reports a click and a conversion. splittedAppIDsArray is static, so
 * every button draws from and shrinks the same list.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using System;

public class AppPromoButton : MonoBehaviour
{

	/// <summary>
	/// Subscribers receive the adNumber of the button whose image has just been shown, either from
	/// GetTexture for still images or from GifReady for GIFs.
	/// </summary>
	public delegate void adReady (int index);
	public static event adReady adReadyEvent;


	public int adNumber;
	public RawImage RimagePortrait;
	public RawImage RimageLandScape;
	public RawImage RimageLandScapeBackground;
	public RawImage RimagePortraitBackground;

	[HideInInspector]
	public bool isGifReady;
	public GameObject portraitButton;
	public GameObject LandScapeButton;

	/// <summary>
	/// Start overwrites this with a platform-specific ID before any request uses it; only
	/// DeviceID_withoutSpecialChars is sent to the server.
	/// </summary>
	private string DeviceID = SystemInfo.deviceUniqueIdentifier;
	private string resultString;
	/// <summary>
	/// These three defaults are replaced in Start by the branch for the current platform, so
	/// requests always use the values set there.
	/// </summary>
	string BaseUrl = "http://promo-server.example/AppPromoAndroid/";
	string BaseUrlForApp = "https://play.google.com/store/apps/details?id=";
	string defaultAppID = "com.example.promo.defaultapp";
	public string ClickedAppID;
	private string AppID;
	string DeviceID_withoutSpecialChars;

	private string savePath;
	private bool isAdEnabled;
	/// <summary>
	/// PlayerPrefs key holding the last store URL built in GetAllAppIDsFromDeviceID; it is read
	/// back as the link when the ID-list request fails.
	/// </summary>
	string savedURLPlayerPref = "savedURLPlayerPref";
	public bool isPortrait;
	Vector3 currentPosition;
	public string imageURL;
	public int PromoAppDetailsIndex1 = 0;
	/// <summary>
	/// Shared by all instances and filled only while null, so the first button to get a reply sets
	/// the list and later buttons pick from what remains.
	/// </summary>
	public static string[] splittedAppIDsArray;

	//PlayerPrefs Keys
	static string IsDeviceRegistered = "IsDeviceRegistered";
	/// <summary>
	/// IsDeviceRegistered is reassigned in Start to a per-app key, while these two keys stay
	/// global.
	/// </summary>
	static string IsNewAppIDRegistered = "IsNewAppIDRegistered";
	static string AppIDPlayerPrefs = "AppIDPlayerPrefs";

	// Use this for initialization
	void Start ()
	{
		// DeleteAll wipes every PlayerPrefs key, including the purchase flag and registration
		// state checked just below.
		if (AppPromoTransform.DeletePrefsStatic) {
			deletePrefs ();
		}
		// A nonzero purchase flag skips everything, so no request is made and the button keeps its
		// scene layout and position.
		if (PlayerPrefs.GetInt (AppPromoTransform.isInAppPurchased, 0) == 0) { 
			if (AppPromoTransform.isAppAndroid) {
				// Reads Settings.Secure "android_id" through the current activity's
				// ContentResolver over the Java bridge.
				AndroidJavaClass UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
				AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject> ("getContentResolver");
				AndroidJavaClass secure = new AndroidJavaClass ("android.provider.Settings$Secure");
				string android_id = secure.CallStatic<string> ("getString", contentResolver, "android_id");
				DeviceID = android_id;
				// Strips runs of non-alphanumerics so the ID can go into a query string unescaped,
				// e.g. "AB-12_cd" becomes "AB12cd".
				DeviceID_withoutSpecialChars = System.Text.RegularExpressions.Regex.Replace (DeviceID, "[^0-9a-zA-Z]+", string.Empty);

				BaseUrl = "https://promo-api.example/prod_Android/";
				BaseUrlForApp = "https://play.google.com/store/apps/details?id=";
				defaultAppID = "com.example.promo.defaultapp";
			} else {
				DeviceID = SystemInfo.deviceUniqueIdentifier;
				DeviceID_withoutSpecialChars = System.Text.RegularExpressions.Regex.Replace (DeviceID, "[^0-9a-zA-Z]+", string.Empty);
				BaseUrl = "https://promo-api-ios.example/prod/";
				BaseUrlForApp = "https://itunes.apple.com/app/id";

				defaultAppID = "0000000000";
			}


			// Dots become "_DOT_" for every request, e.g. "com.a.b" becomes "com_DOT_a_DOT_b"; the
			// later Replace calls on AppID find no dots and change nothing.
			AppID = AppPromoTransform.AppIDStatic.Replace (".", "_DOT_");

			// The key is made per app, so registration is remembered separately for each AppID,
			// e.g. "IsDeviceRegisteredcom_DOT_a".
			IsDeviceRegistered = "IsDeviceRegistered" + AppID;

			// The portrait image keeps the parent's height and two thirds of its width, so a
			// 300x600 parent gives 200x600. The landscape sizes keep the width and take two thirds
			// of the height, giving 300x400.
			RimagePortrait.gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (transform.parent.GetComponent<RectTransform> ().sizeDelta.x - transform.parent.GetComponent<RectTransform> ().sizeDelta.x / 3, transform.parent.GetComponent<RectTransform> ().sizeDelta.y);
			RimageLandScape.gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (transform.parent.GetComponent<RectTransform> ().sizeDelta.x, transform.parent.GetComponent<RectTransform> ().sizeDelta.y - transform.parent.GetComponent<RectTransform> ().sizeDelta.y / 3);
			RimageLandScapeBackground.gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (transform.parent.GetComponent<RectTransform> ().sizeDelta.x, transform.parent.GetComponent<RectTransform> ().sizeDelta.y - transform.parent.GetComponent<RectTransform> ().sizeDelta.y / 3);
			RimagePortraitBackground.gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (transform.parent.GetComponent<RectTransform> ().sizeDelta.x, transform.parent.GetComponent<RectTransform> ().sizeDelta.y - transform.parent.GetComponent<RectTransform> ().sizeDelta.y / 3);

			portraitButton.GetComponent<RectTransform> ().sizeDelta = new Vector2 (transform.parent.GetComponent<RectTransform> ().sizeDelta.x - transform.parent.GetComponent<RectTransform> ().sizeDelta.x / 3, transform.parent.GetComponent<RectTransform> ().sizeDelta.y);
			LandScapeButton.GetComponent<RectTransform> ().sizeDelta = new Vector2 (transform.parent.GetComponent<RectTransform> ().sizeDelta.x, transform.parent.GetComponent<RectTransform> ().sizeDelta.y - transform.parent.GetComponent<RectTransform> ().sizeDelta.y / 3);

			// The button stays at this fixed position until GetTexture restores currentPosition
			// for a still image.
			currentPosition = this.gameObject.transform.position;
			this.gameObject.transform.position = new Vector3 (3453, 3453, 3455);


				// The first run registers the device, and that coroutine then calls
				// GetIsAdEnabled; later runs go straight to GetIsAdEnabled.
				if (PlayerPrefs.GetInt (IsDeviceRegistered, 0) == 0) {
					StartCoroutine (RegisterDeviceID_AppID ());
				} else {
					StartCoroutine (GetIsAdEnabled (adNumber));
				}

		}
	}

	IEnumerator GetIsAdEnabled (int index)
	{


		WWW www = new WWW (BaseUrl + "getisadenabledfromappid?AppID=" + AppID.Replace (".", "_DOT_"));
		yield return www;
		Debug.Log (BaseUrl + "getisadenabledfromappid?AppID=" + AppID.Replace (".", "_DOT_"));
		if (www.error != null) {
		} else {
			print (www.text.Replace ("\"", string.Empty));
			// The raw reply is compared here, not the quote-stripped text printed above. Any other
			// reply, or a failed request, leaves the category chain unstarted.
			if (www.text == "1") {
				StartCoroutine (GetCategoryIDFromAppID (AppID.Replace (".", "_DOT_"), index));
				isAdEnabled = true;
			} else {
				isAdEnabled = false;
				portraitButton.SetActive (false);
				LandScapeButton.SetActive (false);
			}

		}
	}

	public IEnumerator GetTexture (string URL, int PromoAppDetailsIndex)
	{
		imageURL = URL;
		// Stores the index passed in; nothing in this class reads PromoAppDetailsIndex1 back.
		PromoAppDetailsIndex1 = PromoAppDetailsIndex;
		WWW www = new WWW (URL);
		yield return www;
		if (www.error != null) {


		} else {
			
			Texture2D texture = www.texture;


			GetComponent<Animator> ().StartPlayback ();
			RimagePortrait.gameObject.SetActive (true);
			RimageLandScape.gameObject.SetActive (true);
			RimageLandScapeBackground.gameObject.SetActive (true);
			RimagePortraitBackground.gameObject.SetActive (true);

			// Any URL containing "gif" anywhere takes the GIF branch, where the downloaded texture
			// goes unused and the GIF player loads the URL itself.
			if (!URL.Contains ("gif")) {
				RimagePortrait.gameObject.SetActive (true);
				RimagePortrait.texture = texture;
				RimageLandScape.texture = texture;

				// Only still images restore the position saved in Start; isPortrait, set by
				// GetOrientation, chooses which button is shown.
				this.gameObject.transform.position = currentPosition;
				if (!isPortrait) {
					portraitButton.SetActive (false);
					LandScapeButton.SetActive (true);

					if (adReadyEvent != null) {
						adReadyEvent (adNumber);
					}
					// Deactivating and reactivating the parent makes Unity run its OnDisable and
					// OnEnable handlers again after the new image is set.
					this.gameObject.transform.parent.gameObject.SetActive (false);
					this.gameObject.transform.parent.gameObject.SetActive (true);
					this.gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (transform.parent.GetComponent<RectTransform> ().sizeDelta.x, transform.parent.GetComponent<RectTransform> ().sizeDelta.y - transform.parent.GetComponent<RectTransform> ().sizeDelta.y / 3);

				} else {
					
					this.gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (transform.parent.GetComponent<RectTransform> ().sizeDelta.x - transform.parent.GetComponent<RectTransform> ().sizeDelta.x / 3, transform.parent.GetComponent<RectTransform> ().sizeDelta.y);
					portraitButton.SetActive (true);
					LandScapeButton.SetActive (false);
					if (adReadyEvent != null) {
						adReadyEvent (adNumber);
					}

					this.gameObject.transform.parent.gameObject.SetActive (false);
					this.gameObject.transform.parent.gameObject.SetActive (true);

				}
			} else {
				if (!isPortrait) {
					isGifReady = true;
					portraitButton.SetActive (false);
					LandScapeButton.SetActive (true);

					RimageLandScape.GetComponent<OldMoatGames.AnimatedGifPlayer> ().FileName = URL;
					RimageLandScape.GetComponent<OldMoatGames.AnimatedGifPlayer> ().AutoPlay = true;
					RimageLandScape.GetComponent<OldMoatGames.AnimatedGifPlayer> ().Init ();
					// adReadyEvent is not raised here; for a GIF it fires from GifReady once the
					// player reports OnReady.
					RimageLandScape.GetComponent<OldMoatGames.AnimatedGifPlayer> ().OnReady += GifReady;
					this.gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (transform.parent.GetComponent<RectTransform> ().sizeDelta.x, transform.parent.GetComponent<RectTransform> ().sizeDelta.y - transform.parent.GetComponent<RectTransform> ().sizeDelta.y / 3);

				} else {
					isGifReady = true;
					this.gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (transform.parent.GetComponent<RectTransform> ().sizeDelta.x - transform.parent.GetComponent<RectTransform> ().sizeDelta.x / 3, transform.parent.GetComponent<RectTransform> ().sizeDelta.y);
					portraitButton.SetActive (true);
					LandScapeButton.SetActive (false);

					RimagePortrait.GetComponent<OldMoatGames.AnimatedGifPlayer> ().FileName = URL;
					RimagePortrait.GetComponent<OldMoatGames.AnimatedGifPlayer> ().AutoPlay = true;
					RimagePortrait.GetComponent<OldMoatGames.AnimatedGifPlayer> ().Init ();
					RimagePortrait.GetComponent<OldMoatGames.AnimatedGifPlayer> ().OnReady += GifReady;
				}
			}
		}
	}

	/// <summary>
	/// Each OnReady subscription made in GetTexture leads here, so the event fires once for each
	/// GIF the player finishes loading.
	/// </summary>
	public void GifReady ()
	{
		if (adReadyEvent != null) {
			adReadyEvent (adNumber);
		}
		this.gameObject.transform.parent.gameObject.SetActive (false);
		this.gameObject.transform.parent.gameObject.SetActive (true);
	}


	IEnumerator GetCategoryIDFromAppID (string APPID, int index)
	{
		WWW www = new WWW (BaseUrl + "getcategoryidfromourappid?AppID=" + APPID.Replace (".", "_DOT_"));
		yield return www;
		if (www.error != null) {
		} else {
			print (www.text.Replace ("\"", string.Empty));

			// The quote-stripped reply is passed on as the category ID without further checks.
			string CategoryID = www.text.Replace ("\"", string.Empty);
			StartCoroutine (GetAllAppIDsFromDeviceID (CategoryID));
		}
	}

	IEnumerator GetOrientation (string APPID, int PromoAppDetailsIndex)
	{
		WWW www = new WWW (BaseUrl + "getorientationfromappid?PromoAppID=" + APPID.Replace (".", "_DOT_"));
		yield return www;
		if (www.error != null) {
		} else {
			string Orientation = www.text.Replace ("\"", string.Empty);
			// Any reply other than exactly "Portrait" selects landscape, and a failed request
			// leaves isPortrait and the buttons unchanged.
			if (Orientation == "Portrait") {
				isPortrait = true;
				portraitButton.SetActive (true);
				LandScapeButton.SetActive (false);
			} else {
				isPortrait = false;
				portraitButton.SetActive (false);
				LandScapeButton.SetActive (true);
			}
		}
	}

	IEnumerator GetImageURL (string APPID, int PromoAppDetailsIndex)
	{
		// An ID of "0" or empty ends the chain here, so no texture is loaded and adReadyEvent
		// never fires for this button.
		if (APPID != "0" && APPID != string.Empty) {
			WWW www = new WWW (BaseUrl + "getimagefromappid?PromoAppID=" + APPID.Replace (".", "_DOT_"));
			yield return www;
			if (www.error != null) {
			} else {
				string url_Image = www.text.Replace ("\"", string.Empty);
				StartCoroutine (GetTexture (url_Image, PromoAppDetailsIndex));
			}
		}
	}


	IEnumerator SetAppID_DeviceIDForConversionCount ()
	{


		// Conversion and click reports send the same three values: this app's ID, the promoted
		// ClickedAppID and the cleaned device ID.
		WWW www = new WWW (BaseUrl + 
			"appiddeviceidconversioncount?AppID=" +
			AppID.Replace (".", "_DOT_") +
			"&PromoAppID=" +
			ClickedAppID.Replace (".", "_DOT_") +
			"&DeviceID=" +
			DeviceID_withoutSpecialChars);
		yield return www;
		if (www.error != null) {
		} else {

		}
	}

	IEnumerator IncreaseClickCount ()
	{

		WWW www = new WWW (BaseUrl + 
			"appidclickcount?AppID=" +
			AppID.Replace (".", "_DOT_") +
			"&PromoAppID=" +
			ClickedAppID.Replace (".", "_DOT_") +
			"&DeviceID=" +
			DeviceID_withoutSpecialChars);
		yield return www;
		if (www.error != null) {
			// Both outcomes re-arm OpenURL, so another click is accepted only after this report
			// has finished or failed.
			didOpenURL = false;
		} else {
			didOpenURL = false;
		}
	}

	public IEnumerator IncreaseImpressionCount ()
	{

		WWW www = new WWW (BaseUrl + 
			"appidimpressioncount?AppID=" +
			AppID.Replace (".", "_DOT_") +
			"&PromoAppID=" +
			ClickedAppID.Replace (".", "_DOT_") +
			"&DeviceID=" +
			DeviceID_withoutSpecialChars);
		yield return www;
		if (www.error != null) {
		}
	}


	IEnumerator GetAllAppIDsFromDeviceID (string CategoryID)
	{
		WWW www = new WWW (BaseUrl + "getallappidsfromdeviceid?DeviceID=" + DeviceID_withoutSpecialChars + "&CategoryID=" + CategoryID.Replace ("\"", string.Empty));
		yield return www;

		if (www.error != null) {
			// On failure, the link falls back to the saved URL, or to the store page of
			// defaultAppID when nothing has been saved.
			resultString = PlayerPrefs.GetString (savedURLPlayerPref, BaseUrlForApp + defaultAppID.Replace ("_DOT_", "."));
			resultString = resultString.Replace ("\"", string.Empty);
			resultString = resultString.Replace ("[", string.Empty);
		} else {


			// The list is parsed only while the shared array is null, so later replies are ignored
			// once any instance has filled it.
			if (splittedAppIDsArray == null) {
				resultString = www.text;
				resultString = resultString.Replace ("\"", string.Empty);
				resultString = resultString.Replace ("[", string.Empty);
				resultString = resultString.Replace ("]", string.Empty);

				splittedAppIDsArray = resultString.Split (',');
				if (splittedAppIDsArray.Length > 0) {
					int i = 0;
					// Example: for ["a","\n","b"], the newline at i=1 is removed, i steps back to
					// 0 and then up to 1, and "b" is then found at index 1 of the new array.
					foreach (string appID in splittedAppIDsArray) {
						// Drops entries that are exactly a newline. Each removal shifts later
						// entries left, so the index steps back with them.
						if (appID == "\n") {
							List<string> tmp = new List<string> (splittedAppIDsArray);
							tmp.RemoveAt (i);
							splittedAppIDsArray = tmp.ToArray ();
							i--;

						}
						i++;
						print (appID);
					}
				}
			}
			if (splittedAppIDsArray.Length > 0) {

				// Range with ints excludes the upper bound, so i is always a valid index into the
				// array.
				int i = UnityEngine.Random.Range (0, splittedAppIDsArray.Length);
				ClickedAppID = splittedAppIDsArray [i];
				
				// The last remaining ID is never removed, so once the list is down to one, every
				// later pick reuses it.
				if (splittedAppIDsArray.Length  > 1) {
					List<string> tmp = new List<string> (splittedAppIDsArray);
					tmp.RemoveAt (i);
					splittedAppIDsArray = tmp.ToArray ();

				}

				// Image and orientation requests start together; GetTexture reads whatever
				// isPortrait holds when the image finishes.
				StartCoroutine (GetImageURL (ClickedAppID.Replace (".", "_DOT_"), adNumber));
				StartCoroutine (GetOrientation (ClickedAppID.Replace (".", "_DOT_"), adNumber));
				resultString = ClickedAppID.Replace (".", "_DOT_");
				// The _DOT_ round trip restores the dots, e.g. "com.a.b" gives the store base URL
				// followed by "com.a.b".
				resultString = BaseUrlForApp + resultString.Replace ("_DOT_", ".");
				PlayerPrefs.SetString (savedURLPlayerPref,resultString);

			}

		}
	}

	IEnumerator RegisterNewAppID ()
	{
		WWW www = new WWW (BaseUrl + 
			"registernewappid?AppID=" + 
			AppID.Replace (".", "_DOT_"));
		yield return www;
		if (www.error != null) {
		} else {
			print (www.text.Replace ("\"", string.Empty));
			// A reply of "1" records the new app. If the device is not registered yet,
			// registration is started and AppID is saved under AppIDPlayerPrefs.
			if (www.text == "1") {
				PlayerPrefs.SetInt (IsNewAppIDRegistered, 1);
				if (PlayerPrefs.GetInt (IsDeviceRegistered, 0) == 0) {
					StartCoroutine (RegisterDeviceID_AppID ());
					PlayerPrefs.SetString (AppIDPlayerPrefs, AppID.Replace (".", "_DOT_"));
				}
			}
		}
	}

	IEnumerator RegisterDeviceID_AppID ()
	{


		WWW www = new WWW (BaseUrl + 
			"registerappiddeviceid?AppID=" + 
			AppID.Replace (".", "_DOT_") + 
			"&DeviceID=" + 
			DeviceID_withoutSpecialChars);
		yield return www;
		if (www.error != null) {
		} else {
				// The flag is set only on success, so a failed registration is retried on the next
				// Start.
				PlayerPrefs.SetInt (IsDeviceRegistered, 1);
				StartCoroutine (GetIsAdEnabled (adNumber));

		}
	}

	bool didOpenURL;

	public void OpenURL ()
	{
		// didOpenURL blocks repeat taps until IncreaseClickCount finishes and clears it.
		// resultString is empty before a pick or fallback, so an early tap has no link to open.
		if (!didOpenURL) {
			didOpenURL = true;
			StartCoroutine (IncreaseClickCount ());
			StartCoroutine (SetAppID_DeviceIDForConversionCount ());
			Application.OpenURL (resultString);
		}
	}

	public void deletePrefs ()
	{
		PlayerPrefs.DeleteAll ();
	}
}
