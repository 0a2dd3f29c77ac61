/*
 * Reparents named objects onto named joints, searching the hierarchy from this object's parent,
 * and can then override their local pose from a positioning rule. An optional animator is first
 * forced into a T-pose, so objects are attached to the joints in a known pose while keeping their
 * world transform. The parented objects are remembered and later serve as candidate parents for
 * AttachableMesh prefabs instantiated through this component. All of them are moved onto this
 * object's layer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class JointParentSetter : MonoBehaviour
{
	[Serializable]
	public class GameObjectToParentJoint
	{
		public string GOName;

		public string JointName;

		public PositionData[] PositionDataCfg;
	}

	[Serializable]
	public class PositionData
	{
		public string positioningRuleId;

		public bool worldPositionStays;

		public Vector3 manualLocalPosition;

		public Vector3 manualLocalRotation;

		public Vector3 manualLocalScale;
	}

	/// <summary>
	/// Set by AutoConfigure; both Instantiate methods run AutoConfigure first while it is still
	/// false.
	/// </summary>
	public bool configured;

	public List<GameObjectToParentJoint> allGameObjectToParentJoints;

	public List<Transform> allParentedGameObjectReferences;

	public bool autoStart;

	public Animator animatorToBeTPosed;

	public string tPoseAnimationName;

	public string normalAnimationName;

	public void Awake()
	{
		if (autoStart)
		{
			AutoConfigure();
		}
	}

	public void AutoConfigure(string positioningRuleId = null)
	{
		allParentedGameObjectReferences = new List<Transform>();
		// Update(0.016f) evaluates about one 60 fps frame, so the T-pose is actually applied to
		// the bones before the reparenting below reads their world transforms.
		if (animatorToBeTPosed != null && animatorToBeTPosed.runtimeAnimatorController != null)
		{
			animatorToBeTPosed.Play(tPoseAnimationName, 0, 0f);
			animatorToBeTPosed.Update(0.016f);
		}
		foreach (GameObjectToParentJoint allGameObjectToParentJoint in allGameObjectToParentJoints)
		{
			Transform goTransform = GameUtils.FindChildRecursive(base.transform.parent, allGameObjectToParentJoint.GOName);
			Transform jointTransform = GameUtils.FindChildRecursive(base.transform.parent, allGameObjectToParentJoint.JointName);
			// A pair is skipped without notice when either name is not found.
			if (goTransform != null && jointTransform != null)
			{
				goTransform.SetParent(jointTransform, true);
				ApplyPositionData(goTransform, allGameObjectToParentJoint.PositionDataCfg, positioningRuleId);
				allParentedGameObjectReferences.Add(goTransform);
			}
		}
		LayerParentedGameObjects();
		configured = true;
	}

	private void ApplyPositionData(Transform itemTransform, PositionData[] positionData, string positioningRuleId)
	{
		if (positionData == null || positionData.Length == 0)
		{
			return;
		}
		PositionData positionData2 = null;
		// With no rule id, the first entry is used; otherwise the first entry with an equal id. If
		// none matches, the object keeps its world pose.
		if (string.IsNullOrEmpty(positioningRuleId))
		{
			positionData2 = positionData[0];
		}
		else
		{
			for (int i = 0; i < positionData.Length; i++)
			{
				if (positioningRuleId.Equals(positionData[i].positioningRuleId))
				{
					positionData2 = positionData[i];
					break;
				}
			}
		}
		// When worldPositionStays is true, the pose kept by SetParent(…, true) stays; when false,
		// it is replaced by the manual local values.
		if (positionData2 != null && !positionData2.worldPositionStays)
		{
			itemTransform.localPosition = positionData2.manualLocalPosition;
			itemTransform.localEulerAngles = positionData2.manualLocalRotation;
			itemTransform.localScale = positionData2.manualLocalScale;
		}
	}

	public bool InstantiateAndAttachChild(AttachableMesh attachableMeshPrefab)
	{
		if (!configured)
		{
			AutoConfigure();
		}
		bool result = false;
		AttachableMesh attachableMesh = UnityEngine.Object.Instantiate(attachableMeshPrefab);
		if (attachableMesh != null)
		{
			result = attachableMesh.Attach(allParentedGameObjectReferences);
		}
		ChangeLayerRecursiveStep(attachableMesh.transform, base.gameObject.layer);
		return result;
	}

	public int InstantiateAndAttachChildren(List<AttachableMesh> attachableMeshPrefabs)
	{
		if (!configured)
		{
			AutoConfigure();
		}
		int attachedCount = 0;
		for (int i = 0; i < attachableMeshPrefabs.Count; i++)
		{
			if (attachableMeshPrefabs[i] != null)
			{
				AttachableMesh attachableMesh = UnityEngine.Object.Instantiate(attachableMeshPrefabs[i]);
				if (attachableMesh != null && attachableMesh.Attach(allParentedGameObjectReferences))
				{
					// Instantiate names copies with a "(Clone)" suffix; restoring the prefab name
					// keeps them findable by name. Attached copies start inactive, and only
					// successful attachments are counted.
					attachableMesh.name = attachableMeshPrefabs[i].name;
					ChangeLayerRecursiveStep(attachableMesh.transform, base.gameObject.layer);
					attachableMesh.gameObject.SetActive(false);
					attachedCount++;
				}
			}
		}
		LayerParentedGameObjects();
		return attachedCount;
	}

	private void LayerParentedGameObjects()
	{
		int layer = base.gameObject.layer;
		for (int i = 0; i < allParentedGameObjectReferences.Count; i++)
		{
			ChangeLayerRecursiveStep(allParentedGameObjectReferences[i], layer);
		}
	}

	private void ChangeLayerRecursiveStep(Transform baseTrans, int layer)
	{
		baseTrans.gameObject.layer = layer;
		for (int i = 0; i < baseTrans.childCount; i++)
		{
			ChangeLayerRecursiveStep(baseTrans.GetChild(i), layer);
		}
	}
}
