using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Card for a bag product, drawn with the sprite of its category plus a count badge. A big offer
/// holding only this card uses the big layout.
/// </summary>
public class UIDailyItemBag : UIDailyDealsItem
{
    [SerializeField]
    private Image icon;

    [SerializeField]
    private GameObject cardCountGO;

    [SerializeField]
    private Text tfCardCount;

    [SerializeField]
    private GameObject smallLayoutGO;

    [SerializeField]
    private GameObject bigLayoutGO;

    public override void OnSetup(DailyDeals.OfferItemData itemData)
    {
        base.OnSetup(itemData);

        // An unknown bag leaves the icon as a previous setup left it.
        BagData bagData = ConfigurationManager.Instance.GetBagInfo(itemData.productId);
        if (bagData != null)
        {
            icon.sprite = Manager<UIData>.Get().GetBagSprite(bagData.category);
        }

        // Same rule as other cards: the badge appears only for quantities above one.
        if (itemData.productQuantity > 1)
        {
            if (cardCountGO.activeSelf == false)
                cardCountGO.SetActive(true);

            tfCardCount.text = "x" + itemData.productQuantity;
        }
        else if (cardCountGO.activeSelf == true)
        {
            cardCountGO.SetActive(false);
        }
    }

    public override void OnUpdate(DailyDeals.OfferItemData itemData)
    {
        OnSetup(itemData);
    }

    public void SetIsBigOffer(bool isBigOffer)
    {
        smallLayoutGO.SetActive(!isBigOffer);
        bigLayoutGO.SetActive(isBigOffer);
    }
}
