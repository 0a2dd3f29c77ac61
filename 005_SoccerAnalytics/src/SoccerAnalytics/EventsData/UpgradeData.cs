/*
 * Records the last stat or ball upgrade for analytics: the item ID, its cost, whether hard
 * currency was used, and the kind of upgrade as "stat" or "ball". Each upgrade call overwrites all
 * four values.
 */
using System;


namespace SoccerAnalytics.EventsData
{
    public class UpgradeData
    {
        public int id { get; private set; }
        public string type { get; private set; }
        public int amount { get; private set; }
        public bool isHardCurrency { get; private set; }


        public UpgradeData()
        {
            Clear();
        }

        public void Clear()
        {
            id = 0;
            type = String.Empty;
            amount = 0;
            isHardCurrency = false;
        }

        /// <summary>
        /// upgradeCost is stored as amount, and type tells this upgrade apart from a ball upgrade
        /// with the same ID.
        /// </summary>
        public void OnUpgradeStat(int id, bool isHardCurrency, int upgradeCost)
        {
            type = "stat";
            this.id = id;
            amount = upgradeCost;
            this.isHardCurrency = isHardCurrency;
        }

        public void OnUpgradeBall(int id, bool isHardCurrency, int upgradeCost)
        {
            type = "ball";
            this.id = id;
            amount = upgradeCost;
            this.isHardCurrency = isHardCurrency;
        }
    }
}
