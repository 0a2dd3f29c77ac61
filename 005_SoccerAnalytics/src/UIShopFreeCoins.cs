/*
 * Shop row item for a timed free-coins bonus. Setup shows either the collect button or a sold-out
 * panel, depending on whether the bonus is ready. Pressing the button sends the request and fades
 * in a waiting overlay; the section then forwards the server answer to OnFreeCoinsReceived, which
 * grants the coins locally and brings the sold-out panel back. While that panel is active, Update
 * counts down to the next bonus and, once it is ready, runs a coroutine that plays the panel's
 * exit clip and restarts the star effect.
 */
using System.Collections;
using DALTETEC.Math;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIShopFreeCoins : UIShopPurchaseItem 
{
    [SerializeField] private Text tfName;
    [SerializeField] private Text tfValue;
    [SerializeField] private Text tfBtLabel;

    [SerializeField] private GameObject soldOutPanel;
    [SerializeField] private Text tfComebackIn;
    [SerializeField] private Text tfTimer;
    [SerializeField] private Animation soldOutPanelAnim;
    [SerializeField] private AnimationClip exitAnimClip;
    [SerializeField] private Animation anim;
    [SerializeField] private Image coinsIcon;
    
    [SerializeField] private ParticleSystem collectFxParticleSystem;
    
    [SerializeField] private CanvasGroup waitingCanvasGroup;
    [SerializeField] private GameObject waitingGO;

    [SerializeField] private ParticleSystem starParticle;

    [SerializeField] private Color enabledColor = Color.white;
    [SerializeField] private Color disabledColor = Color.white;

    [SerializeField] private Text collectedText;

    [SerializeField] private GameObject buttonGo;
    
    private Coroutine enterAnimCoroutine;
    private RectTransform animRectTransform;

    /// <summary>
    /// The purchase argument is ignored; all content comes from GameManager and localization, so
    /// the section passes null.
    /// </summary>
    public override void Setup(ProductData purchase)
    {
        if (waitingGO.activeSelf){
            waitingGO.SetActive (false);
        }

        tfName.text = LocalizationManager.Instance.GetLocaleString("menu_free_coins");
        tfValue.text = GameManager.Instance.FreeCoinsBonusAmount().ToString();
        tfBtLabel.text = LocalizationManager.Instance.GetLocaleString("video_ads_progressive_btn_title");
        tfComebackIn.text = LocalizationManager.Instance.GetLocaleString("freecash_collect_in");

        if (GameManager.Instance.IsFreeCoinsBonusReady(true)){
            tfValue.color = enabledColor;
            // Ready: shows the button and hides the collected label.
            ShowCollectedFeedback(false);
        }else{
            tfValue.color = disabledColor;
            // Not ready: with the sold-out panel active, Update starts the countdown.
            OnShowSoldOutPanel();
        }
    }

	/// <summary>
	/// Bound to the button release. The achievement event is sent before the server answers, and
	/// the waiting overlay stays until OnFreeCoinsReceived hides it.
	/// </summary>
	public void Signal_OnGetRelease()
	{
		if (!UIRoot.IsInputValid) {
			return;
		}

        if (SoccerAnalyticsEvents.Instance != null)
        {
            SoccerAnalyticsEvents.Instance.OnUIFreeCoinsButtonClick();
        }
        
		GameAudioManager.Instance.PlaySound ("click");
		
        SendFreeCoinsAchievementEvent(GameManager.Instance.FreeCoinsBonusAmount());
		ServerConnection.Instance.SendFreeCoinsRequest(false);

        waitingGO.SetActive(true);
        StartCoroutine(WaitingAnimation());
	}
    
    private void ShowCollectedFeedback(bool value)
    {
        if (collectedText != null)
        {
            collectedText.gameObject.SetActive(value);
        }

        if (buttonGo != null)
        {
            buttonGo.gameObject.SetActive(!value);
        }
    }

    /// <summary>
    /// Adds the bonus amount to the player's soft currency and broadcasts UpdateInterface so
    /// interested components redraw, then shows the collected label.
    /// </summary>
    public void OnFreeCoinsReceived()
    {
        tfValue.color = disabledColor;
        soldOutPanel.GetComponent<Animation>().Play();
        soldOutPanel.SetActive(true);

        StopStarParticle();
        
        if (waitingGO.activeSelf){
            waitingGO.SetActive (false);
        }
        
        if (collectFxParticleSystem != null){
            collectFxParticleSystem.Play();
        }
        
        GameAudioManager.Instance.PlaySound( "menu_button_collect" );

        if (coinsIcon != null)
        {
            // The coin count comes from the third underscore-separated part of the icon sprite
            // name, which must parse as an integer; a name like icon_coins_5 spawns 7 coins.
            string nameSpriteIcon = coinsIcon.sprite.name;
            string[] splitNameString = nameSpriteIcon.Split('_');
            int coinCount = int.Parse (splitNameString[2]);
            UICoinsFeedback.Instance.SpawnCoins(coinCount+2, coinsIcon.transform.position,0.1f);
        }
        
        PlayerData.Instance.AddSoftCurrency(GameManager.Instance.FreeCoinsBonusAmount());
        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);

        ShowCollectedFeedback(true);
    }

    public override void AnimateEntrance(float delay)
    {
        StartCoroutine(EntranceCoroutine(delay));  
    }

    /// <summary>
    /// Relies on Awake having cached animRectTransform.
    /// </summary>
    public override void GetReadyForAnimation()
    {
        animRectTransform.localScale = Vector3.zero;        
    }

    public override void AssertNoAnimation()
    {
        animRectTransform.localScale = Vector3.one;
        animRectTransform.localRotation = Quaternion.Euler(Vector3.zero);
    }

    /// <summary>
    /// Caches the animated object's RectTransform used by GetReadyForAnimation and
    /// AssertNoAnimation.
    /// </summary>
    private void Awake()
    {
        animRectTransform = anim.GetComponent<RectTransform>();
    }

    /// <summary>
    /// Acts only while the sold-out panel is active; the null check on enterAnimCoroutine keeps the
    /// ready animation from starting again each frame while it runs.
    /// </summary>
    private void Update()
    {
        if (soldOutPanel.activeSelf)
        {
            if (GameManager.Instance.IsFreeCoinsBonusReady(true) && enterAnimCoroutine == null)
            {
                tfValue.text = GameManager.Instance.FreeCoinsBonusAmount().ToString();
                tfValue.color = enabledColor;
                
                enterAnimCoroutine = StartCoroutine(FreeCoinsReadyAnimation());
            }
            else
            {
                float remaining = GameManager.Instance.TimeToNextFreeCoinsBonus();

                // A negative remaining time shows 00 instead of a formatted time.
                if (remaining < 0f)
                {
                    tfTimer.text = "00";
                }
                else
                {
                    tfTimer.text = UIRoot.SecondsToTimeString(remaining);
                }
            }
        }
    }
    
    public void OnCollectFeedbackDisappear()
    {
        ShowCollectedFeedback(false);
    }
    
    #region internalMethods

    private void OnShowSoldOutPanel()
    {
        SetActiveSoldOutPanel(true);

        StopStarParticle();

        ShowCollectedFeedback(true);
    }
    
    private void SetActiveSoldOutPanel(bool status)
    {
        if (soldOutPanel == null){
            return;
        }

        if (soldOutPanel.activeSelf != status){
            soldOutPanel.SetActive(status);
        }
    }

    private void StopStarParticle()
    {
        if (starParticle == null){
            return;
        }
        
        if (starParticle.isPlaying){
            starParticle.Stop();
            starParticle.Clear();
        }

        if (starParticle.gameObject.activeSelf){
            starParticle.gameObject.SetActive(false);
        }
    }
    
    private void StartStarParticle()
    {
        if (starParticle == null){
            return;
        }

        if (!starParticle.gameObject.activeSelf){
            starParticle.gameObject.SetActive(true);
        }
        
        if (!starParticle.isPlaying){
            starParticle.Play();
        }
    }
    
    /// <summary>
    /// Sends the free_coins achievement event with the granted amount under the key "amount".
    /// </summary>
    private void SendFreeCoinsAchievementEvent(int amount)
    {
        var data = new Dictionary<string, object>();
        data.Add("amount", amount);
        AchievementsManager.Instance.AchievementEvent<free_coins>(data);
    }
    
	#endregion

    #region coroutines

    /// <summary>
    /// Resets enterAnimCoroutine to null only when it finishes, which lets Update start it again
    /// the next time the panel is shown and the bonus is ready.
    /// </summary>
    private IEnumerator FreeCoinsReadyAnimation()
    {
        soldOutPanelAnim.Play(exitAnimClip.name);
        OnCollectFeedbackDisappear();
        yield return new WaitForSeconds(exitAnimClip.length);
        StartStarParticle();
        soldOutPanel.SetActive(false);
        enterAnimCoroutine = null;
    }

    /// <summary>
    /// Fades the overlay in over 0.2 s; the final assignment sets alpha to exactly 1 because the
    /// last loop step can stop short of it.
    /// </summary>
    private IEnumerator WaitingAnimation()
    {
        waitingCanvasGroup.alpha = 0f;

        float t = 0f;
        while (t <= 0.2f){
            waitingCanvasGroup.alpha = DALTETEC.Math.DALTETECEasing.EaseInQuad(t, 0f, 1f, 0.2f);
            t += Time.deltaTime;
            yield return null;
        }

        waitingCanvasGroup.alpha = 1f;
    }
    
    /// <summary>
    /// After the delay, plays the entrance clip and its sound; nothing plays when no Animation is
    /// assigned.
    /// </summary>
    private IEnumerator EntranceCoroutine(float delay)
    {
        yield return new WaitForSeconds(delay);	
        if (anim != null)
        {
            GameAudioManager.Instance.PlaySound("dd_cards");
            anim.Play("DailyDeals@Enter");
        }
    }

    #endregion
    
    /// <summary>
    /// Stopping the coroutine part-way leaves the panel active; clearing the handle lets Update
    /// start the ready animation again after re-enabling.
    /// </summary>
    private void OnDisable()
    {
        if (enterAnimCoroutine != null)
        {
            StopCoroutine(enterAnimCoroutine);
            enterAnimCoroutine = null;
        }
    }
}
