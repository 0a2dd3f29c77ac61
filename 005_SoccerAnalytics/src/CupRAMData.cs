using System.Collections.Generic;

/// <summary>
/// RAM cache entry of one cup type's data: its package, the loaded data once present and the
/// listeners waiting for it.
/// </summary>
public class CupRAMData
{
    public string packageName;
    public SpecialEventCupSO scriptableObject;

    private List<ISpecialEventStateListener> listeners = new List<ISpecialEventStateListener>();

    public CupRAMData(string packageName, ISpecialEventStateListener listener, SpecialEventCupSO scriptableObject)
    {
        this.packageName = packageName;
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

    public List<ISpecialEventStateListener> GetAllListeners()
    {
        return listeners;
    }
}
