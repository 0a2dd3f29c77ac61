using System;
using System.Collections.Generic;

/// <summary>
/// The tutorial is a fixed sequence of states. The server keeps the index of the current one and
/// the indices of those completed.
/// </summary>
public class TutorialManager : Manager<TutorialManager>
{
    // The order matches the indices the server stores.
    private readonly List<TutorialState> states = new List<TutorialState>
    {
        new ShootingRaceTutorial(),
        new OpenTimedBagsTutorial(),
        new FreeKicksTutorialMain()
    };

    private int currentIndex = 0;
    private List<int> completedStates = new List<int>();
    // The state entered last, -1 before the first session; a state is entered on the frame after
    // the session state that reaches it, once that state has set up the pages.
    private int enteredIndex = -1;
    private bool enterPending;

    public void SessionStart(int index, List<int> completed)
    {
        currentIndex = index;
        completedStates = new List<int>(completed);

        if (enteredIndex >= 0 && enteredIndex != currentIndex && enteredIndex < states.Count && !completedStates.Contains(enteredIndex))
        {
            states[enteredIndex].OnInterrupt();
        }

        enterPending = IsInTutorial() && enteredIndex != currentIndex;
    }

    private void Update()
    {
        if (!enterPending)
            return;

        enterPending = false;
        enteredIndex = currentIndex;
        states[currentIndex].OnEnter();
    }

    /// <summary>
    /// The current state is done: the server keeps it, and the next one is entered.
    /// </summary>
    public void OnStateDone()
    {
        states[currentIndex].OnExit();
        SoccerAnalyticsEvents.Instance.OnTutorialStateDone();
        if (!completedStates.Contains(currentIndex))
            completedStates.Add(currentIndex);
        currentIndex++;

        soccer.tutorial_shown shown = new soccer.tutorial_shown();
        shown.index = currentIndex;
        shown.completed_states.AddRange(completedStates);
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.tutorial_shown;
        request.tutorial_shown_data = shown;
        ServerConnection.Instance.SendRequest(request, false, true);

        enterPending = IsInTutorial();
    }

    public bool GetStateDone(Type stateType)
    {
        int index = states.FindIndex(s => s.GetType() == stateType);
        return index >= 0 && completedStates.Contains(index);
    }

    public Type GetTutorialStateType()
    {
        // Past the last state, the last one is reported.
        return states[UnityEngine.Mathf.Clamp(currentIndex, 0, states.Count - 1)].GetType();
    }

    public bool IsCompleted()
    {
        for (int i = 0; i < states.Count; i++)
        {
            if (!completedStates.Contains(i))
                return false;
        }
        return true;
    }

    public bool IsInTutorial()
    {
        return currentIndex >= 0 && currentIndex < states.Count && !completedStates.Contains(currentIndex);
    }

    // The guided first match can't be left; the later steps are played from the menus.
    public bool IsInHardTutorial()
    {
        return IsInTutorial() && GetTutorialStateType() == typeof(ShootingRaceTutorial);
    }

    // The step after the first match: the first timed bag opened ends it.
    public bool IsInTimedBagsTutorial()
    {
        return IsInTutorial() && GetTutorialStateType() == typeof(OpenTimedBagsTutorial);
    }
}
