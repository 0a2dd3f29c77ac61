/*
 * Keeps the outcome of one spin-and-win for analytics: whether it was a gold spin, the prize type
 * and amount, where it was placed and whether it was skipped. It also counts gold and free spins
 * completed since the last Clear. OnSpinAndWinReceived records the spin, and then either
 * OnSpinAndWinDone adds to the matching counter or OnSpinAndWinDismissed clears the prize and
 * marks the spin as skipped.
 */
using System;


namespace SoccerAnalytics.EventsData
{
    public class SpinWinData
    {
        public int prizeAmount { get; private set; }
        public string prizeType { get; private set; }
        public bool spinSkipped { get; private set; }
        public bool isGoldSpin { get; private set; }
        public string placement { get; private set; }

        /// <summary>
        /// These counters go back to 0 in Clear, so they count only completed spins since the last
        /// reset.
        /// </summary>
        public int previousFreeSpin { get; private set; }
        public int previousGoldSpin { get; private set; }


        public SpinWinData()
        {
            Clear();
        }

        public void Clear()
        {
            prizeType = String.Empty;
            prizeAmount = 0;
            spinSkipped = false;
            isGoldSpin = false;
            placement = String.Empty;
            previousFreeSpin = 0;
            previousGoldSpin = 0;
        }

        public void SetPlacement(string placement)
        {
            this.placement = placement;
        }

        /// <summary>
        /// Does not reset spinSkipped, so a skip flag set earlier stays until Clear.
        /// </summary>
        public void OnSpinAndWinReceived(bool isGoldSpin, string prizeType, int prizeAmount)
        {
            this.isGoldSpin = isGoldSpin;
            this.prizeType = prizeType;
            this.prizeAmount = prizeAmount;
        }

        public void OnSpinAndWinDone()
        {
            // Uses the isGoldSpin value stored by the last OnSpinAndWinReceived; with none since
            // Clear, it counts a free spin.
            if (isGoldSpin)
            {
                previousGoldSpin += 1;
            }
            else
            {
                previousFreeSpin += 1;
            }
        }

        /// <summary>
        /// isGoldSpin stays set, so a later OnSpinAndWinDone would still add to the counter for
        /// that kind of spin.
        /// </summary>
        public void OnSpinAndWinDismissed()
        {
            prizeType = String.Empty;
            prizeAmount = 0;
            spinSkipped = true;
        }
    }
}
