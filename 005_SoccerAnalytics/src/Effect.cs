using System;
using UnityEngine;

/// <summary>
/// An effect the EffectsManager can spawn: its prefab, how long a spawned one lives, and whether
/// spawned ones are kept for reuse.
/// </summary>
[Serializable]
public class Effect
{
	public GameObject EffectPrefab;
	public float Lifetime;
	public bool IsCached;
}
