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

    public void SessionStart(int index, List<int> completed)
    {
        int previousIndex = currentIndex;
        currentIndex = index;
        completedStates = new List<int>(completed);

        if (previousIndex != currentIndex && previousIndex < states.Count && !completedStates.Contains(previousIndex))
        {
            states[previousIndex].OnInterrupt();
        }

        if (IsInTutorial() && previousIndex != currentIndex)
        {
            states[currentIndex].OnEnter();
        }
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
}
