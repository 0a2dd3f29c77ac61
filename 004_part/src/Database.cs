/*
 * Stores a serialized list of assets of type T in a ScriptableObject and serves them by asset name
 * through a dictionary built at runtime. CopyValuesFromInspector must run before Get, DynamicAdd
 * or CheckAllResources, because until then the map is null. The list is the inspector-edited
 * source, and the map is the lookup that callers query.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

public interface IDatabase
{
    bool HandlesTypeOf<T>() where T: UnityEngine.Object;    
    ReadOnlyCollection<T> GetAllResourcesOfType<T>() where T: UnityEngine.Object;    
    T Get<T>(string name) where T : UnityEngine.Object;
    void CheckAllResources();    
    void Load(string filters, string[] searchInFolders);
    void CopyValuesFromInspector();
}

public abstract class Database<T> : ScriptableObject, IDatabase where T : UnityEngine.Object
{
    /// <summary>
    /// Inspector-edited source copied into the map, and DynamicAdd does not change it.
    /// </summary>
    [SerializeField] protected List<T> resources;
    /// <summary>
    /// Stays null until CopyValuesFromInspector runs, and in that state Get and CheckAllResources
    /// only log an error.
    /// </summary>
    protected Dictionary<string, T> resourcesMap;

    /// <summary>
    /// Outside the editor this only logs a warning, and its parameters are not used.
    /// </summary>
    public void Load(string filters = "t:prefab", params string[] searchInFolders)
    {
        Debug.LogWarning("You must be in EDITOR MODE in order to load Resources in Databases");
    }

    bool IDatabase.HandlesTypeOf<K>()
    {
        // True when K is T or derives from it, so a Sprite database answers true for Sprite but
        // false for Texture2D.
        return typeof(K).IsSubclassOf(typeof(T)) || typeof(K) == typeof(T);
    }
    ReadOnlyCollection<K> IDatabase.GetAllResourcesOfType<K>()
    {
        foreach (var p in resourcesMap)
        {
            if (p.Value == null)
            {
                throw new UnityException("NullReference found in " + name);
            }
        }
            
        // The cast succeeds only when K is T itself, otherwise a new list is built from the
        // entries that cast to K.
        IList<K> list = resources as IList<K>;
        if (list == null)
        {
            list = new List<K>();
            foreach (var r in resources)
            {
                K k = r as K;
                if (k != null)
                {
                    list.Add(k);
                }
            }
        }

        return new ReadOnlyCollection<K>(list);
    }

    public K Get<K>(string name) where K : UnityEngine.Object        
    {
        if (resourcesMap == null)
        {
            Debug.LogError("Database resourcesMap is null");
            
            return null;
        }

        if (resourcesMap.ContainsKey(name))
        {
            return resourcesMap[name] as K;
        }
        
        Debug.LogError("Database resource not found ---> "+ name);
        return null;
    }

    public bool DynamicAdd(T data)
    {
        // Adds only to the map, so Get can find the item but the serialized list does not contain
        // it; a null item or a name already in use returns false.
        if (data != null && !resourcesMap.ContainsKey(data.name))
        {
            resourcesMap.Add(data.name, data);
            return true;
        }
        
        return false;
    }

    public void CheckAllResources()
    {
        if (resourcesMap == null)
        {
            Debug.LogError("resourcesMap is null");

            return;
        }

        foreach (KeyValuePair<string, T> p in resourcesMap)
        {
            if (p.Value == null)
            {
                throw new UnityException("NullReference found in " + name);
            }
        }
    }

    public void CopyValuesFromInspector()
    {
        if (resourcesMap == null)
        {
            resourcesMap = new Dictionary<string, T>();
        }

        for (int i = 0; i < resources.Count; i++)
        {
            // When names repeat, the first entry in list order wins and later ones are skipped.
            if (!resourcesMap.ContainsKey(resources[i].name))
            {
                resourcesMap.Add(resources[i].name, resources[i]);
            }
        }
    }
}
