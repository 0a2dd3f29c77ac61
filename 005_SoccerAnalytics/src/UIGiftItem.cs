using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the gifts inbox: the friend and what accepting the row does.
/// </summary>
public class UIGiftItem : MonoBehaviour
{
	public Text tfName;
	public Text tfAction;

	private UIGiftData uiGiftData;

	public void Setup(UIGiftData data)
	{
		uiGiftData = data;
		tfName.text = data.giftData.CoreDetails.Name;
		tfAction.text = LocalizationManager.Instance.GetLocaleString("gifting_" + data.giftType.ToString().ToLower());
	}

	public void Signal_OnAcceptRelease()
	{
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.PlayWithFriendsPage.OnAcceptGift(uiGiftData);
	}
}
