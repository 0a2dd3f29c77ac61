/// <summary>
/// An AchievementFunction subclass whose only member is an empty constructor.
/// </summary>
public class open_bag : AchievementFunction
{
    public open_bag()
	{
	}
}
