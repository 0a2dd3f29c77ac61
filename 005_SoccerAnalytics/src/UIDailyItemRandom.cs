/*
 * Draws a random-reward placeholder. OnSetup looks up the placeholder's type and filter in
 * ConfigurationManager and picks the matching random icon from UIData. It shows a VIP or premium
 * rarity tag with its colour, and hides the tag for the common filter and for skills. A quantity
 * above one adds an "x" count badge, and OnUpdate repeats the whole setup.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDailyItemRandom : UIDailyDealsItem
{
    [SerializeField]
    private Image icon;

    [SerializeField]
    private Text tfRarity;

    [SerializeField]
    private GameObject rarityGO;

    [SerializeField]
    private Image rarityBg;

    [SerializeField]
    private Color premiumColor = Color.white;

    [SerializeField]
    private Color vipColor = Color.white;

    [SerializeField]
    private GameObject cardCountGO;

    [SerializeField]
    private Text tfCardCount;

    public override void OnSetup(DailyDeals.OfferItemData itemData)
    {
        base.OnSetup(itemData);

        // When no placeholder info exists, the icon and rarity tag keep their previous state and
        // only the count badge is updated.
        FakeProductData fakeProductData = ConfigurationManager.Instance.GetProductPlaceholderInfo(itemData.productId);

        if(fakeProductData != null)
        {
            // The tag is enabled up front and hidden again by the branches that show no rarity, so
            // reused views start from a visible tag.
            if(rarityGO.activeSelf == false)
                rarityGO.SetActive(true);
            
            if (fakeProductData.type == FakeProductData.FakeProductType.ball)
            {
                if (fakeProductData.filter == FakeProductData.FakeProductFilter.vip)
                {
                    tfRarity.text = LocalizationManager.Instance.GetLocaleString("items_vip_tag");
                    rarityBg.color = vipColor;
                    icon.sprite = Manager<UIData>.Get().RandomVipBallSprite;
                }
                else if (fakeProductData.filter == FakeProductData.FakeProductFilter.premium)
                {
                    tfRarity.text = LocalizationManager.Instance.GetLocaleString("items_premium_tag");
                    icon.sprite = Manager<UIData>.Get().RandomPremiumBallSprite;
                    rarityBg.color = premiumColor;
                }
                else
                {
                    // Common balls hide the tag; its text and colour keep whatever an earlier
                    // setup left, since they are not visible.
                    if (rarityGO.activeSelf == true)
                        rarityGO.SetActive(false);

                    icon.sprite = Manager<UIData>.Get().RandomCommonBallSprite;
                }
            }
            else if (fakeProductData.type == FakeProductData.FakeProductType.skill)
            {
                icon.sprite = Manager<UIData>.Get().RandomSkillSprite;

                if (rarityGO.activeSelf == true)
                    rarityGO.SetActive(false);
            }
            else if (fakeProductData.type == FakeProductData.FakeProductType.item)
            {
                string sectionTag = " " + LocalizationManager.Instance.GetLocaleString("confirm_random_item");

                if (fakeProductData.filter == FakeProductData.FakeProductFilter.vip)
                {
                    tfRarity.text = LocalizationManager.Instance.GetLocaleString("items_vip_tag");
                    icon.sprite = Manager<UIData>.Get().RandomVipItemSprite;
                    rarityBg.color = vipColor;
                }
                else if (fakeProductData.filter == FakeProductData.FakeProductFilter.premium)
                {
                    tfRarity.text = LocalizationManager.Instance.GetLocaleString("items_premium_tag");
                    icon.sprite = Manager<UIData>.Get().RandomPremiumItemSprite;
                    rarityBg.color = premiumColor;
                }
                else
                {
                    icon.sprite = Manager<UIData>.Get().RandomCommonItemSprite;
                    if (rarityGO.activeSelf == true)
                        rarityGO.SetActive(false);
                }
            }
        }

        // A quantity of 1 or less hides the badge. For example, quantity 3 shows "x3".
        if(itemData.productQuantity > 1)
        {
            if (cardCountGO.activeSelf == false)
                cardCountGO.SetActive(true);

            tfCardCount.text = "x" + itemData.productQuantity;
        }
        else if(cardCountGO.activeSelf == true)
        {
            cardCountGO.SetActive(false);
        }
    }

    /// <summary>
    /// Runs the full setup again, so an updated item can change its type, rarity and count in
    /// place.
    /// </summary>
    public override void OnUpdate(DailyDeals.OfferItemData itemData)
    {
        OnSetup(itemData);
    }
}
