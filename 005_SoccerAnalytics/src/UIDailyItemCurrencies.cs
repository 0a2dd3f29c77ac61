using DALTETEC.Core;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Card for a soft or hard currency product, with the amount given. A big offer holding only this
/// card uses the big layout.
/// </summary>
public class UIDailyItemCurrencies : UIDailyDealsItem
{
    [SerializeField]
    private Image icon;

    [SerializeField]
    private Text tfAmount;

    [SerializeField]
    private GameObject smallLayoutGO;

    [SerializeField]
    private GameObject bigLayoutGO;

    public override void OnSetup(DailyDeals.OfferItemData itemData)
    {
        base.OnSetup(itemData);

        bool isHardCurrency = PlayerData.ProductIsHardCurrency(itemData.productId);
        icon.sprite = isHardCurrency ? Manager<UIData>.Get().hardCurrencyBaseIcon : Manager<UIData>.Get().softCurrencyBaseIcon;
        tfAmount.text = StringUtils.FormatGroupSeparator(itemData.productQuantity);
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
