/// <summary>
/// The balls the player and the opponent have equipped.
/// </summary>
public class BallsCustomizationDataManager : Manager<BallsCustomizationDataManager>
{
    private int playerEquippedBall = -1;

    public int OpponentEquippedBall { get; private set; } = -1;

    public void EquipPlayerBall(int ballId)
    {
        playerEquippedBall = ballId;
    }

    public int GetPlayerEquippedBall()
    {
        return playerEquippedBall;
    }

    /// <summary>
    /// False, and nothing equipped, when the id is not a ball.
    /// </summary>
    public bool EquipOpponentBall(int ballId)
    {
        if (!PlayerData.ProductIsBall(ballId))
        {
            return false;
        }
        OpponentEquippedBall = ballId;
        return true;
    }
}
