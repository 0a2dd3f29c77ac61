/*
 * Runs the in-game overlay for the lucky-shot mode: a wind indicator, a shot-speed readout, a
 * feedback banner, a currency bar and a wind tutorial. OnShow resets the overlay and records where
 * the wind group rests, and UpdateWindUi later glides that group back there from a placeholder.
 * SetUIForTutorial, OnTutorialButtonRelease and OnHide share tutorialWindCoroutine, so only one
 * tutorial sequence runs at a time and any of them can cancel it. OnShow has to run before
 * UpdateWindUi, because until then the glide target is the world origin.
 */
using DALTETEC.Math;
using UnityEngine;
using UnityEngine.UI;

public class UILuckyShotIngame : MonoBehaviour
{
	[Header("Notification")]
	[SerializeField] Image[] imagesToChangeColor;
	[SerializeField] Image baseGlow;
	[SerializeField] Outline textOutline;
	[SerializeField] Text tfFeedback;
	[SerializeField] Animation feedbackAnim;
	[SerializeField] GameObject feedbackContainer;
	
	[Header("Wind")]
	[SerializeField] RectTransform windPlaceHolder;
	[SerializeField] RectTransform windDirection;
	[SerializeField] Text tfWindSpeed;
	[SerializeField] Text windLabel;

	[Header("ShotSpeed")]
	[SerializeField] GameObject playerSwipeSpeedGo;
	[SerializeField] Text swipeSpeed;
	[SerializeField] Slider swipeForce;
	[SerializeField] Image swipeForceArrow;
	[SerializeField] Image swipeForceIcon;
	[SerializeField] Color slowColor;
	[SerializeField] Color mediumColor;
	[SerializeField] Color fastColor;

	[SerializeField] Color slowColorLigt;
	[SerializeField] Color mediumColorLight;
	[SerializeField] Color fastColorLight;

	[SerializeField] GameObject topBar;
	[SerializeField] RectTransform currencyBarPlaceholder;

	[Space]
	[Header("Tutorial")]
	[SerializeField] GameObject tutorialUI;
	[SerializeField] Text tfToolTip;
	[SerializeField] UIElasticInAndOut toolTipAnim;
	[SerializeField] Text tfTapToContinue;
	[SerializeField] Animator handAnimator;
	[SerializeField] Animation windAnim;
	[SerializeField] RectTransform windPlaceholderTutorial;

	/// <summary>
	/// Real speed of the last shot shown by SetTouchSpeed, kept for other code to read.
	/// </summary>
	[HideInInspector] public float shotSpeed;
    /// <summary>
    /// Resting world position of the wind group and the target of AnimateWindUi. Vector3.zero means
    /// it has not been captured yet.
    /// </summary>
    Vector3 windInitialPos;
	/// <summary>
	/// Handle to the running tutorial sequence. It is null when none runs, and the sequence clears
	/// it itself when it finishes.
	/// </summary>
	Coroutine tutorialWindCoroutine;

	void OnShow(UIPage page) {
		// Captured only once, because both wind methods later move the group onto placeholders,
		// and a later capture would record a displaced position.
		if (windInitialPos == Vector3.zero)
		{
            windInitialPos = windDirection.parent.position;
        }

		if (tutorialUI.activeSelf)
			tutorialUI.SetActive(false);

		feedbackContainer.SetActive(false);
		topBar.SetActive(false);
		playerSwipeSpeedGo.SetActive(false);
		windLabel.text = LocalizationManager.Instance.GetLocaleString("career_intro_rules_wind");
	}

	void OnHide(UIPage page) {
		// Stops the tutorial sequence and its tooltip so neither keeps playing on a hidden page.
		if (tutorialWindCoroutine != null) {
			StopCoroutine(tutorialWindCoroutine);
			tutorialWindCoroutine = null;
			toolTipAnim.StopAnimation();
		}
	}

	public void UpdateWindUi(float windSpeed, float angle, bool afterTutorial)
	{
		StartCoroutine(AnimateWindUi(windSpeed, angle, afterTutorial));
	}

    public void HideWindUI()
    {
		// Shrinks the group only if it is showing. The coroutine deactivates it at the end.
		if (windDirection.parent.gameObject.activeSelf)
			StartCoroutine(HideWindAnimation());
    }

    public void SetTouchSpeed(Soccer.Player.PlayerShots lastShot, bool visible = true)
	{
		if (visible) {
			// Inverts speedPercent and floors it at 0. For example, speedPercent 30 gives 70,
			// which is the medium band, and speedPercent 110 gives 0.
			float value = Mathf.Max(100f - lastShot.speedPercent, 0f);
			float realSpeed = lastShot.RealSpeed;
			shotSpeed = realSpeed;

            playerSwipeSpeedGo.SetActive(true);
			swipeSpeed.text = realSpeed.ToString("F0") + "<size=19> km/h</size>";
			// A floor of 15 keeps part of the slider visible even for a value of 0.
			swipeForce.value = Mathf.Max(15f, value);

            // ColorBlock is a struct, so this copy has to be assigned back to the slider
            // afterwards.
            ColorBlock sliderColorBlock = swipeForce.colors;
			swipeForceArrow.color = Color.white;

            // Bands: below 48 is slow with a yellow arrow, 48 up to 80 is medium with a green
            // arrow, and 80 or more is fast with a blue arrow.
            if (value < 48f)
			{
                // Values strictly between 9 and 20 show as 19. For example, 12 shows as 19, while
                // 8 stays at the floor of 15.
                if (value > 9f && value < 20f)
					swipeForce.value = 19f;

				swipeSpeed.color = slowColor;
				sliderColorBlock.disabledColor = slowColor;
				swipeForceArrow.sprite = Manager<UIData>.Get().GetSpeedArrows("yellow");
				swipeForceIcon.color = slowColor;
				// The speed text ends up with the light tint, and the slider and icon keep the
				// stronger one.
				swipeSpeed.color = slowColorLigt;
			}
			else if (value < 80f)
			{
				swipeSpeed.color = mediumColor;
				sliderColorBlock.disabledColor = mediumColor;
                swipeForceArrow.sprite = Manager<UIData>.Get().GetSpeedArrows("green");
				swipeForceIcon.color = mediumColor;
				swipeSpeed.color = mediumColorLight;
			}
			else
			{
				swipeSpeed.color = fastColor;
				sliderColorBlock.disabledColor = fastColor;
                swipeForceArrow.sprite = Manager<UIData>.Get().GetSpeedArrows("blue");
				swipeForceIcon.color = fastColor;
				swipeSpeed.color = fastColorLight;
			}
			swipeForce.colors = sliderColorBlock;
			swipeForce.gameObject.SetActive(true);
		}else
		{
			playerSwipeSpeedGo.gameObject.SetActive(false);
			swipeForce.value = 0f;
		}
    }

	public void StartFeedback(string feedbackText, Color feedbackColor, Color glowColor, float customAlpha = 0.5f)
	{
		if (!feedbackContainer.activeSelf)
			feedbackContainer.SetActive(true);
		
		// The alpha only affects the outline colour. An alpha of exactly 0 also hides the base
		// glow, and any other value makes the glow fully opaque.
		feedbackColor.a = customAlpha;
		
        if (customAlpha == 0f) {
        	Color alphaColor = baseGlow.color;
        	alphaColor.a = 0f;
        	baseGlow.color = alphaColor;
        } else {
	        Color alphaColor = baseGlow.color;
	        alphaColor.a = 1f;      
	        baseGlow.color = alphaColor;   
	    }
    
        for (int i = 0; i < imagesToChangeColor.Length; i++) {
            imagesToChangeColor[i].color = glowColor;
        }

        textOutline.effectColor = feedbackColor;
        tfFeedback.text = feedbackText;
        feedbackAnim.Play();
	}

	public void ShowCurrencyBar()
	{
        topBar.SetActive(true);
        Manager<CurrencyBarManager>.Get().ShowCurrencyBar(currencyBarPlaceholder, false).SetButtonActiveForBoth(false);
    }

	public void HideCurrencyBar()
	{
        topBar.SetActive(false);
        Manager<CurrencyBarManager>.Get().HideCurrencyBar();
    }

	public void SetUIForTutorial(float windSpeed, float angle)
	{
		tfToolTip.text = LocalizationManager.Instance.GetLocaleString("tutorial_wind");

		if (!tutorialUI.activeSelf)
			tutorialUI.SetActive(true);

		Transform windParent = windDirection.parent;
		windParent.gameObject.SetActive(false);
		// Cycling the group off and on also reactivates it if HideWindAnimation left it inactive.
		windParent.gameObject.SetActive(true);

		Vector3 endPos = windPlaceholderTutorial.position;

		windDirection.eulerAngles = new Vector3(0f, 0f, angle);
		tfWindSpeed.text = windSpeed.ToString("F1");
		windParent.position = endPos;
		
        windParent.localScale = Vector3.one * 1.4f;

		// Prevents a second sequence from starting while one is already running.
		if (tutorialWindCoroutine == null)
			tutorialWindCoroutine = StartCoroutine(TutorialUIAnimation());
	}

	public void OnTutorialButtonRelease()
	{
		// The tutorial is marked as seen before the sequence is torn down.
		Manager<LuckyShotManager>.Get().SetTutorialSeen();

		if (tutorialWindCoroutine != null) {
			StopCoroutine(tutorialWindCoroutine);
			tutorialWindCoroutine = null;
			toolTipAnim.StopAnimation();
		}

		windAnim.Stop();

        if (tutorialUI.activeSelf)
        	tutorialUI.SetActive(false);
	}

	System.Collections.IEnumerator AnimateWindUi(float windSpeed, float angle, bool afterTutorial)
	{
		Transform windParent = windDirection.parent;
        windParent.gameObject.SetActive(false);
        windParent.gameObject.SetActive(true);

		Vector3 endPos = windPlaceHolder.position;

		// After the tutorial the group is already at the tutorial placeholder, so it starts from
		// there and skips the grow animation.
		if (afterTutorial) {
            	endPos = windPlaceholderTutorial.position;
         }

        windDirection.eulerAngles = new Vector3(0f, 0f, angle);
		tfWindSpeed.text = windSpeed.ToString("F1");
        windParent.position = endPos;
        windParent.localScale = Vector3.one * 1.4f;

		if (!afterTutorial)
        {
			windAnim.Play("wind_grow");
			yield return new WaitForSeconds(0.8f);
		}
        
		// Exact comparison works because MoveTowards lands exactly on its target. At 8 units per
		// second, a 4-unit gap takes about half a second.
		while (windParent.position != windInitialPos)
		{
			windParent.position = Vector3.MoveTowards(windParent.position, windInitialPos, 8f * Time.deltaTime);
			// The scale eases toward 1 but may not reach it exactly before the position arrives
			// and the loop ends.
			windParent.localScale = Vector3.Lerp(windParent.localScale, Vector3.one, 18f * Time.deltaTime);
			yield return null;
		}
    }

	System.Collections.IEnumerator HideWindAnimation()
	{
		Transform windParent = windDirection.parent;

		float t = 0f;
        while (t < 0.3f)
        {
            // A fixed 0.2 step each frame makes the shrink depend on frame rate. At 60 fps about
            // 18 frames run, which leaves a scale of roughly 0.8^18 ≈ 0.02 before deactivation.
            windParent.localScale = Vector3.Lerp(windParent.localScale, Vector3.zero, 0.2f);
			t += Time.deltaTime;
            yield return null;
        }

        windParent.gameObject.SetActive(false);
    }

	System.Collections.IEnumerator TutorialUIAnimation()
	{
		// Tap-to-continue starts fully transparent and fades in at the end.
		tfTapToContinue.color =  new Color(1f, 1f, 1f, 0f);
		toolTipAnim.gameObject.SetActive(false);

		// Animate
		windAnim.Play("win_pulse");
		// Timeline: the wind pulses for 1 s, the tooltip enters, the pulse stops 0.35 s later, and
		// after another 0.8 s the prompt fades in over 0.3 s.
		yield return new WaitForSeconds(1f);

		toolTipAnim.gameObject.SetActive(true);
		toolTipAnim.StartAnimation();
		yield return new WaitForSeconds(0.35f);
		windAnim.Stop();

		yield return new WaitForSeconds(0.8f);

		//Continue 
		float t = 0f;
		while (t <= 0.3f)
		{
			float newAlpha = DALTETECEasing.EaseInQuad(t, 0f, 1f, 0.3f);
			tfTapToContinue.color = new Color(1f, 1f, 1f, newAlpha);
			t += Time.deltaTime;
			yield return null;
		}
		// Snaps to full opacity, since the last loop step can stop just short of 1.
		tfTapToContinue.color = new Color(1f, 1f, 1f, 1f);

		// Clearing the handle lets SetUIForTutorial start the sequence again.
		tutorialWindCoroutine = null;
	}
}
