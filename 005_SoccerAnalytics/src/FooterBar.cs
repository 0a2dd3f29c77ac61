using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bar of buttons at the bottom of the main pages; the button of the page shown is not
/// interactable.
/// </summary>
public class FooterBar : MonoBehaviour
{
	public enum FooterStatus
	{
		main,
		shop,
		customize,
		friend,
		otherPage
	}

	public Button BtnMain;
	public Button BtnShop;
	public Button BtnCustomize;
	public Button BtnFriend;
	public FooterShopButton shopButton;

	public void SetStatus(FooterStatus status)
	{
		BtnMain.interactable = status != FooterStatus.main;
		BtnShop.interactable = status != FooterStatus.shop;
		BtnCustomize.interactable = status != FooterStatus.customize;
		BtnFriend.interactable = status != FooterStatus.friend;
	}
}
