/*
 * Keeps one scene-wide handler that owns a list of database assets and answers static lookups over
 * them. Awake keeps the first instance, and Start builds each database's name map, so static
 * lookups should come after Start. Each lookup scans the list in order and returns the first
 * match, or throws if none matches.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

public class DatabaseHandler : MonoBehaviour
{
    [SerializeField] List<ScriptableObject> databases;

    static DatabaseHandler instance = null;

    #region Reset

    void DBReset()
    {
        ResetInternal();
    }

    public void ResetInternal()
    {
        databases = new List<ScriptableObject>();
    }
    
    #endregion

    void Awake()
    {
        // A later handler destroys its own GameObject and leaves the static instance unchanged.
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
        }
    }

    void Start()
    {
        foreach (var p in databases)
        {
            (p as IDatabase).CopyValuesFromInspector();
        }
    }

    public static ReadOnlyCollection<T> GetAllResourcesOfType<T>() where T : Object
    {
        for (int i = 0; i < instance.databases.Count; i++)
        {
            var db = instance.databases[i] as IDatabase;
            
            if (db.HandlesTypeOf<T>())
            {
                return db.GetAllResourcesOfType<T>();
            }
        }
        
        throw new UnityException("Resources of type " + typeof(T) + " not found");
    }

    public static T GetDatabaseOfType<T>() where T : class, IDatabase
    {
        for (int i = 0; i < instance.databases.Count; i++)
        {
            // Matches the first entry whose runtime type is T or derives from it.
            var db = instance.databases[i] as T;

            if (db != null)
            {
                return db;
            }
        }
        
        throw new UnityException(typeof(T) + " not found");
    }
}
