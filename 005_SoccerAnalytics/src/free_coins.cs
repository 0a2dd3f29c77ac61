/// <summary>
/// An AchievementFunction subclass that adds only an empty parameterless constructor.
/// </summary>
public class free_coins : AchievementFunction
{
    public free_coins()
	{
	}
}
