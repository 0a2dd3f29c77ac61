using System;

namespace Soccer.Ball
{
    /// <summary>
    /// The bonuses of one player's ball: the thunder (fireball) and its charge, and the gold
    /// (lucky) ball, which can be granted ahead of the shot that uses it.
    /// </summary>
    [Serializable]
    public class BallBonus
    {
        public bool thunderActive;
        public int thunderProgress;
        public bool goldActive;
        public bool futureGold;

        public void ResetParams()
        {
            thunderActive = false;
            thunderProgress = 0;
            goldActive = false;
            futureGold = false;
        }

        public void SetThunderBonus(bool active, bool playEffect)
        {
            thunderActive = active;
        }

        /// <summary>
        /// Charge in percent, 0 to 100.
        /// </summary>
        public void SetThunderProgress(int percentage)
        {
            thunderProgress = percentage;
        }

        public void SetGoldBonus(bool active)
        {
            goldActive = active;
        }

        public void ActivateFutureGoldBonus()
        {
            futureGold = true;
        }
    }
}
