/*
 * Records what came out of a sport bag for analytics: the bag category, where it was placed, and
 * one entry for each product. OnOpened maps each product to a reportable item ID: skill and ball
 * quantity products are mapped to the ID of their skill or ball, and other products keep their own
 * ID. GetItemIds gives those IDs in the order they were added.
 */
using Soccer;
using System;
using System.Collections.Generic;


namespace SoccerAnalytics.EventsData
{
    public class SportBagData
    {
        public class SportBagItem
        {
            public int itemId { get; private set; }
            public int quantity { get; private set; }
            public string type { get; private set; }


            public SportBagItem(int itemId, int quantity, string type)
            {
                this.itemId = itemId;
                this.quantity = quantity;
                this.type = type;
            }

            /// <summary>
            /// For example, quantity 3, itemId 105 and type "Coins" give "3 105 Coins".
            /// </summary>
            public override string ToString()
            {
                return quantity + " " + itemId + " " + type;
            }            
        }

        public string category { get; set; }
        public string placement { get; set; }
        public List<SportBagItem> items { get; private set; }


        public SportBagData()
        {
            Clear();
        }

        /// <summary>
        /// Builds a new list on each call, so changing the result does not change items.
        /// </summary>
        public List<int> GetItemIds()
        {
            List<int> itemIds = new List<int>();
            foreach (SportBagItem sportBagItem in items)
            {
                itemIds.Add(sportBagItem.itemId);
            }
            
            return itemIds;
        }

        public void Clear()
        {
            category = String.Empty;
            placement = String.Empty;
            // Puts a new list in place of the old one instead of emptying it, so a reference taken
            // earlier keeps its old entries.
            items = new List<SportBagItem>();
        }

        /// <summary>
        /// Appends to items without clearing it first, so calling this twice without Clear adds up
        /// the entries of both bags.
        /// </summary>
        public void OnOpened(string bagCategory, List<BagsProduct> bagList)
        {
            category = bagCategory;

            foreach (BagsProduct product in bagList)
            {
                int itemId;
                // Quantity products are recorded under the ID of their skill or ball, so the
                // report names that skill or ball rather than the quantity product.
                if (PlayerData.ProductIsSkillQuantity(product.id))
                {
                    Skill skillPrize = SkillsManager.Instance.GetSkillByQuantityId(product.id);
                    itemId = skillPrize.ID;
                }
                else if (PlayerData.ProductIsBallQuantity(product.id))
                {
                    BallObj ballPrize = Manager<BallsManager>.Get().GetBallByQuantityId(product.id);
                    itemId = ballPrize.ID;
                }
                else
                {
                    itemId = product.id;
                }

                int quantity = product.quantity;
                string type = product.type.ToString();

                AddSportBagItem(itemId, quantity, type);
            }
        }

        public void AddSportBagItem(int itemId, int quantity, string type)
        {
            items.Add(new SportBagItem(itemId, quantity, type));
        }
    }
}
