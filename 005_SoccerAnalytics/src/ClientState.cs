/// <summary>
/// None is 0 and so is the default for an unset field.
/// </summary>
public enum ClientState
{
    None,
    Offline,
    Offgame,
    Playing,
    Rematching
}
