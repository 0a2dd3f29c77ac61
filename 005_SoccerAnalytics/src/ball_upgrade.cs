/// <summary>
/// Empty subclass of AchievementFunction that adds no fields or behaviour.
/// </summary>
public class ball_upgrade : AchievementFunction
{
    public ball_upgrade()
	{
	}
}
