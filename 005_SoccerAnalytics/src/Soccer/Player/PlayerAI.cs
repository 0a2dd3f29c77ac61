using UnityEngine;

namespace Soccer.Player
{
    /// <summary>
    /// The bot that plays the opponent's seat.
    /// </summary>
    [AddComponentMenu("Soccer/Player/PlayerAI")]
    public class PlayerAI : MonoBehaviour
    {
        public Soccer.AISkillLevel skillLevel = Soccer.AISkillLevel.medium;
    }
}
