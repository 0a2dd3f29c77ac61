using System.Collections.Generic;

/// <summary>
/// RAM cache of one package holding several entries; isLoaded belongs to the whole package.
/// </summary>
public class RAMDataHolder<TKey, TValue>
{
    public bool isLoaded;
    public Dictionary<TKey, TValue> ramDataValues = new Dictionary<TKey, TValue>();

    public RAMDataHolder(bool isLoaded)
    {
        this.isLoaded = isLoaded;
    }
}
