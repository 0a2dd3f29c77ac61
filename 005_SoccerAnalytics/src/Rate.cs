/// <summary>
/// None is zero, so an unset Rate reads as None.
/// </summary>
public enum Rate
{
    None,
    Low,
    Medium,
    High
}
