/*
 * A category tab on the customize page. Init finds its child graphics by path, loads the category
 * icon and then draws the tab. Hover and selection flags decide which of three backgrounds is
 * visible. A press forwards the tab to the active UICustomizePage. Each redraw also counts new
 * items in this category that the selected character can use, and shows that count as a badge.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIEquipmentCategory : MonoBehaviour {
	//============================
	// Public Parameters
	//============================
	public Text tfCategoryName;
	public Image icon;
	public GameObject newIndicator;
	public CharacterCustomizationModelSO.EquipmentUICategories cat;

	private Image bgDown;
	private Image bgUp;
	private Image bgSel;
	
	private bool selected = false;
	private bool isOver = false;

	//============================
	// Public Methods
	//============================
	public void Init(CharacterCustomizationModelSO.EquipmentUICategories cat) {
		this.cat = cat;
		
		tfCategoryName = transform.Find("bt/tfName").GetComponent<Text>();
		icon = transform.Find("bt/icon").GetComponent<Image>();
		bgUp = transform.Find("bt/bg_up").GetComponent<Image>();
		bgDown = transform.Find("bt/bg_dn").GetComponent<Image>();
		bgSel = transform.Find("bt/bg_sel").GetComponent<Image>();

		Sprite sp = Manager<UIData>.Get().GetCustomizeCategoryIcon(cat);
		// Sizes the icon to the sprite's own pixel dimensions before assigning it.
		icon.GetComponent<RectTransform>().sizeDelta = new Vector2(sp.rect.width, sp.rect.height);
		icon.sprite = sp;
		icon.gameObject.SetActive(true);
		
		SetName();
		
		UpdateGfx();
	}

	public void SetName () {
		tfCategoryName.text = GameManager.Instance.GetCustomizeUICategoryName(cat);
	}
	
	public void SetSelected(bool value) {
		selected = value;
		// Clears hover so that a tab deselected while under the pointer shows bg_dn instead of a
		// stale bg_up.
		isOver = false;
		UpdateGfx();
	}
	
	//============================
	// Signals Methods
	//============================
	public void Signal_OnPressed() {
		if (!UIRoot.IsInputValid)
			return;

		// A tab that is already selected ignores presses and plays no click sound.
		if (selected)
			return;
		
		// AUDIO //
		GameAudioManager.Instance.PlaySound("click", false);
		
		// Assumes the active page carries a UICustomizePage component.
		UIManager.Instance.ActivePage.GetComponent<UICustomizePage>().OnChangeCategory(this);
	}
	
	public void Signal_OnOver() {
		if (selected)
			return;
		
		isOver = true;
		UpdateGfx();
	}
	
	public void Signal_OnOut() {
		if (selected)
			return;
		
		isOver = false;
		UpdateGfx();
	}
	
	//============================
	// Private Methods
	//============================
	private void UpdateGfx() {
		// Exactly one background is active: bg_sel when selected; otherwise hover picks bg_up or
		// bg_dn.
		bgUp.gameObject.SetActive(!selected && isOver);
		bgDown.gameObject.SetActive(!selected && !isOver);
		bgSel.gameObject.SetActive(selected);
		UpdateNewIndicator();
	}
	
	public void UpdateNewIndicator() {
		CharacterFilterFlag currCharFlag = UIRoot.Instance.CustomizePage.GetSelectedCharacter();
		
		List<int> newItems = Manager<UserPlayerPrefsHandler>.Get().GetNewItemsList();
		int x = 0;
		for(int i = 0; i < newItems.Count; i++) {
			CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(newItems[i]);
			// An item counts only if its group's category is this tab's category and its character
			// flags share at least one bit with the selected character's flags.
			if(item.group.category == cat && (item.availableForCharacters & currCharFlag) != 0)
				x++;
		}
		
		newIndicator.SetActive(x > 0);
		// With three matching items the badge reads "3". With zero the badge is hidden, but its
		// text is still set.
		newIndicator.GetComponentInChildren<Text>(true).text = x.ToString();
	}
}
