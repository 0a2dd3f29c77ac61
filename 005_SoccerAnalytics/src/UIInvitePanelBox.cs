/*
 * Builds an invite panel with a Facebook button, a WhatsApp button and a reward line. Each time
 * the object is enabled, the WhatsApp button's look is refreshed from the current install check,
 * and the reward line is rebuilt from a localized template and a configured coin amount. The click
 * handlers play a sound and hand off to the friends manager or to WhatsApp. If WhatsApp is
 * missing, the click shows an install hint instead.
 */
using UnityEngine;
using UnityEngine.UI;
using StateManagement;

public class UIInvitePanelBox : MonoBehaviour {
  
  public GameObject TitleObject;
  public GameObject ButtonContainerObject;
  public Image WhatsappBackground;
  public Image WhatsappIcon;
  public Text WhatsappText;
  public ShowInfoBalloon WhatsappBalloon;
  
  public GameObject DescriptionObject;
  public Text DescriptionFirstText;
  public Text DescriptionValueText;
  public GameObject DescriptionIconContainer;
  public Text DescriptionSecondText;
  
  public Color whatsappEnabledColor;
  public Color whatsappDisabledColor;
  
  private Material whatsappButtonMaterial;
  
  
  /// <summary>
  /// Runs on every activation, so installing or removing WhatsApp while the panel is hidden is
  /// picked up the next time it is shown.
  /// </summary>
  void OnEnable () {
    SetupButtons();
    SetupDescriptionText();
  }
  
  private void SetupButtons () {
    // Copies the material once per component and assigns the copy back. Setting the effect amount
    // then changes only this button and not other images sharing the original material.
    if (whatsappButtonMaterial == null) {
      whatsappButtonMaterial = GameObject.Instantiate(WhatsappBackground.material);
      WhatsappBackground.material = whatsappButtonMaterial;
    }
    
    // An installed app gets effect amount 0, white icon and text, and the enabled color. A missing
    // app gets effect amount 1, 0.75 grey icon and text, and the disabled color.
    if (WhatsappUtils.IsAppInstalled) {
      SetGreyscaleLevel(whatsappButtonMaterial, 0f);
      WhatsappIcon.color = Color.white;
      WhatsappText.color = Color.white;
      WhatsappBackground.color = whatsappEnabledColor;
    } else {
      SetGreyscaleLevel(whatsappButtonMaterial, 1f);
      WhatsappIcon.color = new Color(0.75f, 0.75f, 0.75f);
      WhatsappText.color = new Color(0.75f, 0.75f, 0.75f);
      WhatsappBackground.color = whatsappDisabledColor;
    }
  }
  
  private void SetGreyscaleLevel(Material material, float level) {
    material.SetFloat("_EffectAmount", level);
  }
  
  
  private void SetupDescriptionText() {
    string friends_invite_reward_facebook = LocalizationManager.Instance.GetLocaleString("friends_invite_reward_facebook");
    // A missing or empty template hides the whole description and skips the reward lookup.
    if (string.IsNullOrEmpty(friends_invite_reward_facebook)) {
      DescriptionObject.SetActive(false);
      return;
    }
    
    
    if (!DescriptionObject.activeSelf) {
      DescriptionObject.SetActive(true);
    }
    
    // The configured reward defaults to 0 when the parameter is absent.
    string rewardValue = ConfigurationManager.Instance.GetGeneralParameter("facebookReferralRewardCoins", 0).ToString();
  
    // The template is split on '$' around the coin value. For example, "Invite and earn $ coins"
    // becomes "Invite and earn ", the value, then " coins". With no '$' only the first text stays
    // visible. Pieces after the second are not shown.
    string[] splittedTexts = friends_invite_reward_facebook.Split('$');
    if (splittedTexts.Length == 1) {
      DescriptionFirstText.text = splittedTexts[0];
      DescriptionValueText.gameObject.SetActive(false);
      DescriptionIconContainer.gameObject.SetActive(false);
      DescriptionSecondText.gameObject.SetActive(false);
    } else if (splittedTexts.Length >= 2) {
      DescriptionFirstText.text = splittedTexts[0];
      
      if (!DescriptionValueText.gameObject.activeSelf) {
        DescriptionValueText.gameObject.SetActive(true);
      }
      DescriptionValueText.text = rewardValue;
      
      if (!DescriptionIconContainer.gameObject.activeSelf) {
        DescriptionIconContainer.gameObject.SetActive(true);
      }
      
      if (!DescriptionSecondText.gameObject.activeSelf) {
        DescriptionSecondText.gameObject.SetActive(true);
      }
      DescriptionSecondText.text = splittedTexts[1];
    }
  }
  
  public void Signal_OnFacebookClick() {
    GameAudioManager.Instance.PlaySound("click");
    PlayWithFriendsManager.Instance.InviteFriendsByNativeSelector();
  }
  
  public void Signal_OnWhatsappClick () {
    GameAudioManager.Instance.PlaySound("click");
    // Without WhatsApp, the install hint uses the balloon if one is assigned and falls back to a
    // toast. It then returns, so no URL is opened and no analytics event is sent.
    if (!WhatsappUtils.IsAppInstalled) {
      if (WhatsappBalloon != null) {
        WhatsappBalloon.Toggle("friends_invite_whatsapp_install");        
      } else {
        UIRoot.Instance.ShowToast("friends_invite_whatsapp_install", Color.white, new Color(0f, 0f, 0f, 0.5f), null);
      }
      return;
    }
    
    string appUrl = ConfigurationManager.Instance.GetWhatsappUrl();
    // The shared message is the localized text, a single space, then the configured app URL.
    WhatsappUtils.OpenApp(LocalizationManager.Instance.GetLocaleString("whatsapp_text") + " " + appUrl);
    
    if (SoccerAnalyticsEvents.Instance != null) {
      SoccerAnalyticsEvents.Instance.OnWhatsappInviteSent();
    }
  }
  
}
