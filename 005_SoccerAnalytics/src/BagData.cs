/*
 * Holds a bag's id, tag and category, which is common by default, plus its item, premium-card and
 * vip-card counts, which start at zero.
 */
using UnityEngine;
using Soccer;

public class BagData
{
    public int id;
    public string tag;
    public enum BagCategory { common, commonsOver, premium, vip, legendary, commonPromo, premiumPromo, vipPromo, timedCommon, timedPremium, timedVip, tutorial }
    public BagCategory category = BagCategory.common;
    public int ItemNumber = 0;
    public int premiumCards = 0;
    public int vipCards = 0;

    public void PrintDatas()
    {
    }
}
