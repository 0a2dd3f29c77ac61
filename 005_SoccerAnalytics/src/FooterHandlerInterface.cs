using System;

/// <summary>
/// A page that shows the footer bar and handles its buttons.
/// </summary>
public interface FooterHandlerInterface
{
	void Initialize();

	void Setup();

	void OnHide();

	void OnHomeClick(object sender, EventArgs e);

	void OnFriendClick(object sender, EventArgs e);

	void OnCustomizeClick(object sender, EventArgs e);

	void OnShopClick(object sender, EventArgs e);
}
