/// <summary>
/// An AchievementFunction subclass that adds only an empty parameterless constructor.
/// </summary>
public class match_end : AchievementFunction
{
    public match_end()
	{
	}
}
