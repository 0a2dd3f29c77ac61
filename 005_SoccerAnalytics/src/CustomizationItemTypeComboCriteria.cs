/// <summary>
/// No named values: any value comes from a cast, and the default is zero.
/// </summary>
public enum CustomizationItemTypeComboCriteria
{
}
