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
}
