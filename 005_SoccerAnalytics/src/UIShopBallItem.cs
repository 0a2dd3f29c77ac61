/*
 * Shows one ball as a shop card, with its name, price and currency icon, level badge, experience
 * bar toward the next level, equipped and sold-out states, and a tap that opens a description
 * panel. A section fills the card with SetupDeal, or Setup when it already has a BallObj.
 * UpdateDeal first redraws the card from the ball's previous quantity and then runs the AddExp
 * coroutine, which counts the bar up to the new quantity one unit at a time. The buyable and
 * updateBuyableGfx fields are shared by UpdateDeal, AddExp and UpdateBuyableGfx, so a card that
 * has just become unbuyable shows its sold-out overlay only after the count-up ends. The entrance
 * and exit methods switch CanvasGroup input on and off and play Animator states or Animation
 * clips.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class UIShopBallItem : UIShopPurchaseItem {
    [SerializeField] Text tfProductName;
    [SerializeField] Text tfProductPrice;
    [SerializeField] Text tfNew;
    [SerializeField] Image productCurrencyIcon;
    [SerializeField] Image ballBackgroundIcon;
    [SerializeField] Image ballIcon;
    [SerializeField] Image barExpIcon;
    [SerializeField] Text tfBallExp;
    [SerializeField] Image expCircle;
    [SerializeField] Text tfLevel;
    [SerializeField] RectTransform soldOutPanel;
    [SerializeField] Text tfSoldOut;
    [SerializeField] GameObject equippedGO;
    [SerializeField] GameObject statusGO;
    [SerializeField] Text equippedText;
    /// <summary>
    /// When true, the price, currency icon, category background and star particle are not set, and
    /// buyability never shows or hides the sold-out overlay.
    /// </summary>
    [SerializeField] bool isPromoDailyDeal = false;

    [SerializeField] private Animation anim;
    [SerializeField] ParticleSystem starParticle;
    [SerializeField] Animation soldOutPanelAnim;
    [SerializeField] GameObject oldGFXExtraGO;
    [SerializeField] GameObject newGFXExtraGO;

    /// <summary>
    /// Indexed by the numeric value of the ball's category, so the array order must follow the
    /// BallCategory enum.
    /// </summary>
    public Sprite[] ballBGs;
    /// <summary>
    /// The slot index that is passed to the description panel when the card is tapped outside
    /// new-deal mode.
    /// </summary>
    int dealIdx = 0;
    BallObj ball;
    public bool buyable;
    /// <summary>
    /// Set by UpdateDeal when the card goes from buyable to unbuyable, and cleared by AddExp once
    /// it has applied the sold-out graphics.
    /// </summary>
    bool updateBuyableGfx = false;
    /// <summary>
    /// False while the ball's icon is not yet available, so UpdateIcon keeps retrying until it is.
    /// </summary>
    bool iconReady = false;
    bool isNewDeal = false;
    string newDealId = string.Empty;

    RectTransform animRectTransform;
    CanvasGroup myCanvasGroup;
    /// <summary>
    /// Set by the exit animation so that AssertNoAnimation does not re-enable input, and cleared
    /// again by AnimateEntrance.
    /// </summary>
    bool waitingForUpdate = false;

    /// <summary>
    /// Stops running coroutines first so an unfinished AddExp count-up cannot overwrite the values
    /// set here, and leaves new-deal mode so taps go to the slot panel. The ball is found by
    /// parsing purchase.id as an int, so the id must be numeric. usePrevValue shows the quantity
    /// from before the latest change. Passing false for updateBuyableGfx leaves the overlay and
    /// input state as they are.
    /// </summary>
    public void SetupDeal(int dealIdx, ProductData purchase, bool buyable, int price, string currency, bool usePrevValue = false, bool updateBuyableGfx = true) {
        StopAllCoroutines();
        isNewDeal = false;

        this.dealIdx = dealIdx;
        this.buyable = buyable;
        ball = Manager<BallsManager>.Get().GetBall(int.Parse(purchase.id));

        tfProductName.text = ball.BallData.BallName;

        UIData uiData = Manager<UIData>.Get();
        BallsManager.UIBallCategoryData ballCategoryData = Manager<UIData>.Get().GetBallCategoryData(ball.BallData.category);

        if (!isPromoDailyDeal) {
            tfProductPrice.text = DALTETEC.Core.StringUtils.FormatGroupSeparator(price);

            if (currency == "coins") {
                productCurrencyIcon.sprite = uiData.softCurrencyBaseIcon;
            } else {
                productCurrencyIcon.sprite = uiData.hardCurrencyBaseIcon;
            }

            ballBackgroundIcon.sprite = ballBGs[(int)ball.BallData.category];
        }

        iconReady = ball.IsBallIconAvailable();
        ballIcon.sprite = ball.GetBallIconForUi();

        // For a level 0 ball the next-level requirement is requested with argument 1, and with 0
        // otherwise.
        int ballQuantity = ball.getQuantity(usePrevValue);
        int levelUpQuantity = ball.getQuantityForTheNextLevel(ball.Level == 0 ? 1 : 0); // buying new reduces previous exp

        // At level 0 the card shows the NEW label, outlined in the category colour, in place of
        // the level and experience status group. At higher levels it is the other way round. The
        // activeSelf checks skip SetActive calls that would change nothing.
        if (ball.Level == 0) {
            if (!tfNew.gameObject.activeSelf) {
                tfNew.gameObject.SetActive(true);
            }

            tfNew.text = LocalizationManager.Instance.GetLocaleString("label_new").ToUpper();
            tfNew.GetComponent<Outline>().effectColor = ballCategoryData.expOutlineColor;

            if (statusGO.gameObject.activeSelf) {
                statusGO.gameObject.SetActive(false);
            }
        } else {
            if (tfNew.gameObject.activeSelf) {
                tfNew.gameObject.SetActive(false);
            }

            if (!statusGO.gameObject.activeSelf) {
                statusGO.gameObject.SetActive(true);
            }
        }

        // A max-level ball shows the localized max label. Otherwise the text is current/needed,
        // with a negative quantity shown as 0, for example -2 with 10 needed gives "0/10".
        tfBallExp.text = ball.Level == ball.BallData.MaxLevel ? LocalizationManager.Instance.GetLocaleString("stats_max") : Mathf.Clamp(ballQuantity, 0, int.MaxValue) + "/" + levelUpQuantity;
        tfLevel.text = ball.Level == 0 ? "0" : ball.Level.ToString();

        barExpIcon.color = ballCategoryData.barsColor;
        expCircle.color = ballCategoryData.barsColor;
        // Bar width is quantity divided by the amount needed, clamped to 0..1: 4 of 10 gives 0.4,
        // and 12 of 10 gives 1. Once the amount needed is reached, green replaces the category
        // colour on the bar and the circle.
        barExpIcon.transform.localScale = new Vector3(Mathf.Clamp((float)ballQuantity / levelUpQuantity, 0, 1), 1, 1);
        if (ballQuantity >= levelUpQuantity) {
            Color greenColor = new Color32(106, 232, 96, 255);
            expCircle.color = greenColor;
            barExpIcon.color = greenColor;
        }

        if (!isPromoDailyDeal && starParticle != null) {
            // Star particles show only for non-common categories, and only while the sold-out
            // panel is not visible in the hierarchy.
            starParticle.gameObject.SetActive(ball.BallData.category != BallJsonData.BallCategory.common && !soldOutPanel.gameObject.activeInHierarchy);
        }

        if (equippedGO != null) {
            // The equipped badge is shown when this ball is the same reference as
            // BallsManager.CurrentBall.
            equippedGO.SetActive(ball == Manager<BallsManager>.Get().CurrentBall);
            equippedText.text = LocalizationManager.Instance.GetLocaleString("ball_equipped");
        }

        if (updateBuyableGfx) {
            UpdateBuyableGfx(this.buyable);
        }

        // Both extra graphics must be assigned. The new-shop configuration flag then decides which
        // of the two is visible.
        if (newGFXExtraGO != null && oldGFXExtraGO != null) {
            bool isNewShopEnabled = ConfigurationManager.Instance.IsNewShopEnabled();
            if (isNewShopEnabled) {
                newGFXExtraGO.SetActive(true);
                oldGFXExtraGO.SetActive(false);
            } else {
                newGFXExtraGO.SetActive(false);
                oldGFXExtraGO.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Fills the card like SetupDeal but sets no price, currency, background or star particle. It
    /// does not stop coroutines and leaves dealIdx and buyable unchanged, so UpdateBuyableGfx works
    /// with the buyable value set earlier. It also tints the level text outline with the category
    /// colour.
    /// </summary>
    public void Setup(BallObj ball, bool usePrevValue = false, bool updateBuyableGfx = true) {
        this.ball = ball;

        tfProductName.text = ball.BallData.BallName;

        UIData uiData = Manager<UIData>.Get();
        BallsManager.UIBallCategoryData ballCategoryData = Manager<UIData>.Get().GetBallCategoryData(ball.BallData.category);

        iconReady = ball.IsBallIconAvailable();
        ballIcon.sprite = ball.GetBallIconForUi();

        int ballQuantity = ball.getQuantity(usePrevValue);
        int levelUpQuantity = ball.getQuantityForTheNextLevel(ball.Level == 0 ? 1 : 0); // buying new reduces previous exp

        if (ball.Level == 0) {
            if (!tfNew.gameObject.activeSelf) {
                tfNew.gameObject.SetActive(true);
            }

            tfNew.text = LocalizationManager.Instance.GetLocaleString("label_new").ToUpper();
            tfNew.GetComponent<Outline>().effectColor = ballCategoryData.expOutlineColor;

            if (statusGO.gameObject.activeSelf) {
                statusGO.gameObject.SetActive(false);
            }
        } else {
            if (tfNew.gameObject.activeSelf) {
                tfNew.gameObject.SetActive(false);
            }

            if (!statusGO.gameObject.activeSelf) {
                statusGO.gameObject.SetActive(true);
            }
        }

        tfBallExp.text = ball.Level == ball.BallData.MaxLevel ? LocalizationManager.Instance.GetLocaleString("stats_max") : Mathf.Clamp(ballQuantity, 0, int.MaxValue) + "/" + levelUpQuantity;
        tfLevel.text = ball.Level == 0 ? "0" : ball.Level.ToString();
        tfLevel.GetComponent<Outline>().effectColor = ballCategoryData.expOutlineColor;

        barExpIcon.color = ballCategoryData.barsColor;
        expCircle.color = ballCategoryData.barsColor;
        barExpIcon.transform.localScale = new Vector3(Mathf.Clamp((float)ballQuantity / levelUpQuantity, 0, 1), 1, 1);
        if (ballQuantity >= levelUpQuantity) {
            Color greenColor = new Color32(106, 232, 96, 255);
            barExpIcon.color = greenColor;
            expCircle.color = greenColor;
        }

        if (equippedGO != null) {
            equippedGO.SetActive(ball == Manager<BallsManager>.Get().CurrentBall);
            equippedText.text = LocalizationManager.Instance.GetLocaleString("ball_equipped");
        }

        if (updateBuyableGfx) {
            UpdateBuyableGfx(buyable);
        }

        if (newGFXExtraGO != null && oldGFXExtraGO != null) {
            bool isNewShopEnabled = ConfigurationManager.Instance.IsNewShopEnabled();
            if (isNewShopEnabled) {
                newGFXExtraGO.SetActive(true);
                oldGFXExtraGO.SetActive(false);
            } else {
                newGFXExtraGO.SetActive(false);
                oldGFXExtraGO.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Makes the next tap open the new-deal description panel for dealId. A later SetupDeal
    /// switches this mode off again.
    /// </summary>
    public void SetForNewDeal(string dealId) {
        isNewDeal = true;
        newDealId = dealId;
    }

    /// <summary>
    /// Compares references, so only the same BallObj instance counts as a match.
    /// </summary>
    public bool IsSameObj(BallObj newObj) {
        return newObj == ball;
    }

    /// <summary>
    /// Turns a change in the owned quantity into an animation: the card is redrawn as it was before
    /// the change, then counted up.
    /// </summary>
    public void UpdateDeal(int dealIdx, ProductData purchase, bool buyable, int price, string currency) {
        if (this.buyable && !buyable) {
            updateBuyableGfx = true;
        }

        // Redraws from the previous quantity with the old buyability and without touching the
        // overlay, so the bar starts where it was. The new buyability is stored only afterwards,
        // for AddExp to apply at the end.
        SetupDeal(dealIdx, purchase, this.buyable, price, currency, true, false);
        this.buyable = buyable;

        // Counts up by the difference between the current and previous quantity. For example, a
        // PrevQuantity of 3 and a Quantity of 5 animate two units.
        StartCoroutine(AddExp(ball, ball.Quantity - ball.PrevQuantity, true));
    }

    /// <summary>
    /// Called when an asset package finishes loading. It swaps in the icon once it becomes
    /// available and does nothing after that.
    /// </summary>
    public void UpdateIcon() {
        if (!iconReady) {
            iconReady = ball.IsBallIconAvailable();
            if (iconReady) {
                ballIcon.sprite = ball.GetBallIconForUi();
            }
        }
    }

    public void Idle() {
        Animator animator = GetComponent<Animator>();
        if (animator != null) {
            animator.Play("UIShopBallItemIdle");
        }
    }

    /// <summary>
    /// Re-enables input and plays the appear state. myCanvasGroup stays null until Awake or
    /// AnimateEntrance has looked it up.
    /// </summary>
    public void AnimateEntranceWithAnimator() {
        if (myCanvasGroup != null) {
            myCanvasGroup.interactable = true;
            myCanvasGroup.blocksRaycasts = true;
        }

        Animator animator = GetComponent<Animator>();
        if (animator != null) {
            animator.Play("ShopBallItemAppear");
        }
    }

    /// <summary>
    /// Disables input before the disappear state plays, and marks the card as waiting so
    /// AssertNoAnimation does not turn input back on.
    /// </summary>
    public void AnimateExitWithAnimator() {
        if (myCanvasGroup != null) {
            myCanvasGroup.interactable = false;
            myCanvasGroup.blocksRaycasts = false;
        }

        waitingForUpdate = true;

        Animator animator = GetComponent<Animator>();
        if (animator != null) {
            animator.Play("ShopBallItemDisappear");
        }
    }

    /// <summary>
    /// Shows the overlay with the expired text. SetAsSoldOut differs only in the text it shows.
    /// </summary>
    public void SetAsExpired() {
        soldOutPanel.gameObject.SetActive(true);
        if (soldOutPanelAnim != null) {
            soldOutPanelAnim.Play();
        }
        tfSoldOut.text = LocalizationManager.Instance.GetLocaleString("offer_expired");
    }

    public void SetAsSoldOut() {
        soldOutPanel.gameObject.SetActive(true);
        if (soldOutPanelAnim != null) {
            soldOutPanelAnim.Play();
        }
        tfSoldOut.text = LocalizationManager.Instance.GetLocaleString("sold_out");
    }

    /// <summary>
    /// Looks up the CanvasGroup if it is missing, restores full opacity and input, resets the
    /// Animator to idle and clears waitingForUpdate. The delayed Animation entrance is started only
    /// when the object itself is active, because a coroutine cannot run on an inactive object.
    /// </summary>
    public override void AnimateEntrance(float delay) {
        if (myCanvasGroup == null) {
            myCanvasGroup = GetComponent<CanvasGroup>();
        }
        if (myCanvasGroup != null) {
            myCanvasGroup.interactable = true;
            myCanvasGroup.blocksRaycasts = true;
            myCanvasGroup.alpha = 1f;
        }

        Animator animator = GetComponent<Animator>();
        if (animator != null) {
            animator.Play("UIShopBallItemIdle");
        }
        waitingForUpdate = false;

        if (anim != null && gameObject.activeSelf) {
            StartCoroutine(EntranceCoroutine(delay));
        }
    }

    /// <summary>
    /// Shrinks the animated part to zero so the entrance clip starts from nothing.
    /// </summary>
    public override void GetReadyForAnimation() {
        if (animRectTransform != null) {
            animRectTransform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Puts the card straight into its end state: visible and interactive unless an exit is
    /// pending, and the animated part at full scale with no rotation.
    /// </summary>
    public override void AssertNoAnimation() {
        if (myCanvasGroup != null && !waitingForUpdate) {
            myCanvasGroup.alpha = 1f;
            myCanvasGroup.interactable = true;
            myCanvasGroup.blocksRaycasts = true;
        }
        if (anim != null) {
            animRectTransform.localScale = Vector3.one;
            animRectTransform.localRotation = Quaternion.Euler(Vector3.zero);
        }
    }

    /// <summary>
    /// Ignores the tap while UIRoot reports input as invalid.
    /// </summary>
    public void Signal_OnBuyRelease() {
        if (!UIRoot.IsInputValid) {
            return;
        }

        GameAudioManager.Instance.PlaySound("click");
        if (isNewDeal) {
            UIRoot.Instance.ShowShopBallsDescriptionPanelForNewDeal(newDealId);
        } else {
            UIRoot.Instance.ShowShopBallsDescriptionPanel(dealIdx);
        }
    }

    /// <summary>
    /// Animates the experience bar one unit at a time, 0.42 seconds per unit. With usePrevExp the
    /// count starts from the previous quantity. For example, a start of 3, an amount of 2 and 10
    /// needed takes about 0.84 seconds, moving the bar from 0.3 to 0.5 and the text to "4/10" and
    /// then "5/10". Balls at max level skip straight to a full green bar. If updateBuyableGfx is
    /// set, the deferred sold-out graphics are applied at the end.
    /// </summary>
    IEnumerator AddExp(BallObj ballObj, int amount, bool usePrevExp = false) {
        if (ballObj.Level != ballObj.BallData.MaxLevel) {
            Color greenColor = new Color32(106, 232, 96, 255);

            float duration = 0.42f;
            float t = duration;
            int quantity = ballObj.getQuantity(usePrevExp);
            int totalQuantity = ballObj.getQuantityForTheNextLevel();
            int currentQ = quantity;

            tfBallExp.color = Color.white;
            tfLevel.color = Color.white;

            if (currentQ >= totalQuantity) {
                barExpIcon.color = greenColor;
                expCircle.color = greenColor;
            }

            // Runs until every unit is counted. If amount is zero, or if currentQ plus amount is
            // not positive, the loop does not run.
            while (currentQ < quantity + amount && t > 0 && currentQ + amount > 0) {
                // At the start of each unit the text pulses. The bar also pulses when this unit
                // reaches the level-up threshold.
                if (t == duration) {
                    GameUtils.Reset(tfBallExp.transform.parent.GetComponent<Animation>());
                    tfBallExp.transform.parent.GetComponent<Animation>().Stop();
                    tfBallExp.transform.parent.GetComponent<Animation>().Play();
                    if (currentQ + 1 >= totalQuantity) {
                        GameUtils.Reset(barExpIcon.transform.parent.GetComponent<Animation>());
                        barExpIcon.transform.parent.GetComponent<Animation>().Stop();
                        barExpIcon.transform.parent.GetComponent<Animation>().Play();
                    }
                }

                t -= TimeManager.deltaTime;

                if (t > 0.2f) {
                    // The interpolation factor is 0 at t = 0.42 and 1 at t = 0.3. Mathf.Lerp
                    // clamps the factor, so between 0.3 and 0.2 the bar holds at the unit's end
                    // value.
                    float targetScale = Mathf.Lerp(((float)currentQ / totalQuantity), ((float)(currentQ + 1) / totalQuantity), 1 - (t - 0.3f) / (duration - 0.3f));
                    barExpIcon.transform.localScale = new Vector3(Mathf.Clamp01(targetScale), 1, 1);
                }

                // The text and green colour change only once the pulse clip has passed 12% of its
                // normalized time, so they line up with the pulse.
                if (tfBallExp.transform.parent.GetComponent<Animation>()["token_increase_exp_text"].normalizedTime >= 0.12f) {
                    if (currentQ + 1 >= totalQuantity) {
                        barExpIcon.color = greenColor;
                        expCircle.color = greenColor;
                    }
                    tfBallExp.text = (currentQ + 1) + "/" + totalQuantity;
                }

                // When a unit's time has run out, the count moves to the next unit and the timer
                // restarts.
                if (t < 0) {
                    currentQ += 1;
                    t = duration;
                }

                yield return null;
            }

            // Uses the card's ball field, not ballObj.
            tfLevel.text = ball.Level.ToString();
        } else {
            // At max level the bar is drawn full and green, with no count-up.
            barExpIcon.transform.localScale = new Vector3(1, 1, 1);

            Color greenColor = new Color32(106, 232, 96, 255);
            barExpIcon.color = greenColor;
            expCircle.color = greenColor;
        }

        // The sold-out graphics deferred by UpdateDeal are applied here, after the count-up.
        if (updateBuyableGfx) {
            updateBuyableGfx = false;
            UpdateBuyableGfx(buyable);
        }
    }

    /// <summary>
    /// Waits for the given delay before playing the entrance sound and clip, so cards can enter one
    /// after another.
    /// </summary>
    IEnumerator EntranceCoroutine(float delay) {
        if (anim == null) {
            yield break;
        }
        yield return new WaitForSeconds(delay);

        GameAudioManager.Instance.PlaySound("dd_cards");
        anim.Play("DailyDeals@Enter");
    }

    /// <summary>
    /// A ball at max level is treated as unbuyable and gets a full green bar. On a non-promo card,
    /// being unbuyable shows the sold-out overlay, hides the stars and blocks input. Being buyable
    /// hides the overlay but does not turn input back on.
    /// </summary>
    void UpdateBuyableGfx(bool buyable) {
        if (ball.getCurrentLevel() == ball.BallData.MaxLevel) {
            barExpIcon.transform.localScale = new Vector3(1, 1, 1);

            Color greenColor = new Color32(106, 232, 96, 255);
            barExpIcon.color = greenColor;
            expCircle.color = greenColor;

            buyable = false;
        }

        if (!isPromoDailyDeal) {
            if (buyable) {
                soldOutPanel.gameObject.SetActive(false);
            } else {
                soldOutPanel.gameObject.SetActive(true);
                tfSoldOut.text = LocalizationManager.Instance.GetLocaleString("sold_out");

                if (starParticle != null) {
                    starParticle.gameObject.SetActive(false);
                }

                CanvasGroup purchaseCanvasGroup = GetComponent<CanvasGroup>();
                if (purchaseCanvasGroup != null) {
                    purchaseCanvasGroup.interactable = false;
                    purchaseCanvasGroup.blocksRaycasts = false;
                }
            }
        }
    }

    /// <summary>
    /// Left empty; the card is filled through SetupDeal or Setup instead.
    /// </summary>
    public override void Setup(ProductData purchase) {

    }

    /// <summary>
    /// Caches the animated RectTransform and the CanvasGroup that the animation and input methods
    /// rely on.
    /// </summary>
    void Awake() {
        if (anim != null) {
            animRectTransform = anim.GetComponent<RectTransform>();
        }
        myCanvasGroup = GetComponent<CanvasGroup>();
    }
}
