/// <summary>
/// Subclasses AchievementFunction, adding nothing but an empty parameterless constructor.
/// </summary>
public class match_start : AchievementFunction
{
    public match_start()
	{
	}
}
