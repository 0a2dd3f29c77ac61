/// <summary>
/// Configuration of one tier (a match type and where it is played), or of a one-off mini game
/// started from the career or the lucky shot.
/// </summary>
public class TierData
{
    public int id;
    public string stageName;
    public int stadiumId;
    public GameManager.GameplayTypes gameplayType;
    public Soccer.GameplayManager.MiniGameType miniGameType;
    public MiniGameData miniGameData;
    public int pointsToWin;
    public int entryCost;
    public int prize;
    public int matchDuration;
    public int turnTimeout;
    public Rate luckyBallRate;
}
