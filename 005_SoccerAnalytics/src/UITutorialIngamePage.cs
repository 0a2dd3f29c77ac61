/// <summary>
/// The in-match page of the tutorial's guided shooting race.
/// </summary>
public class UITutorialIngamePage : UIIngamePage
{
}
