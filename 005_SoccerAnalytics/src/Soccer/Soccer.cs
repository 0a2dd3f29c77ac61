namespace Soccer
{
    /// <summary>
    /// Match-wide tuning values and the enums shared by the gameplay classes.
    /// </summary>
    public class Soccer
    {
        /// <summary>
        /// Bot skill levels, from 0 to 5; the bot's scoring rate is weighted by level / 6.
        /// </summary>
        public enum AISkillLevel
        {
            very_easy,
            easy,
            medium,
            hard,
            very_hard,
            ultra_hard
        }

        /// <summary>
        /// none is 0, so a stored move of 0 is never attributed.
        /// </summary>
        public enum specialMoves
        {
            none,
            strong_shot
        }

        /// <summary>
        /// Seconds a target race target stays open, sent by the offline server at game start.
        /// </summary>
        public const float targetWindowTime = 2f;

        /// <summary>
        /// Scales the sideways bulge of a swipe into its lateral input.
        /// </summary>
        public const float lateralInputPower = 1f;

        /// <summary>
        /// Combo decrease per second in target race, set from the game metadata at game start.
        /// </summary>
        public static float comboDiminishingMultiplyer;
    }
}
