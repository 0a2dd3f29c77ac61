using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stage marker of a prize stage: the stage's cup variant with the event logo on it, shown only
/// while the cup can still be won, plus the particles around it.
/// </summary>
public class SpecialEventProgressPrizeUI : SpecialEventProgressUI
{
    public Image bg;
    public Transform cupContainer;
    public ParticleSystem[] particles;

    private GameObject cupInstance;

    public void Setup(GameObject cupUIPrefab, Transform cupSpriteLogoTransformPrefab, int cupIndex, List<SpecialEventReward> rewards, SpecialEventDataSO so, bool shouldReceiveCup)
    {
        if (cupInstance != null)
        {
            Destroy(cupInstance);
        }

        cupInstance = Instantiate(cupUIPrefab, cupContainer);

        // The cup prefab holds one child per cup variant; only this stage's one is shown.
        for (int i = 0; i < cupInstance.transform.childCount; i++)
        {
            cupInstance.transform.GetChild(i).gameObject.SetActive(i == cupIndex);
        }

        if (cupSpriteLogoTransformPrefab != null)
        {
            Image logo = Instantiate(cupSpriteLogoTransformPrefab, cupInstance.transform).GetComponent<Image>();
            if (logo != null && so != null)
            {
                logo.sprite = so.Logo;
            }
        }

        cupContainer.gameObject.SetActive(shouldReceiveCup);
    }

    public void KillCoroutines()
    {
        StopAllCoroutines();
    }

    public void ToggleParticles(bool value)
    {
        foreach (ParticleSystem particle in particles)
        {
            if (value)
            {
                particle.Play();
            }
            else
            {
                particle.Stop();
            }
        }
    }
}
