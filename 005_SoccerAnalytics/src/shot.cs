/// <summary>
/// Subclasses AchievementFunction, declaring just an empty parameterless constructor, nothing else.
/// </summary>
public class shot : AchievementFunction
{
    public shot()
	{
	}
}
