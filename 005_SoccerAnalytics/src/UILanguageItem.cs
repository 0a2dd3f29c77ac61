/*
 * A row in a language list. Setup stores the owning panel and language id, then RefreshGfx fills
 * the label and shows or hides the flag. SetSelected highlights the row whose id matches; a click
 * on an unselected row is reported back to the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILanguageItem : MonoBehaviour 
{
	/// <summary>
	/// Both colors are opaque white, so unless they are changed elsewhere, selection shows only
	/// through selectedGo.
	/// </summary>
	public static Color defaultColor = new Color(1, 1, 1, 1f);
	public static Color selectedColor = new Color(1, 1, 1, 1f);

	public GameObject selectedGo;
	public Text tfLabel;
	public RectTransform textContainer;
	/// <summary>
	/// X position of the text container when a flag is shown; the next field is used when
	/// flagSprite is null.
	/// </summary>
	public float textWithFlagOffset;
	public float textWithoutFlagOffset;
	public Image flagStroke;
	public Image flagImage;

	private UILanguagePanel languagePanel;
	private bool selected = false;
	private string langId;


	public void Setup(UILanguagePanel languagePanel, string languageId, Sprite flagSprite)
	{
		this.languagePanel = languagePanel;
		langId = languageId;
		RefreshGfx(flagSprite);
	}

	public void RefreshGfx(Sprite flagSprite)
	{
		// The "system" id gets a localized label instead of a configured language name.
		if (langId.Equals("system"))
		{
			tfLabel.text = LocalizationManager.Instance.GetLocaleString("language_system_language");
		}
		else
		{
			tfLabel.text = ConfigurationManager.Instance.GetLanguageData(langId, "languageName");
		}

		if (flagSprite == null)
		{
			if (flagStroke.gameObject.activeSelf)
			{
				flagStroke.gameObject.SetActive(false);
			}
			if (flagImage.gameObject.activeSelf)
			{
				flagImage.gameObject.SetActive(false);
			}
			textContainer.anchoredPosition = new Vector2(textWithoutFlagOffset, textContainer.anchoredPosition.y);
		}
		else
		{
			if (flagStroke.gameObject.activeSelf == false)
			{
				flagStroke.gameObject.SetActive(true);
			}
			if (flagImage.gameObject.activeSelf == false)
			{
				flagImage.gameObject.SetActive(true);
			}
			flagImage.sprite = flagSprite;
			textContainer.anchoredPosition = new Vector2(textWithFlagOffset, textContainer.anchoredPosition.y);
		}
	}

	public bool SetSelected(string selectedLanguageId)
	{
		// Returns true only for an exact id match, so a caller can find the selected row.
		selected = selectedLanguageId == langId;

		UpdateSelectedGfx();

		return selected;
	}

	public string GetLangId()
	{
		return langId;
	}

	private void UpdateSelectedGfx()
	{
		selectedGo.SetActive(selected);

		tfLabel.color = selected ? selectedColor : defaultColor;
	}

	public void Signal_OnClick()
	{
		// If we're already on this selected, ignore the click interaction
		if (selected)
		{
			return;
		}

		GameAudioManager.Instance.PlaySound("click", false);

		languagePanel.OnLanguageClick(this, langId);
	}
}
