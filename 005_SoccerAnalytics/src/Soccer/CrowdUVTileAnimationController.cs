/*
 * Drives one crowd section. A UV tile sequencer switches between sitting and cheering frames,
 * while a coroutine running every 0.05 s raises the section's world Y toward base plus
 * exultYOffset during a held exult and lowers it back afterwards. An optional TransformShaker is
 * turned off while rising and back on once the section reaches its base height. Registration with
 * CrowdManager follows the enabled state, and disabling snaps the section back to its base height.
 */
using System.Collections;
using UnityEngine;

namespace Soccer
{
	[RequireComponent(typeof(UVTileSequencerControllable))]
	public class CrowdUVTileAnimationController : MonoBehaviour
	{
		public int crowdGroupId;

		public float exultYOffset;

		public float exultStandUpDuration;

		private UVTileSequencerControllable tileSequencer;

		private TransformShaker transformShaker;

		private bool isExulting;

		private float exultStandUpSpeed;

		private float baseYValue;

		private float highYValue;

		private IEnumerator translatePeopleCoroutine;

		private float lastCoroutineFrame;

		private void Awake()
		{
			baseYValue = base.transform.position.y;
			highYValue = baseYValue + exultYOffset;
			// Speed is measured in offsets per second: exultYOffset 0.5 and exultStandUpDuration
			// 0.25 give speed 4, so each 0.05 s tick moves 0.5 × 4 × 0.05 = 0.1.
			exultStandUpSpeed = 1f / exultStandUpDuration;
			tileSequencer = GetComponent<UVTileSequencerControllable>();
			transformShaker = GetComponent<TransformShaker>();
		}

		private void Start()
		{
		}

		private void OnEnable()
		{
			if (Manager<CrowdManager>.Get() != null && Manager<CrowdManager>.Get().crowdEnabled)
			{
				SitDown();
				if (transformShaker != null)
				{
					transformShaker.shakeEnabled = true;
				}
			}
			translatePeopleCoroutine = TranslatePeopleCoroutine();
			StartCoroutine(translatePeopleCoroutine);
			CrowdManager crowdManager = Manager<CrowdManager>.Get();
			if (crowdManager != null)
			{
				crowdManager.Subscribe(this);
			}
		}

		private void OnDisable()
		{
			SitDown();
			StopCoroutine(translatePeopleCoroutine);
			base.transform.position = new Vector3(base.transform.position.x, baseYValue, base.transform.position.z);
			CrowdManager crowdManager = Manager<CrowdManager>.Get();
			if (crowdManager != null)
			{
				crowdManager.Unsubscribe(this);
			}
		}

		public void SitDown()
		{
			if (tileSequencer != null)
			{
				tileSequencer.Play(1, UVTileSequencerControllable.FillBehaviour.GoToPreviousAndLoop, true);
			}
			isExulting = false;
		}

		public void Exult(bool autoSitDown = true)
		{
			// With autoSitDown, the tiles play forth and back and isExulting stays false, so the
			// section does not rise; only a held exult lifts it.
			if (autoSitDown)
			{
				tileSequencer.Play(1, UVTileSequencerControllable.FillBehaviour.ForthAndBack, false);
				return;
			}
			tileSequencer.Play(1, UVTileSequencerControllable.FillBehaviour.GoToNextAndLoop, false);
			isExulting = true;
		}

		public bool IsExulting()
		{
			return isExulting;
		}

		private IEnumerator TranslatePeopleCoroutine()
		{
			while (true)
			{
				float newTime = Time.time;
				if (!isExulting || !(base.transform.position.y < highYValue))
				{
					if (!isExulting && base.transform.position.y > baseYValue)
					{
						// Both arguments are negative, so the max picks the smaller drop, and the
						// last step lands exactly on baseYValue instead of going below it.
						base.transform.Translate(Vector3.up * Mathf.Max((baseYValue - highYValue) * exultStandUpSpeed * (newTime - lastCoroutineFrame), baseYValue - base.transform.position.y), Space.World);
						if (transformShaker != null && base.transform.position.y <= baseYValue)
						{
							transformShaker.shakeEnabled = true;
						}
					}
				}
				else
				{
					if (transformShaker != null && transformShaker.shakeEnabled)
					{
						transformShaker.shakeEnabled = false;
					}
					base.transform.Translate(Vector3.up * (highYValue - baseYValue) * exultStandUpSpeed * (newTime - lastCoroutineFrame), Space.World);
				}
				lastCoroutineFrame = newTime;
				yield return new WaitForSeconds(0.05f);
			}
		}
	}
}
