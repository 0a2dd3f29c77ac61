using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Xunit.Abstractions;
public class TmpProbe : GameTest
{
	readonly ITestOutputHelper o;
	public TmpProbe(ITestOutputHelper o) { this.o = o; }
	[Fact]
	public void Probe()
	{
		var sw = new System.IO.StringWriter(); System.Console.SetOut(sw); System.Console.SetError(sw);
		StartPlayer();
		for (int i = 0; i < 4; i++) { var g = new GameObject("icon" + i); g.AddComponent<Image>().sprite = Sprite.Create(null, new Rect(0,0,1,1), Vector2.zero); UIData.Get().softCurrencyIconGos.Add(g); UIData.Get().hardCurrencyIconGos.Add(g); UIData.Get().softCurrencyIcons.Add(Sprite.Create(null, new Rect(0,0,1,1), Vector2.zero)); UIData.Get().hardCurrencyIcons.Add(Sprite.Create(null, new Rect(0,0,1,1), Vector2.zero));}
		Tap("UIRoot/privacyPolicyPanel Signal_OnAcceptRelease");
		Frames(30, 0.1f);
		Tap("UIRoot/acquisitionFeedback Signal_OnContinueRelease");
		Frames(40, 0.1f);
		UIManager.Instance.RemovePopupFromStack("WhatsNewPopup");
		o.WriteLine("coins " + PlayerData.Instance.userData.softCurrency.Value + " cash " + PlayerData.Instance.userData.hardCurrency.Value);
		UIRoot.Instance.ShowFreeCashPopup(false);
		Frames(2, 0.1f);
		for (int k = 1; k <= 4; k++) {
			Tap("UIRoot/freeCashGo/contentsRoot/Prize" + k + " Signal_OnCollectRelease");
			for (int i = 0; i < 60; i++) { EngineHost.Step(0.1f); System.Threading.Thread.Sleep(5); }
			o.WriteLine("after " + k + ": coins " + PlayerData.Instance.userData.softCurrency.Value + " cash " + PlayerData.Instance.userData.hardCurrency.Value + " idx " + SoccerVideoAds.Instance.ProgressiveVideoAdsProgress + " popup " + UIRoot.Instance.freeCashGo.activeSelf + " waiting " + UIRoot.Instance.waitingPanelGo.activeSelf);
		}
		o.WriteLine(sw.ToString());
		Assert.True(false);
	}
}
