using System.Collections.Generic;
using soccer;

/// <summary>
/// Holds the user's key-value map from the last session state.
/// </summary>
public class KVMapHolderManager : Manager<KVMapHolderManager>
{
    private List<kv_map> keyValues = new List<kv_map>();

    public void RegisterKeyValues(List<kv_map> userKeyValues)
    {
        keyValues = new List<kv_map>(userKeyValues);
    }
}
