/// <summary>
/// Cup won at a prize stage. The value minus one indexes the cup variant in the cup prefabs, so
/// None has no variant.
/// </summary>
public enum SpecialEventCup
{
    None,
    Bronze,
    Silver,
    Gold
}
