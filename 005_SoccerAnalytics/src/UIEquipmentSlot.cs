/*
 * An equipment-group slot with selected, locked and hover states. Setup stores the group and its
 * states, sets the icon and redraws the slot. Each redraw picks the backgrounds and icon tint,
 * refreshes a "!" badge for new items in the group that the selected character can use, and
 * records the group on the customize page's alreadySeenNewItemsGroups. A press on an unlocked,
 * unselected slot unloads asset bundles of non-equipped items, plays a click, and hands the slot
 * to UICustomizePage.OnChangeSlot.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIEquipmentSlot : MonoBehaviour {
	//============================
	// Public Parameters
	//============================
	public Image icon;
	public Image bgDown;
	public Image bgUp;
	public Image bgSel;
	public Image bgLocked;
	public Color iconColor;
	public Color iconLockedColor;
	public GameObject newIndicator;
	[HideInInspector]
	public CharacterCustomizationModelSO.EquipmentUIGroups group;
	
	private bool selected = false;
	private bool locked = false;
	private bool isOver = false;
	
	//============================
	// Public Methods
	//============================
	public void Setup (CharacterCustomizationModelSO.EquipmentUIGroups group, bool selected, bool locked, int unlockedLevel) {
		this.group = group;
		this.selected = selected;
		this.locked = locked;
		isOver = false;

		// Sizes the icon to the group sprite's own pixel dimensions.
		Sprite sp = Manager<UIData>.Get().GetCustomizeIcons(group);
		icon.GetComponent<RectTransform>().sizeDelta = new Vector2(sp.rect.width, sp.rect.height);
		icon.sprite = sp;
		icon.gameObject.SetActive(true);
		
		UpdateGfx();
	}
	
	//============================
	// Public Methods
	//============================
	public void SetSelected(bool value) {
		// Locked slots ignore selection changes, so unlock a slot before selecting it.
		if (locked)
			return;
		
		selected = value;
		if(selected) {
			// Rewinding first restarts the icon animation from its beginning on every selection.
			icon.GetComponent<Animation>().Rewind();
			icon.GetComponent<Animation>().Play();
		} else {
			GameUtils.Reset(icon.GetComponent<Animation>());
			icon.GetComponent<Animation>().Stop();
		}
		UpdateGfx();
	}

	public void SetLocked(bool value) {
		// Leaves selected untouched: a selected slot that gets locked shows only bg_locked, and
		// unlocking it brings bg_sel back.
		locked = value;
		
		UpdateGfx();
	}
	
	//============================
	// Signals Methods
	//============================
	public void Signal_OnPressed() {
		if (!UIRoot.IsInputValid)
			return;

		if (locked)
			return;
		
		if (selected)
			return;
		
		// Bundles are unloaded before the page switches to the new slot.
		Manager<soccer.PlayerCustomizationDataManager>.Get().UnloadNonEquippedItemsAssetBundles(true);
		// AUDIO //
		GameAudioManager.Instance.PlaySound("click", false);
		
		UIManager.Instance.ActivePage.GetComponent<UICustomizePage>().OnChangeSlot(this);
	}
	
	public void Signal_OnOver() {
		if (locked)
			return;
		
		if (selected)
			return;
		
		isOver = true;
		UpdateGfx();
	}
	
	public void Signal_OnOut() {
		if (locked)
			return;
		
		if (selected)
			return;
		
		isOver = false;
		UpdateGfx();
	}
	
	//============================
	// Private Methods
	//============================
	private void UpdateGfx() {
		// Locked overrides every other state: only bg_locked is shown and the icon takes
		// iconLockedColor.
		bgUp.gameObject.SetActive(!locked && !selected && isOver);
		bgDown.gameObject.SetActive(!locked && !selected && !isOver);
		bgSel.gameObject.SetActive(!locked && selected);
		bgLocked.gameObject.SetActive(locked);

		if (locked)
			icon.color = iconLockedColor;
		else
			icon.color = iconColor;

		UpdateNewIndicator();
	}
	
	public void UpdateNewIndicator() {
		CharacterFilterFlag currCharFlag = UIRoot.Instance.CustomizePage.GetSelectedCharacter();
		
		List<int> newItems = Manager<UserPlayerPrefsHandler>.Get().GetNewItemsList();
		int x = 0;
		for(int i = 0; i < newItems.Count; i++) {
			CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(newItems[i]);
			// Matches on the item group's own group, not its category, and requires the item's
			// character flags to overlap the selected character's flags.
			if(item.group.group == group && (item.availableForCharacters & currCharFlag) != 0)
				x++;
		}
		
		newIndicator.SetActive(x > 0);
		// The badge shows "!" rather than a count.
		newIndicator.GetComponentInChildren<Text>(true).text = "!";

		// Runs on every redraw, including Setup and hover changes, whether or not any new items
		// matched.
		UIRoot.Instance.CustomizePage.alreadySeenNewItemsGroups.Add(group);
	}
}
