/*
 * Shows one shop product: Setup keeps the given ProductData and writes its id and price into the
 * two text fields. The three animation hooks are empty, so the item appears without any animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIShopDefaultItem: UIShopPurchaseItem
{
    [SerializeField]
    private Text tfProductName;
    [SerializeField]
    private Text tfProductPrice;
    [SerializeField]
    private Image productCurrencyIcon;

    public override void Setup(ProductData purchase)
    {
        this.currentData = purchase;
        tfProductName.text = currentData.id;
        tfProductPrice.text = currentData.price.ToString();
    }

    public override void AnimateEntrance(float delay)
    {
    }

    public override void GetReadyForAnimation()
    {
    }

    public override void AssertNoAnimation()
    {
    }
}
