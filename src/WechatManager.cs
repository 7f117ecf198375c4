/*
 * Bridges the game to native Android code for WeChat login and sharing, payment, purchases,
 * banners and ads. Public methods forward calls to the current Unity activity, while private
 * handlers take the string results. The singleton is created on first access to getInstance and
 * kept across scene loads. Awake fetches the activity object that every outgoing call uses.
 * Results add jewels in MyInfo after a share, open popups under the scene's Popup object, or pass
 * purchases to StageMain or GamePlay.
 */
using UnityEngine;
using System.Collections.Generic;

public class WechatManager : MonoBehaviour {

	AndroidJavaObject curActivity;
	GameObject wechatpopup;
	GameObject shareokpopup;

	private static WechatManager _instance = null;

	public static WechatManager getInstance 
	{
		get 
		{
			if(_instance == null)
			{
				GameObject obj = new GameObject("WechatManager");
				_instance = (WechatManager)obj.AddComponent(typeof(WechatManager));
				DontDestroyOnLoad(obj);
			}
			return _instance;
		}

	}

	// Use this for initialization
	void Awake () 
	{
		// Gets UnityPlayer.currentActivity through the Android Java bridge, which exists only in
		// an Android player.
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		curActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
	}

	public void WechatAuthoRequest()
	{
		curActivity.Call ("Login");
	}

	public bool isInstalledWechatApplication()
	{
		return true;
	}

	public void SendMessageToWechatFriend()
	{
		// Sends the saved stage number from MyInfo to the native SendMessageWithUrl method.
		curActivity.Call ("SendMessageWithUrl", MyInfo.Instance.SaveStage);
	}

	public void SendMessageToWechatTimeline(string picture)
	{
		curActivity.Call ("ShareTimelineWithUrl", picture);
	}

	public void SendCaptureToWechatTimeline(string webUrl)
	{
	}

	private void LoginResult(string result)
	{
		// The reply must parse to a dictionary containing headimgurl, or the indexer throws.
		Dictionary<string, object> respJson = Brasavel.MsJson.Deserialize(result) as Dictionary<string, object>;

		Debug.Log ("img : " + respJson["headimgurl"].ToString() + "aaaaa");
		string img = respJson["headimgurl"].ToString();
		if (img == "/0") {
			
			Debug.Log ("aa");
			img = string.Empty;
		}
	}

	private void LoginCancel (string result)
	{
	}
	public void LoginFail (string result)
	{
		// Only the "notinstalled" result builds the notice, and only when one is not already open.
		if (result == "notinstalled") {
			Debug.Log ("wechat not installed");
			if (wechatpopup != null) {
				return;
			}
			GameObject popupObject = GameObject.Find("Popup"); 
			wechatpopup = (GameObject)Instantiate (Resources.Load ("Prefabs/Popup/WechatNotice"));
			wechatpopup.transform.parent = popupObject.transform;
			wechatpopup.transform.localPosition = new Vector3(0f, 0f, 0f);
			wechatpopup.transform.localScale = new Vector3 (1f, 1f, 1f);

			// The close button is found by its scene name and wired to OKButton through an NGUI
			// UIButtonMessage.
			GameObject CloseBtn = GameObject.Find( "Button (WechatNotice)");
			UIButtonMessage message = CloseBtn.AddComponent<UIButtonMessage>(); 
			message.target = this.gameObject; 
			message.trigger = UIButtonMessage.Trigger.OnClick; 
			message.functionName = "OKButton"; 
		}
	}

	/// <summary>
	/// Closes the notice, then opens an external page in the browser.
	/// </summary>
	private void OKButton() {
		
		Destroy (wechatpopup);
		Application.OpenURL ("http://game-guide.example/wechat");
	}

	private void ShareResult(string result)
	{
		// A successful share hides the share button, adds 10 jewels to the saved total and opens a
		// confirmation popup.
		if (result == "true") {
			GameObject obj_Share = GameObject.Find ("Button (Share)");
			if (obj_Share != null)
			{
				obj_Share.SetActive (false);
			}
			MyInfo.Instance.UpdateJewel (10);

			GameObject popupObject = GameObject.Find("Popup"); 
			shareokpopup = (GameObject)Instantiate (Resources.Load ("Prefabs/Popup/ShareOk"));
			UnityGoExtensions.SetParent(shareokpopup, popupObject);

			GameObject CloseBtn = GameObject.Find( "Button (ShareOk)");
			UIEventTrigger pTrigger = null;
			if (CloseBtn.GetComponent<UIEventTrigger> () == null) {
				pTrigger = CloseBtn.AddComponent<UIEventTrigger>();
			} else {
				pTrigger = CloseBtn.GetComponent<UIEventTrigger> ();
			}
			// Checks for an equal delegate first, so a reused button gets only one OnCloseShareOk
			// handler.
			if (!pTrigger.onClick.Exists (value => value.Equals (new EventDelegate (this, "OnCloseShareOk"))))
			{
				pTrigger.onClick.Add (new EventDelegate (this, "OnCloseShareOk"));
			}
		}
	}

	void OnCloseShareOk(){
		Destroy (shareokpopup);
	}


	public void WechatPayment(string packageValue, string partnerId, string prepayId)
	{
		curActivity.Call ("WechatPayment", packageValue, partnerId, prepayId);
	}

	public void BuyGoods(int selectedItemIndex)
	{
		curActivity.Call ("BuyGoods", selectedItemIndex.ToString());
	}

	private void BuySuccessResult(string selectedItemIndex)
	{
		// Empty results are ignored. StageMain takes precedence over GamePlay, and Convert.ToInt32
		// throws on non-numeric text.
		if (selectedItemIndex != string.Empty) {
			if (StageMain.instance != null) {
				if (StageMain.instance.m_Screen != null) {
					Destroy (StageMain.instance.m_Screen);
				}
				StageMain.instance.OnSuccessCash (System.Convert.ToInt32 (selectedItemIndex));
			} else if (GamePlay.Instance != null) {
				if (GamePlay.Instance.m_Screen != null) {
					Destroy (GamePlay.Instance.m_Screen);
				}

				GamePlay.Instance.OnSuccessCash (System.Convert.ToInt32 (selectedItemIndex));
			}
		}
	}

	public void PlaformLogin()
	{
		curActivity.Call ("PlaformLogin");
	}

	public void ShowBanner()
	{
		curActivity.Call ("ShowBanner");
	}

	public void ShowAds()
	{
		curActivity.Call ("ShowAds");
	}

	private void LoginSucc(string result)
	{			
		// Any login success reloads the Intro scene without reading the result text.
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Intro");
	}
}
