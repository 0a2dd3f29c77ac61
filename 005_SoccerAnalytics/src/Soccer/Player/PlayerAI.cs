using UnityEngine;
using soccer;

namespace Soccer.Player
{
    /// <summary>
    /// The bot that plays the opponent's seat. Its choices are drawn from the match's generator and
    /// get better with its skill level. Enabled, it shoots at the targets of a target race on its
    /// own; in penalty kicks it shoots and dives when the turn asks it to.
    /// </summary>
    [AddComponentMenu("Soccer/Player/PlayerAI")]
    public class PlayerAI : MonoBehaviour
    {
        public Soccer.AISkillLevel skillLevel = Soccer.AISkillLevel.medium;

        // Seconds between the bot's shots in a target race, slower for a weaker bot.
        private const float SlowestShotInterval = 6f;
        private const float FastestShotInterval = 3f;

        private float nextShotTime;

        private float Skill
        {
            get { return (int)skillLevel / 5f; }
        }

        // The bot waits until its match activates it.
        private void Awake()
        {
            enabled = false;
        }

        private void OnEnable()
        {
            nextShotTime = Time.time + Mathf.Lerp(SlowestShotInterval, FastestShotInterval, Skill);
        }

        private void Update()
        {
            GameplayManager gameplayManager = GameplayManager.Get();
            if (gameplayManager.GetStateData().gameType != GameplayManager.GameType.Targets || Time.time < nextShotTime)
                return;

            // A new turn of the bot's: its shot's report ends it.
            nextShotTime = Time.time + Mathf.Lerp(SlowestShotInterval, FastestShotInterval, Skill);
            ServerConnection.Instance.AITurnEnded = false;
            gameplayManager.OnBotTargetShot(gameplayManager.GetStateData().universalRandom.NextDouble() < 0.3 + 0.4 * Skill);
        }

        /// <summary>
        /// The bot's penalty: a point of the goal plane, off target now and then, and a strength.
        /// </summary>
        public PlayerShots.ShotData ChooseShot(System.Random random)
        {
            float spread = 1.15f - 0.1f * Skill;
            PlayerShots.ShotData shot = new PlayerShots.ShotData();
            shot.finalTarget = new Vector3((float)(random.NextDouble() * 2.0 - 1.0) * GameplayManager.GoalHalfWidth * spread, (float)random.NextDouble() * GameplayManager.GoalHeight * spread, 0f);
            shot.strength = Mathf.Lerp(0.3f, 1f, (float)random.NextDouble() * 0.5f + 0.5f * Skill);
            shot.directShot = true;
            return shot;
        }

        /// <summary>
        /// The bot in goal reads the shot now and then, more often with more skill, and otherwise
        /// dives to a point of its own choice.
        /// </summary>
        public goalkeeper_outcome ChooseDive(PlayerShots.ShotData shot, System.Random random)
        {
            Vector3 dive;
            if (random.NextDouble() < 0.2 + 0.4 * Skill)
                dive = shot.finalTarget;
            else
                dive = new Vector3((float)(random.NextDouble() * 2.0 - 1.0) * GameplayManager.GoalHalfWidth, (float)random.NextDouble() * GameplayManager.GoalHeight, 0f);

            goalkeeper_outcome outcome = new goalkeeper_outcome();
            outcome.target = ServerConnection.Instance.ConvertVectorForPB(dive);
            outcome.player_id = Manager<OtherUserDataStorage>.Get().GetOpponentIdForServer();
            return outcome;
        }
    }
}
