/*
 * Makes a second Animator on this object follow a master Animator each LateUpdate. Its enabled
 * state and speed copy the master's. For each configured layer pair, master states listed in
 * animationsToMirror are replayed on the slave layer at the master's normalized time. When the
 * master is in a state that is not listed, the slave layer can fall back to a default state
 * instead. A per-slave-layer record of the last handled master state keeps these Play calls from
 * repeating every frame.
 */
using DALTETEC.Core;
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class DynamicAnimatorSyncher : MonoBehaviour
{
	[Serializable]
	public class LayerToLayer
	{
		public int masterLayer;

		public int slaveLayer;

		public bool slaveDefaultAnimationSpecified;

		public int slaveDefaultAnimation;

		public List<int> animationsToMirror;
	}

	[SerializeField]
	public Animator masterAnimator;

	[SerializeField]
	public List<LayerToLayer> masterToSlaveLayers;

	private Animator slaveAnimator;

	/// <summary>
	/// Keyed by slave layer. First is the master state hash last acted on; Second is true when the
	/// slave was sent to its default state rather than mirroring.
	/// </summary>
	private Dictionary<int, DALTETEC.Core.Tuple<int, bool>> currentAnimHashByLayer;

	private void Awake()
	{
		slaveAnimator = GetComponent<Animator>();
		currentAnimHashByLayer = new Dictionary<int, DALTETEC.Core.Tuple<int, bool>>();
	}

	private void LateUpdate()
	{
		if (masterAnimator == null)
		{
			return;
		}
		if (!masterAnimator.enabled && slaveAnimator.enabled)
		{
			slaveAnimator.enabled = false;
		}
		else if (masterAnimator.enabled && !slaveAnimator.enabled)
		{
			slaveAnimator.enabled = true;
		}
		if (!slaveAnimator.enabled)
		{
			return;
		}
		int i;
		for (i = 0; i < masterToSlaveLayers.Count; i++)
		{
			AnimatorStateInfo currentAnimatorStateInfo = masterAnimator.GetCurrentAnimatorStateInfo(masterToSlaveLayers[i].masterLayer);
			AnimatorStateInfo currentAnimatorStateInfo2 = slaveAnimator.GetCurrentAnimatorStateInfo(masterToSlaveLayers[i].slaveLayer);
			// If the master is still in the state handled last, a mirrored state is re-seeked only
			// when its normalized time has drifted; a default fallback is left alone.
			if (currentAnimHashByLayer.ContainsKey(masterToSlaveLayers[i].slaveLayer) && currentAnimHashByLayer[masterToSlaveLayers[i].slaveLayer].First == currentAnimatorStateInfo.shortNameHash)
			{
				if (!currentAnimHashByLayer[masterToSlaveLayers[i].slaveLayer].Second && currentAnimatorStateInfo.normalizedTime != currentAnimatorStateInfo2.normalizedTime)
				{
					slaveAnimator.Play(currentAnimatorStateInfo.shortNameHash, masterToSlaveLayers[i].slaveLayer, currentAnimatorStateInfo.normalizedTime);
					// Update(0f) applies the Play immediately without advancing time, so the slave
					// pose matches this frame.
					slaveAnimator.Update(0f);
					currentAnimHashByLayer[masterToSlaveLayers[i].slaveLayer] = new DALTETEC.Core.Tuple<int, bool>(currentAnimatorStateInfo.shortNameHash, false);
				}
			}
			else if (masterToSlaveLayers[i].animationsToMirror.Contains(currentAnimatorStateInfo.shortNameHash))
			{
				slaveAnimator.Play(currentAnimatorStateInfo.shortNameHash, masterToSlaveLayers[i].slaveLayer, currentAnimatorStateInfo.normalizedTime);
				slaveAnimator.Update(0f);
				currentAnimHashByLayer[masterToSlaveLayers[i].slaveLayer] = new DALTETEC.Core.Tuple<int, bool>(currentAnimatorStateInfo.shortNameHash, false);
			}
			else
			{
				// Nothing is done when no default is configured, or when the slave already sits on
				// its default from an earlier unlisted state.
				if (!masterToSlaveLayers[i].slaveDefaultAnimationSpecified || (currentAnimHashByLayer.ContainsKey(masterToSlaveLayers[i].slaveLayer) && currentAnimHashByLayer[masterToSlaveLayers[i].slaveLayer].Second))
				{
					continue;
				}
				slaveAnimator.Play(masterToSlaveLayers[i].slaveDefaultAnimation, masterToSlaveLayers[i].slaveLayer, 0f);
				slaveAnimator.Update(0f);
				currentAnimHashByLayer[masterToSlaveLayers[i].slaveLayer] = new DALTETEC.Core.Tuple<int, bool>(currentAnimatorStateInfo.shortNameHash, true);
			}
		}
		slaveAnimator.speed = masterAnimator.speed;
	}

	public override string ToString()
	{
		if (masterToSlaveLayers == null)
		{
			return "Not initialized";
		}
		string text = "Mirrored Layers: ";
		for (int i = 0; i < masterToSlaveLayers.Count; i++)
		{
			if (i > 0)
			{
				text += ", ";
			}
			text += masterToSlaveLayers[i].masterLayer + " -> " + masterToSlaveLayers[i].slaveLayer + " (" + masterToSlaveLayers[i].animationsToMirror.Count + " clips)";
		}
		return text;
	}
}
