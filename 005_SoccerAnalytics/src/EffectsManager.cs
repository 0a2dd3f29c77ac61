/*
 * Spawns named visual effects at world positions for gameplay and collision events. Awake turns
 * the serialized Effect list into a map keyed by prefab name. AddEffect looks up that name and
 * either instantiates a one-off copy that is destroyed after the effect's Lifetime, or reuses a
 * pooled instance from GetFromCache. Every spawned object is reparented under the object found as
 * "DontDestroyOnLoad" and activated, and the wrapper methods then play its ParticleSystem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EffectsManager : MonoBehaviour
{
    /// <summary>
    /// Set by Awake, so if several instances wake, the last one wins.
    /// </summary>
    public static EffectsManager Instance = null;
    private Transform m_pParentGlobal;

    [SerializeField]
    private List<Effect> Effects = new List<Effect>();
    /// <summary>
    /// Filled once in Awake. Its keys are prefab names, which are the names callers pass to
    /// AddEffect.
    /// </summary>
    private Dictionary<string, Effect> EffectsMap = new Dictionary<string, Effect>();


    /// <summary>
    /// One pool per effect name. Each list holds both active and inactive instances, and nothing
    /// here ever removes entries.
    /// </summary>
    private Dictionary<string, List<GameObject>> EffectsCache = new Dictionary<string, List<GameObject>>();

    /// <summary>
    /// Awake clears and nulls the list, so this returns null once the component has woken.
    /// </summary>
    public List<Effect> GetEffectsEditor()
    {
        return Effects;
    }

    private void Awake()
    {
        Instance = this;
        for (int i = 0; i < Effects.Count; i++)
        {
            // Dictionary.Add throws on a duplicate key, so two Effect entries whose prefabs share
            // a name stop Awake here.
            EffectsMap.Add(Effects[i].EffectPrefab.name, Effects[i]);
        }
        Effects.Clear();
        Effects = null;
    }

    public int GetTotalEffectsCount()
    {
        return EffectsMap.Count;
    }

    public int GetTotalCachedEffectsCount()
    {
        int item = 0;
        // Counts every pooled instance, busy or idle: pools of 3 and 2 give 5.
        foreach (KeyValuePair<string, List<GameObject>> current in this.EffectsCache)
        {
            item += current.Value.Count;
        }
        return item;
    }

    public GameObject AddEffect(string strEffectName, Vector3 kPos)
    {
        Effect val = null;
        EffectsMap.TryGetValue(strEffectName, out val);
        // An unknown name returns null without spawning anything.
        if (val == null)
            return null;
        if (m_pParentGlobal == null)
            this.m_pParentGlobal = GameObject.Find("DontDestroyOnLoad").transform;

        GameObject effectGo = null;
        if (!val.IsCached)
        {
            effectGo = UnityEngine.Object.Instantiate(val.EffectPrefab, kPos, Quaternion.identity) as GameObject;
            // One-off copies are destroyed after Lifetime seconds instead of being pooled.
            UnityEngine.Object.Destroy(effectGo, val.Lifetime);
        }
        else
        {
            effectGo = this.GetFromCache(strEffectName, val, kPos);
            effectGo.transform.position = kPos;
            // A reused object keeps its component, so the component is re-initialized with the
            // lifetime on each reuse rather than added twice.
            DisableAfterTimeout disableTimeout = (DisableAfterTimeout)effectGo.GetComponent<DisableAfterTimeout>();
            if (disableTimeout == null)
            {
                effectGo.AddComponent<DisableAfterTimeout>().Init(val.Lifetime);
            }
            else
            {
                disableTimeout.Init(val.Lifetime);
            }
        }
        effectGo.transform.parent = this.m_pParentGlobal;
        effectGo.SetActive(true);
        return effectGo;
    }

    private GameObject GetFromCache(string strEffectName, Effect pRef, Vector3 kPos)
    {
        List<GameObject> pool = null;
        this.EffectsCache.TryGetValue(strEffectName, out pool);
        if (pool == null)
        {
            GameObject effect = UnityEngine.Object.Instantiate(pRef.EffectPrefab, kPos, Quaternion.identity) as GameObject;
            effect.name = strEffectName;
            pool = new List<GameObject>();
            pool.Add(effect);
            this.EffectsCache.Add(strEffectName, pool);
            return effect;
        }
        GameObject newEffect;
        for (int i = 0; i < pool.Count; i++)
        {
            // Idle means inactive in the hierarchy, so an instance becomes reusable only after
            // something deactivates it.
            if (!pool[i].activeInHierarchy)
            {
                return pool[i];
            }
        }
        // With no idle instance, the pool grows by one.
        newEffect = UnityEngine.Object.Instantiate(pRef.EffectPrefab, kPos, Quaternion.identity) as GameObject;
        newEffect.name = strEffectName;
        pool.Add(newEffect);
        return newEffect;
    }

    public void AddStealFX(Vector3 kPos)
    {
        GameObject go = AddEffect("FX_Steal", kPos);
        go.GetComponent<ParticleSystem>().Play();
    }

    public void OnTableHit(Vector3 collisionPoint, Vector3 collisionNormal)
    {
        // The spawn point is pulled 0.05 units against the normal: point (0,1,0) with normal
        // (0,1,0) gives (0,0.95,0).
        GameObject go = AddEffect("Fx_dustImpact", collisionPoint - collisionNormal * 0.05f);
        go.GetComponent<ParticleSystem>().Play();
    }

    public void OnRingHit(ContactPoint collisionPoint)
    {
        GameObject go = AddEffect("Fx_dustImpact", collisionPoint.point - collisionPoint.normal * 0.05f);
        go.GetComponent<ParticleSystem>().Play();
    }

    public void AddBlockFX(Vector3 kPos)
    {
        GameObject go = AddEffect("FX_Block", kPos);
        go.GetComponent<ParticleSystem>().Play();
    }

    public void OnBounceTargetHit(Vector3 collisionPoint)
    {
        GameObject go = AddEffect("Fx_goalWave", collisionPoint);
        go.GetComponent<ParticleSystem>().Play();
    }
}
