/// <summary>
/// One stage of a career chapter: a match of its tier against the bot, with the stars the player
/// holds in it and the prize of its first win; starsWon is set from the result of the stage's last
/// match.
/// </summary>
public class CareerStageData
{
    public int ID;
    public CareerManager.CareerStageTypes stageType;
    public MiniGameData minigameData;
    public int tierId;
    public CostData prize;
    public int stars;
    public int starsWon;
    public bool played;

    public bool AlreadyPlayed()
    {
        return played;
    }
}
