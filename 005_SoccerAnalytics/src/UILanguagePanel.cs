/*
 * Shows a popup list for choosing the app language, with a "system" entry followed by every
 * configured language. Items reuse the scroller's pooled children first and instantiate extra ones
 * from the prefab. Unused pool children are detached, and the scroll offset and drag limits are
 * sized to the visible area. Clicking an item only changes the pending selection. Confirm applies
 * it, and both confirm and close start the exit animation. Update watches that animation to return
 * to the previous app state and remove the panel.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Collections.Generic;
using DALTETEC.Core;
using StateManagement;

public class UILanguagePanel : MonoBehaviour {
  
  /// <summary>
  /// When set before OnShow, the entry sound is skipped and the popup jumps to the end of
  /// "PopupEnter". OnHide clears it again, so it affects only one showing.
  /// </summary>
  public static bool NoEnterAnim = false;
  
  private bool showFlags = true;
  
  public Image flagStroke;
  
  public Image currentFlag;
  
  public float textWithFlagOffset;
  
  public float textWithoutFlagOffset;
  
  public Text tfCurrentLanguage;
  
  public RectTransform textContainer;
  
  [HideInInspector]
  public List<UILanguageItem> languageItems;
  
  public GameObject LanguageItemPrefab;
  
  public Text tfConfirm;
  
  public RectTransform scrollerContentRectTransform;
  public ScrollerController scrollerController;
  
  public Animator anim;
  
  private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
  
  
  /// <summary>
  /// Ensures the flags setting is read from configuration on the first OnShow only, and later
  /// showings keep that value.
  /// </summary>
  private bool initialized = false;
  private string selectedLangId;
  private bool exiting = false;
  
  public void OnShow() {
    if (!initialized) {
      showFlags = ConfigurationManager.Instance.ParseAreLanguageFlagsEnabled();
      initialized = true;
    }
    tfConfirm.text = LocalizationManager.Instance.GetLocaleString("menu_confirm");
    
    Manager<AppStateManager>.Get().ChangeState(State.Options, "LanguagePanel");
    
    // Languages
    List<string> dataProvider = new List<string>();
    dataProvider.Add("system");
    // "system" is always index 0, so a language's list index is its dictionary position plus one.
    foreach (KeyValuePair<string, Dictionary<string, string>> pair in ConfigurationManager.Instance.LanguageDictionary) {
      dataProvider.Add(pair.Key);
    }
    
    languageItems = new List<UILanguageItem>();
    
    int lsTotal = scrollerController.ItemsPoolSize();
    int activesCount = 0;
    for (int i = 0; i < dataProvider.Count; ++i) {
      GameObject item;
      // The first ItemsPoolSize entries reuse pool children by index. Entries beyond the pool are
      // instantiated and parented under the scroller content with zero position and unit scale.
      if (activesCount < lsTotal) {
        item = scrollerController.GetItemFromPool(activesCount, true);
        item.name = "language_" + dataProvider[i];
        
      } else {
        item = GameObject.Instantiate(LanguageItemPrefab, Vector3.zero, Quaternion.identity) as GameObject;     
        item.name = "language_" + dataProvider[i];
        item.transform.SetParent(scrollerContentRectTransform, false);        
        RectTransform rectTransform = item.GetComponent<RectTransform>();
        rectTransform.anchoredPosition = Vector2.zero;
        rectTransform.localScale = Vector3.one;
      }
      activesCount++;
      
      UILanguageItem languageItem = item.GetComponent<UILanguageItem>();
      languageItem.Setup(this, dataProvider[i], showFlags ? GetFlagSprite(dataProvider[i]) : null);
      languageItems.Add(languageItem);
    }
    
    // deactivate remaining scrollerChildren
    for (int i = lsTotal-1; i >= dataProvider.Count; --i) {
      scrollerController.DeattachChild(i);
    }
    
    // calculate offset
    Vector3[] worldCorners = new Vector3[4];
    scrollerController.GetComponent<RectTransform>().GetWorldCorners(worldCorners);
    float visibleHeight = (worldCorners[1].y - worldCorners[0].y);
    float uiRootScale = UIRoot.Instance.GetComponent<RectTransform>().localScale.y;
    // Converts the visible height from world units into UI units by dividing by the root scale,
    // then subtracts half an item and half a gap. For example, height 4, scale 0.01, itemSize 80
    // and space 10 give 200 - 45 = 155.
    scrollerController.offset = (int)(visibleHeight * 0.5f / uiRootScale - (scrollerController.itemSize * 0.5f + scrollerController.itemsSpace * 0.5f));
    
    scrollerController.Init(dataProvider.Count, 0);
    // The lower drag limit is -0.45. The upper limit is count - 4 + 0.45, so 7 entries allow 3.45.
    // It never drops below 0.45, so 3 entries give 0.45 rather than -0.55.
    scrollerController.SetupMinMaxDragIdx(-0.45f, Mathf.Max(0.45f, dataProvider.Count - 4 + 0.45f));
    
    selectedLangId = LocalizationManager.Instance.SavedLangId;
    // A saved id that is neither "system" nor defined falls back to "en" for display and
    // selection.
    if ((selectedLangId != "system") && !LocalizationManager.Instance.LanguageIsDefined(selectedLangId)) {
      selectedLangId = "en";
    }
    
    int selectedIdx = UpdateLanguageItems();
    // Scrolls so the selection sits five rows below the top. For example, selected index 8 scrolls
    // to 3, and anything up to 5 stays at 0.
    scrollerController.SetScrollActualItemIdx(selectedIdx > 5 ? selectedIdx - 5 : 0);
    
    if (showFlags) {
      flagStroke.gameObject.SetActive(true);
      currentFlag.gameObject.SetActive(true);
      
      currentFlag.sprite = GetFlagSprite(selectedLangId);
      textContainer.anchoredPosition = new Vector2(textWithFlagOffset, textContainer.anchoredPosition.y);
      tfCurrentLanguage.alignment = TextAnchor.MiddleLeft;
    } else {
      flagStroke.gameObject.SetActive(false);
      currentFlag.gameObject.SetActive(false);
      
      textContainer.anchoredPosition = new Vector2(textWithoutFlagOffset, textContainer.anchoredPosition.y);
      tfCurrentLanguage.alignment = TextAnchor.MiddleCenter;
    }
    
    // The header shows a localized "system language" label for "system", and otherwise the
    // language's configured name.
    tfCurrentLanguage.text = selectedLangId.Equals("system") ? LocalizationManager.Instance.GetLocaleString("language_system_language") : ConfigurationManager.Instance.GetLanguageData(selectedLangId, "languageName");
    
    if (!NoEnterAnim) {
      GameAudioManager.Instance.PlaySound("menu_panel");
    }
    
    if (NoEnterAnim) {
      anim.Play("PopupEnter", 0, 1f);  
    } else {
      anim.Play("PopupStart");
    }
    
    anim.SetBool("entering", true);
    
    this.exiting = false;
  }
  
  public void OnHide() {
    UILanguagePanel.NoEnterAnim = false;
  }
  
  /// <summary>
  /// Only changes the pending choice and refreshes highlights. Nothing is saved until confirm.
  /// </summary>
  public void OnLanguageClick(UILanguageItem languageItem, string langId) {
    selectedLangId = langId;
    UpdateLanguageItems();
  }
  
  private Sprite GetFlagSprite(string langId) {
    Sprite result = null;
    
    // For "system", a defined system id longer than two characters becomes a two-letter code. It
    // takes the last two characters when the two-argument check passes, and otherwise the first
    // two. If no flag exists for that code, the first two letters are used. A two-character id is
    // used directly, and an undefined system id shows the "EN" flag.
    if (langId.Equals("system")) {
      if (LocalizationManager.Instance.LanguageIsDefined(LocalizationManager.Instance.SystemLangId)) {
        string langIso = LocalizationManager.Instance.SystemLangId;
        if (LocalizationManager.Instance.SystemLangId.Length > 2) {
          if (LocalizationManager.Instance.LanguageIsDefined(LocalizationManager.Instance.SystemLangId, true)) {
            langIso = LocalizationManager.Instance.SystemLangId.Substring(LocalizationManager.Instance.SystemLangId.Length - 2, 2);
          }
          else {
            langIso = LocalizationManager.Instance.SystemLangId.Substring(0, 2);
          }
          
          if (Manager<UIData>.Get().IsCountryFlagDefined(langIso.ToUpper())) {
            result = Manager<UIData>.Get().GetCountryFlagSprite(langIso.ToUpper());
          }
          else {
            result = Manager<UIData>.Get().GetCountryFlagSprite(LocalizationManager.Instance.SystemLangId.Substring(0, 2).ToUpper());
          }
        }
        else {
          result = Manager<UIData>.Get().GetCountryFlagSprite(LocalizationManager.Instance.SystemLangId.ToUpper());
        }
      }
      else {
        result = Manager<UIData>.Get().GetCountryFlagSprite("EN");
      }
    }
    else {
      // Other languages use the configured "languageIcon" value as the flag key.
      result = Manager<UIData>.Get().GetCountryFlagSprite(ConfigurationManager.Instance.GetLanguageData(langId, "languageIcon"));
    }
    
    return result;
  }
  
  private void ClosePopupInternal() {
    // A second close or confirm returns here, so the animator bool is set only once per showing.
    if (exiting) {
      return;
    }
    exiting = true;
    anim.SetBool("entering", false);
  }
  
  private int UpdateLanguageItems() {
    int result = 0;
    // Returns the index of the last item reporting itself selected, or 0 if none does. Every
    // item's graphics are refreshed either way.
    for (int i = 0, total = languageItems.Count; i < total; ++i) {
      UILanguageItem item = languageItems[i];
      if (item.SetSelected(selectedLangId)) {
        result = i;
      }
      
      item.RefreshGfx(showFlags ? GetFlagSprite(item.GetLangId()): null);
    }
    return result;
  }
  
  
  
  protected void OnBackButtonAction() {
    Signal_OnCloseRelease();
  }
  
  public void Signal_OnCloseRelease() {
    GameAudioManager.Instance.PlaySound("click");
    ClosePopupInternal();
  }
  
  public void Signal_OnConfirmRelease() {
    // Calls ChangeLanguage only when the pending choice differs from the saved id.
    if (LocalizationManager.Instance.SavedLangId != selectedLangId) {
      LocalizationManager.Instance.ChangeLanguage(selectedLangId);
    }
    ClosePopupInternal();
  }
  
  void Update () {
    if (exiting) {
      // After the exit starts, the panel waits until the animator is back in "Base
      // Layer.PopupStart". It then steps the app state back and asks the root to remove it. Until
      // then, Update does nothing.
      if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId) {
        Manager<AppStateManager>.Get().Back(false);
        UIRoot.Instance.RemoveLanguagePanel();
      }
    }
  }
  
}
