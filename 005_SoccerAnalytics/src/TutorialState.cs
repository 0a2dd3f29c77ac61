/// <summary>
/// One step of the tutorial; the TutorialManager enters, steps and leaves it.
/// </summary>
public class TutorialState
{
    public virtual void OnEnter()
    {
    }

    public virtual void OnExit()
    {
    }

    public virtual void OnInterrupt()
    {
    }

    public virtual void OnStep(int step)
    {
    }
}
