/// <summary>
/// Subclasses AchievementFunction, declaring just an empty parameterless constructor, nothing else.
/// </summary>
public class lucky_shot_event : AchievementFunction
{
    public lucky_shot_event()
	{
	}
}
