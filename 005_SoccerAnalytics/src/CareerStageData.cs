/// <summary>
/// One stage of a career chapter with the stars the player holds in it; starsWon is set from the
/// result of the stage's last match.
/// </summary>
public class CareerStageData
{
    public int ID;
    public CareerManager.CareerStageTypes stageType;
    public MiniGameData minigameData;
    public int stars;
    public int starsWon;
    public bool played;

    public bool AlreadyPlayed()
    {
        return played;
    }
}
