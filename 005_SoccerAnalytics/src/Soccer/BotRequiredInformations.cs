/*
 * Holds the data describing a bot opponent: name, level, AI skill, id, country, last score and
 * ball.
 */
using Soccer;

namespace soccer
{
    public class BotRequiredInformations
    {
        public string botName;
        public int botLevel;
        public Soccer.Soccer.AISkillLevel botDifficulty;
        public string botId;
        public string botCountryCode;
        public int botLastMatchScore;
        public int ballId;
    }
}
