/*
 * Maps a bag category to the opening-flow criteria of the same tier. Common, premium and vip each
 * get their own criteria, and every other category falls through to AllBags.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using Object = System.Object;
using Soccer;

public static class BagCategoryExtensions
{
    public static OpenBagSetupData.OpeningFlowCriteria ToCriteriaCategory(this BagData.BagCategory category)
    {
        switch (category)
        {
            case BagData.BagCategory.common:
                return OpenBagSetupData.OpeningFlowCriteria.AllCommon;
            case BagData.BagCategory.premium:
                return OpenBagSetupData.OpeningFlowCriteria.AllPremium;
            case BagData.BagCategory.vip:
                return OpenBagSetupData.OpeningFlowCriteria.AllVip;

        }
        return OpenBagSetupData.OpeningFlowCriteria.AllBags;
    }
}
