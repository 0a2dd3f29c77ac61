/*
 * Makes the listed renderers draw with this renderer's materials. Reading Renderer.materials gives
 * this renderer its own material instances, and that same array becomes every listed renderer's
 * sharedMaterials. Call OnMaterialChanged after changing materials to pass them on.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class MaterialSharer : MonoBehaviour
{
	public List<Renderer> rendererToShareWith;

	private Renderer myRenderer;

	private void Start()
	{
		if (myRenderer == null)
		{
			Init();
		}
		OnMaterialChanged();
	}

	private void Init()
	{
		myRenderer = GetComponent<Renderer>();
	}

	public void OnMaterialChanged()
	{
		if (myRenderer == null)
		{
			Init();
		}
		Material[] sharedMaterials = myRenderer.materials;
		if (rendererToShareWith == null || rendererToShareWith.Count == 0)
		{
			return;
		}
		for (int i = 0; i < rendererToShareWith.Count; i++)
		{
			rendererToShareWith[i].sharedMaterials = sharedMaterials;
		}
	}
}
