using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the footer bar for the page that handles it and sends that page the bar's clicks.
/// </summary>
public class FooterManager : MonoBehaviour
{
	public static FooterManager Instance;

	public FooterBar Footer;

	private void Awake()
	{
		Instance = this;
	}

	public void Setup(GameObject handlerGo, FooterBar.FooterStatus status)
	{
		FooterHandlerInterface handler = handlerGo.GetComponent<FooterHandlerInterface>();
		Listen(Footer.BtnMain, () => handler.OnHomeClick(Footer, EventArgs.Empty));
		Listen(Footer.BtnShop, () => handler.OnShopClick(Footer, EventArgs.Empty));
		Listen(Footer.BtnCustomize, () => handler.OnCustomizeClick(Footer, EventArgs.Empty));
		Listen(Footer.BtnFriend, () => handler.OnFriendClick(Footer, EventArgs.Empty));

		Footer.SetStatus(status);
		Footer.gameObject.SetActive(true);
		RequestUpdate();
	}

	private static void Listen(Button button, UnityEngine.Events.UnityAction onClick)
	{
		button.onClick.RemoveAllListeners();
		button.onClick.AddListener(onClick);
	}

	public void HideBar()
	{
		Footer.gameObject.SetActive(false);
	}

	/// <summary>
	/// The shop button's balloon and mark are worked out again.
	/// </summary>
	public void RequestUpdate()
	{
		Footer.shopButton.Setup();
	}
}
