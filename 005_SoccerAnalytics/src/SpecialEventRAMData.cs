using System.Collections.Generic;

/// <summary>
/// RAM cache entry of one event's data: its package, the loaded data once present and the
/// listeners waiting for it.
/// </summary>
public class SpecialEventRAMData
{
    public string packageName;
    public int eventId;
    public SpecialEventDataSO scriptableObject;

    /// <summary>
    /// Never holds null or the same listener twice.
    /// </summary>
    private List<ISpecialEventStateListener> listeners = new List<ISpecialEventStateListener>();

    public SpecialEventRAMData(string packageName, int eventId, ISpecialEventStateListener listener, SpecialEventDataSO scriptableObject)
    {
        this.packageName = packageName;
        this.eventId = eventId;
        this.scriptableObject = scriptableObject;

        AddListenerIfNotPresent(listener);
    }

    public void AddListenerIfNotPresent(ISpecialEventStateListener listener)
    {
        if (listener != null && !listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void RemoveListener(ISpecialEventStateListener listener)
    {
        listeners.Remove(listener);
    }

    /// <summary>
    /// False when empty or when another listener is also waiting.
    /// </summary>
    public bool HasThisOnlyListener(ISpecialEventStateListener listener)
    {
        return listeners.Count == 1 && listeners[0] == listener;
    }

    /// <summary>
    /// This is the live list: adding or removing listeners while iterating it with foreach throws.
    /// </summary>
    public List<ISpecialEventStateListener> GetAllListeners()
    {
        return listeners;
    }
}
