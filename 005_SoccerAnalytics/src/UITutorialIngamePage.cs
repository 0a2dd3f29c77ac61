/// <summary>
/// The in-match page of the tutorial.
/// </summary>
public class UITutorialIngamePage : UIPage
{
}
