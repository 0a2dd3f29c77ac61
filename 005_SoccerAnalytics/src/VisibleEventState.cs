/*
 * Counts down how long a special event stays visible and, on the update where time runs out,
 * unsets the visible event and raises OnVisibleEventStateUpdated.
 */
using System;

public class VisibleEventState
{
    public event EventHandler OnVisibleEventStateUpdated;
    public int thisEventId;
    public SpecialEventDescription thisEvent;
    public float secsToEndOfVisibility;

    public VisibleEventState(int id, float secsToEndOfVisibility)
    {
        thisEventId = id;
        this.secsToEndOfVisibility = secsToEndOfVisibility;
    }

    public void UpdateTimers(float deltaTime)
    {
        float prevValue = secsToEndOfVisibility;

        if (secsToEndOfVisibility > -1f)
        {
            secsToEndOfVisibility -= deltaTime;
        }

        // Fires only when the timer crosses from positive to zero or below. For example, 0.5 minus
        // a delta of 1 gives -0.5 and fires, while the next call starts from -0.5 and does not
        // fire again.
        if (prevValue > 0f && secsToEndOfVisibility <= 0f)
        {
            Manager<SpecialEventsManager>.Get().UnsetVisibleEvent();

            if (OnVisibleEventStateUpdated != null)
            {
                OnVisibleEventStateUpdated(this, null);
            }

        }
    }
}
