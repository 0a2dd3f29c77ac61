/*
 * Holds the scene objects that make up one customization item in game: the main GO plus related,
 * alternative, needed, excluded, temporary and material-sharing lists. GetGORenderer and three
 * index-based getters find renderers lazily. Each looks for a Renderer on the object itself, falls
 * back to its children, and stores the result. The index-based getters allocate their cache array
 * on first use, sized to the list's count at that moment.
 */
using System.Collections.Generic;
using UnityEngine;

public class CharacterCustomizationModelInGame
{
	public GameObject GO;
	Renderer GORendererLazy = null;
	public List<GameObjectsRelation> alternativeGO;
	Renderer[] alternativeGORenderersLazy = null;
	public List<GameObject> relatedGOs;
	Renderer[] relatedGORenderersLazy = null;
	public List<List<GameObject>> neededGOs;
	public List<List<GameObject>> excludedGOs;
	public List<GameObject> temporaryGOs;
	public List<GameObject> runtimeMaterialSharingGOs;
	public Renderer[] runtimeMaterialSharingGORenderersLazy = null;

	public Renderer GetGORenderer()
	{
		// A lookup that found nothing leaves the field null, so the search repeats on every call
		// until a renderer exists. Unity's overloaded == also treats a destroyed cached renderer
		// as null and looks it up again.
		if(GORendererLazy != null)
			return GORendererLazy;
		GORendererLazy = GO.GetComponent<Renderer>();
		if(GORendererLazy == null)
			GORendererLazy = GO.GetComponentInChildren<Renderer>();
		return GORendererLazy;
	}
	public Renderer GetAlternativeGORenderer(int idx)
	{
		// An index outside the list returns null instead of throwing. The cache array is sized
		// from alternativeGO.Count on the first valid call and is not resized later.
		if(idx < 0 || alternativeGO.Count <= idx)
			return null;
		if(alternativeGORenderersLazy == null)
		{
			alternativeGORenderersLazy = new Renderer[alternativeGO.Count];
			for(int i = 0 ; i < alternativeGO.Count ; i++)
				alternativeGORenderersLazy[i] = null;
		}
		if(alternativeGORenderersLazy[idx] == null)
		{
			// Each alternative entry is a GameObjectsRelation, so the renderer is taken from its
			// GO field.
			alternativeGORenderersLazy[idx] = alternativeGO[idx].GO.GetComponent<Renderer>();
			if(alternativeGORenderersLazy[idx] == null)
				alternativeGORenderersLazy[idx] = alternativeGO[idx].GO.GetComponentInChildren<Renderer>();
		}
		return alternativeGORenderersLazy[idx];
	}
	public Renderer GetRelatedGORenderer(int idx)
	{
		if(idx < 0 || relatedGOs.Count <= idx)
			return null;
		if(relatedGORenderersLazy == null)
		{
			relatedGORenderersLazy = new Renderer[relatedGOs.Count];
			for(int i = 0 ; i < relatedGOs.Count ; i++)
				relatedGORenderersLazy[i] = null;
		}
		if(relatedGORenderersLazy[idx] == null)
		{
			// Unlike alternativeGO, this list holds GameObjects directly.
			relatedGORenderersLazy[idx] = relatedGOs[idx].GetComponent<Renderer>();
			if(relatedGORenderersLazy[idx] == null)
				relatedGORenderersLazy[idx] = relatedGOs[idx].GetComponentInChildren<Renderer>();
		}
		return relatedGORenderersLazy[idx];
	}
	public Renderer GetRuntimeMaterialSharingGORenderer(int idx)
	{
		if(idx < 0 || runtimeMaterialSharingGOs.Count <= idx)
			return null;
		if(runtimeMaterialSharingGORenderersLazy == null)
		{
			runtimeMaterialSharingGORenderersLazy = new Renderer[runtimeMaterialSharingGOs.Count];
			for(int i = 0 ; i < runtimeMaterialSharingGOs.Count ; i++)
				runtimeMaterialSharingGORenderersLazy[i] = null;
		}
		if(runtimeMaterialSharingGORenderersLazy[idx] == null)
		{
			runtimeMaterialSharingGORenderersLazy[idx] = runtimeMaterialSharingGOs[idx].GetComponent<Renderer>();
			if(runtimeMaterialSharingGORenderersLazy[idx] == null)
				runtimeMaterialSharingGORenderersLazy[idx] = runtimeMaterialSharingGOs[idx].GetComponentInChildren<Renderer>();
		}
		return runtimeMaterialSharingGORenderersLazy[idx];
	}

	/// <summary>
	/// Links a GO to its condition objects and to a flag for combining those conditions with OR.
	/// Nothing in this class evaluates them.
	/// </summary>
	public class GameObjectsRelation
	{
		public bool conditionsAreInOR;
		public List<GameObject> conditions;
		public GameObject GO;
	}
}
