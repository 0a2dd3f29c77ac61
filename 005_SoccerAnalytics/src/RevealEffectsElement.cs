using System;
using UnityEngine;

/// <summary>
/// The effects shown on a card before it is flipped, one per reveal type. Each holds its
/// particles, the dispatcher that shakes the card and the overlay on its back.
/// </summary>
public class RevealEffectsElement : MonoBehaviour
{
	[Serializable]
	public class RevealEffect
	{
		public GameObject effect;
		public GameObject shakeDispatcher;
		public GameObject backOver;
	}

	public RevealEffect premium;
	public RevealEffect vip;
	public RevealEffect random;

	public void SetActiveEffectByType(RevealEffectsTypes type, bool active)
	{
		RevealEffect revealEffect = GetEffect(type);
		revealEffect.effect.SetActive(active);
		// Switching an effect on brings back the shake and the back overlay that an earlier reveal
		// may have turned off.
		if (active)
		{
			revealEffect.shakeDispatcher.SetActive(true);
			revealEffect.backOver.SetActive(true);
		}
	}

	public ParticleSystem[] GetParticleSystems(RevealEffectsTypes type)
	{
		return GetEffect(type).effect.GetComponentsInChildren<ParticleSystem>(true);
	}

	public void SetShakeDispatcherEnable(RevealEffectsTypes type, bool enable)
	{
		GetEffect(type).shakeDispatcher.SetActive(enable);
	}

	public void SetBackOverEnable(RevealEffectsTypes type, bool enable)
	{
		GetEffect(type).backOver.SetActive(enable);
	}

	private RevealEffect GetEffect(RevealEffectsTypes type)
	{
		switch (type)
		{
			case RevealEffectsTypes.Premium:
				return premium;
			case RevealEffectsTypes.Vip:
				return vip;
			default:
				return random;
		}
	}
}
