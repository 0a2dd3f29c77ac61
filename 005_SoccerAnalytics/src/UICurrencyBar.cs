using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;

/// <summary>
/// Shows the player's coins (soft currency) and cash (hard currency), each with a plus button
/// that leads to the shop. A lerping amount counts towards a new value instead of jumping to it.
/// </summary>
public class UICurrencyBar : MonoBehaviour
{
	// Share of the remaining difference a lerping amount covers each second.
	private const float LERP_SPEED = 4f;

	public Text tfSoftCurrency;
	public Text tfHardCurrency;
	public GameObject softCurrencyPlusButton;
	public GameObject hardCurrencyPlusButton;

	public bool LerpingSoftCurrencyEnabled { get; set; }
	public bool LerpingHardCurrencyEnabled { get; set; }

	// While false, UpdateInterface leaves the amounts as they are.
	public bool UpdateInterfaceEnabled = true;

	private float shownSoftCurrency;
	private float shownHardCurrency;
	private ulong softCurrency;
	private ulong hardCurrency;

	/// <summary>
	/// Reads both amounts again; without lerp they are shown at once.
	/// </summary>
	public void UpdateCurrencyBar(bool lerp = true)
	{
		softCurrency = PlayerData.Instance.userData.softCurrency.Value;
		hardCurrency = PlayerData.Instance.userData.hardCurrency.Value;
		if (!lerp || !LerpingSoftCurrencyEnabled)
			shownSoftCurrency = softCurrency;
		if (!lerp || !LerpingHardCurrencyEnabled)
			shownHardCurrency = hardCurrency;
		ShowAmounts();
	}

	public void UpdateInterface()
	{
		if (UpdateInterfaceEnabled)
			UpdateCurrencyBar();
	}

	public void UpdateInterfaceCurrency(bool soft)
	{
		if (soft)
		{
			softCurrency = PlayerData.Instance.userData.softCurrency.Value;
			if (!LerpingSoftCurrencyEnabled)
				shownSoftCurrency = softCurrency;
		}
		else
		{
			hardCurrency = PlayerData.Instance.userData.hardCurrency.Value;
			if (!LerpingHardCurrencyEnabled)
				shownHardCurrency = hardCurrency;
		}
		ShowAmounts();
	}

	public void EnableSoftCurrencyPlusButton()
	{
		softCurrencyPlusButton.SetActive(true);
	}

	public void DisableSoftCurrencyPlusButton()
	{
		softCurrencyPlusButton.SetActive(false);
	}

	public void EnableHardCurrencyPlusButton()
	{
		hardCurrencyPlusButton.SetActive(true);
	}

	public void DisableHardCurrencyPlusButton()
	{
		hardCurrencyPlusButton.SetActive(false);
	}

	private void Update()
	{
		float step = Mathf.Clamp01(LERP_SPEED * Time.deltaTime);
		shownSoftCurrency = Approach(shownSoftCurrency, softCurrency, step);
		shownHardCurrency = Approach(shownHardCurrency, hardCurrency, step);
		ShowAmounts();
	}

	private static float Approach(float shown, ulong target, float step)
	{
		float next = Mathf.Lerp(shown, target, step);
		// The last unit is closed at once, so the count ends exactly on the amount.
		return Mathf.Abs(target - next) < 1f ? target : next;
	}

	private void ShowAmounts()
	{
		tfSoftCurrency.text = Mathf.RoundToInt(shownSoftCurrency).FormatGroupSeparator();
		tfHardCurrency.text = Mathf.RoundToInt(shownHardCurrency).FormatGroupSeparator();
	}
}
