/*
 * Describes a bot opponent. The constructor stores its name and level and turns a difficulty
 * string into an AI skill level, and ToString joins all three into one readable line.
 */
using System.Text;
using Data;
using Soccer;

public class BotData
{

    public BotData(string name, int level, string difficulty)
    {
        Name = name;
        Level = level;

        // Matching is exact and case-sensitive. For example "ultra_hard" maps to ultra_hard, while
        // "Hard", null or any unknown string falls to the default and yields medium.
        switch (difficulty)
        {
            case "very_easy":
                AiSkillLevel = Soccer.Soccer.AISkillLevel.very_easy;
                break;
            case "easy":
                AiSkillLevel = Soccer.Soccer.AISkillLevel.easy;
                break;
            case "medium":
                AiSkillLevel = Soccer.Soccer.AISkillLevel.medium;
                break;
            case "hard":
                AiSkillLevel = Soccer.Soccer.AISkillLevel.hard;
                break;
            case "very_hard":
                AiSkillLevel = Soccer.Soccer.AISkillLevel.very_hard;
                break;
            case "ultra_hard":
                AiSkillLevel = Soccer.Soccer.AISkillLevel.ultra_hard;
                break;
            default:
                AiSkillLevel = Soccer.Soccer.AISkillLevel.medium;
                break;
        }
    }

    /// <summary>
    /// All three properties are set only in the constructor, so a bot's values cannot change after
    /// creation.
    /// </summary>
    public string Name { get; private set; }

    public int Level { get; private set; }

    public Soccer.Soccer.AISkillLevel AiSkillLevel { get; private set; }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("Name: ").Append(Name);
        sb.Append(", Level: ").Append(Level);
        sb.Append(", Difficulty: ").Append(AiSkillLevel.ToString());
        return sb.ToString();
    }

}
