/// <summary>
/// Camera field-of-view values for one game mode.
/// </summary>
[System.Serializable]
public class FovSet {
}
