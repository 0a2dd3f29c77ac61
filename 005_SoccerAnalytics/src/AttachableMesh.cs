/*
 * Reparents this object under one transform from a candidate list, then sets its local position,
 * rotation and scale from the serialized offsets, so the offsets are measured relative to the
 * chosen parent.
 */
using System.Collections.Generic;
using UnityEngine;

public class AttachableMesh : MonoBehaviour
{
	public string AccessoriesParentName;

	public Vector3 offsetPosition;

	public Vector3 offsetEulerAngles;

	public Vector3 localScale = Vector3.one;

	public bool Attach(List<Transform> possibleParents)
	{
		if (possibleParents == null || possibleParents.Count <= 0)
		{
			return false;
		}
		// With no parent name, the first non-null candidate wins; otherwise the first whose name
		// matches exactly. False means nothing was reparented.
		if (string.IsNullOrEmpty(AccessoriesParentName))
		{
			for (int i = 0; i < possibleParents.Count; i++)
			{
				if (possibleParents[i] != null)
				{
					AttachStep(possibleParents[i]);
					return true;
				}
			}
		}
		else
		{
			for (int i = 0; i < possibleParents.Count; i++)
			{
				if (possibleParents[i] != null && AccessoriesParentName.Equals(possibleParents[i].name))
				{
					AttachStep(possibleParents[i]);
					return true;
				}
			}
		}
		return false;
	}

	private void AttachStep(Transform parent)
	{
		Transform transform = base.transform;
		transform.SetParent(parent);
		transform.localPosition = offsetPosition;
		transform.localEulerAngles = offsetEulerAngles;
		transform.localScale = localScale;
	}
}
