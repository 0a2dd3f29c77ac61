using UnityEngine;

/// <summary>
/// Base of the items of the shop sections: each shows one product and animates its entrance.
/// </summary>
public class UIShopPurchaseItem : MonoBehaviour
{
    protected ProductData currentData;

    public virtual void Setup(ProductData purchase)
    {
        currentData = purchase;
    }

    public virtual void AnimateEntrance(float delay)
    {
    }

    public virtual void GetReadyForAnimation()
    {
    }

    public virtual void AssertNoAnimation()
    {
    }

    // The item is named after the product it was set up with, so a tap can name it.
    private void Start()
    {
        if (currentData != null)
        {
            name = currentData.id;
        }
    }
}
