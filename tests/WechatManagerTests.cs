/*
 * Tests WechatManager from both sides: the game calls it directly, and the phone's answers arrive
 * as messages to the WechatManager object. Calls out are checked by the lines that the
 * AndroidJavaObject stub prints, and answers by the popups, jewels and scene loads that follow.
 */
using UnityEngine;
using Xunit;

public class WechatManagerTests : SceneTest
{
	WechatManager Wechat { get { return WechatManager.getInstance; } }

	/* The phone answers through UnitySendMessage to the object "WechatManager". */
	static void Answer(string methodName, string value)
	{
		GameObject.Find("WechatManager").SendMessage(methodName, value);
	}

	[Fact]
	public void StartMakesOneLastingWechatManager()
	{
		Assert.Same(Wechat, GameObject.Find("WechatManager").GetComponent<WechatManager>());
		Assert.Same(Wechat, WechatManager.getInstance);
	}

	[Fact]
	public void LoginReachesTheActivityAndReadsItsAnswers()
	{
		Wechat.WechatAuthoRequest();
		Wechat.PlaformLogin();
		// An http picture address yields one line, while '/0' also prints 'aa'; LoginSucc then
		// loads Intro.
		Answer("LoginResult", "{\"headimgurl\":\"http://img.example/a.png\"}");
		Answer("LoginResult", "{\"headimgurl\":\"/0\"}");
		Answer("LoginSucc", "ok");
		Assert.Equal(new[] { "Android Login()", "Android PlaformLogin()", "img : http://img.example/a.pngaaaaa",
			"img : /0aaaaa", "aa", "LoadScene Intro" }, Lines);
	}

	[Fact]
	public void NotInstalledShowsOneNoticeWhoseButtonClosesItAndOpensTheGuide()
	{
		// 'failed' shows nothing; two 'notinstalled' answers give one notice under Popup, its
		// button closes it and opens the guide, and a later failure shows it again.
		Wechat.LoginFail("failed");
		Assert.Empty(Named("WechatNotice(Clone)"));
		Wechat.LoginFail("notinstalled");
		Wechat.LoginFail("notinstalled");
		GameObject notice = Assert.Single(Named("WechatNotice(Clone)"));
		Assert.Same(GameObject.Find("Popup").transform, notice.transform.parent);
		GameObject.Find("Button (WechatNotice)").SendMessage("OnClick");
		Assert.Empty(Named("WechatNotice(Clone)"));
		Assert.Contains("OpenURL http://game-guide.example/wechat", Lines);
		Wechat.LoginFail("notinstalled");
		Assert.Single(Named("WechatNotice(Clone)"));
	}

	[Fact]
	public void ShareSendsTheSavedStageOrThePicture()
	{
		// The saved stage, 12, is the argument sent when sharing with a friend.
		m_MyInfo.SaveStage = 12;
		Wechat.SendMessageToWechatFriend();
		Wechat.SendMessageToWechatTimeline("shot.png");
		Assert.Equal(new[] { "Android SendMessageWithUrl(12)", "Android ShareTimelineWithUrl(shot.png)" }, Lines);
	}

	[Fact]
	public void SharedHidesTheButtonAddsJewelsAndShowsShareOkUntilClicked()
	{
		// 'false' changes nothing; 'true' removes the share button, adds 10 jewels and shows
		// ShareOk, and two more answers still leave one click handler.
		Answer("ShareResult", "false");
		Assert.NotNull(GameObject.Find("Button (Share)"));
		Assert.Equal(0, m_MyInfo.SaveJewel);
		Answer("ShareResult", "true");
		Assert.Null(GameObject.Find("Button (Share)"));
		Assert.Equal(10, m_MyInfo.SaveJewel);
		GameObject shareOk = Assert.Single(Named("ShareOk(Clone)"));
		Assert.Same(GameObject.Find("Popup").transform, shareOk.transform.parent);
		GameObject.Find("Button (ShareOk)").SendMessage("OnClick");
		Assert.Empty(Named("ShareOk(Clone)"));
		Answer("ShareResult", "true");
		Answer("ShareResult", "true");
		Assert.Single(GameObject.Find("Button (ShareOk)").GetComponent<UIEventTrigger>().onClick);
	}

	[Fact]
	public void PaidPurchaseClosesTheShopOfStageMainElseOfGamePlayAndCreditsThePack()
	{
		// Unpaid, the stub answers an empty string and nothing changes; paid, it answers the
		// index, so pack 2 adds 500 jewels and closes GamePlay's shop; with a StageMain present,
		// pack 3 adds 1000, making 1500 in all, and closes only StageMain's shop.
		GamePlay.Instance.m_Screen = new GameObject("GameShop");
		Wechat.BuyGoods(2);
		Assert.Equal(0, m_MyInfo.SaveJewel);
		Assert.NotNull(GameObject.Find("GameShop"));
		AndroidJavaObject.m_AnswerPaid = true;
		Wechat.BuyGoods(2);
		Assert.Equal(500, m_MyInfo.SaveJewel);
		Assert.Null(GameObject.Find("GameShop"));
		GamePlay.Instance.m_Screen = new GameObject("GameShop");
		new GameObject("StageMain").AddComponent<StageMain>().m_Screen = new GameObject("StageShop");
		Wechat.BuyGoods(3);
		Assert.Equal(1500, m_MyInfo.SaveJewel);
		Assert.Null(GameObject.Find("StageShop"));
		Assert.NotNull(GameObject.Find("GameShop"));
		Wechat.WechatPayment("pkg", "partner", "prepay");
		Assert.Equal("Android WechatPayment(pkg, partner, prepay)", Lines[^1]);
	}

	[Fact]
	public void AdsReachTheActivity()
	{
		Wechat.ShowBanner();
		Wechat.ShowAds();
		Assert.Equal(new[] { "Android ShowBanner()", "Android ShowAds()" }, Lines);
	}
}
