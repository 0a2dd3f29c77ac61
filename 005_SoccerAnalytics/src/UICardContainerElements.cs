/*
 * Wraps the visual parts of a card slot: two glow images with matching particle systems, an icon,
 * a question-mark label, an added pulse effect and a UILightEffect. Color setters copy each glow
 * color into the start color of its particle system, so glow and particles stay matched. Awake
 * hides the light, the second particles and the question mark. DestroyElements undoes the pulse
 * and light effects and hides the second glow.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICardContainerElements : MonoBehaviour
{
    [SerializeField]
    private Image cardGlow;
    [SerializeField]
    private Image cardIcon;
    [SerializeField]
    private ParticleSystem cardParticles;
    [SerializeField]
    private ParticleSystem cardParticles2;
    [SerializeField]
    private Text questionMarkTf;
    [SerializeField]
    private Image secondCardGlow;

    Animation animation;

    private UIPulseEffect pulseEffect;
    private UILightEffect lightEffect;

    /// <summary>
    /// UILightEffect is fetched here, and the light starts switched off until a Start method turns
    /// it on.
    /// </summary>
    private void Awake()
    {
        lightEffect = GetComponent<UILightEffect>();
        lightEffect.SetLightActive(false);

        cardParticles2.gameObject.SetActive(false);

        if(questionMarkTf.gameObject.activeInHierarchy)
        {
            questionMarkTf.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The second glow and second particles are toggled together, but only when a second glow image
    /// is assigned.
    /// </summary>
    public void ActivateSecondGlow(bool val = true)
    {
        if(secondCardGlow != null)
        {
            secondCardGlow.gameObject.SetActive(val);
            cardParticles2.gameObject.SetActive(val);
        }
    }

    public Color GetCurrentCardGlowColor()
    {
        return cardGlow.color;
    }

    public void ChangeCardIconSprite(Sprite sprite)
    {
        cardIcon.sprite = sprite;
    }

    public void SetEmissionModuleEnable(bool b)
    {
        cardParticles.gameObject.SetActive(b);
    }

    /// <summary>
    /// The glow color is set first because the particle start color is read back from the glow
    /// image.
    /// </summary>
    public void SetEffectColor(Color c)
    {
        ChangeCardGlowColor(c);
        SetParticlesMainColorSameAsGlow();
    }

    /// <summary>
    /// The first glow and its particles take c1; the second glow and its particles take c2.
    /// </summary>
    public void SetTwoEffectColor(Color c1, Color c2)
    {
        SetEffectColor(c1);
        ChangeSecondCardGlowColor(c2);
        SetParticles2MainColorSameAsGlow2();
    }

    public ParticleSystem GetFirstParticleSystem()
    {
        return cardParticles;
    }

    public ParticleSystem GetSecondParticleSystem()
    {
        return cardParticles2;
    }

    public void DestroyElements()
    {
        DestroyAnimationComponent();
    }

    /// <summary>
    /// The pulse component is added only the first time. Later calls stop it and reapply the same
    /// settings, so the pulse restarts from the beginning.
    /// </summary>
    public void AddAnimation()
    {
        if (pulseEffect == null)
        {
            pulseEffect = gameObject.AddComponent<UIPulseEffect>();
            pulseEffect.SetValues(new Vector3(0.2f, 0.2f, 0f), 1, 0.5f, 0.5f, 0f, PulseEffectEasingTypes.Linear);
            pulseEffect.StartAnimation();
        }
        else
        {
            pulseEffect.StopAnimation();
            pulseEffect.SetValues(new Vector3(0.2f, 0.2f, 0f), 1, 0.5f, 0.5f, 0f, PulseEffectEasingTypes.Linear);
            pulseEffect.StartAnimation();
        }
    }

    public void SetLightColor(Color c)
    {
        if(lightEffect != null)
        {
            lightEffect.ChangeLightColor(c);
        }
    }

    public void StartLightAnimation()
    {
        if(lightEffect != null)
        {
            lightEffect.SetLightActive(true);
            lightEffect.PlayOneShotLightAnimation();
        }
    }

    /// <summary>
    /// Stopping the light calls the effect's OnDestroy directly; the component itself stays
    /// attached.
    /// </summary>
    public void StopLightAnimation()
    {
        if(lightEffect != null)
        {
            lightEffect.OnDestroy();
        }
    }

    /// <summary>
    /// Turns on automatic repeat before starting, unlike StartLightAnimation, which plays a single
    /// pass.
    /// </summary>
    public void StartAutoLightAnimation()
    {
        if(lightEffect != null)
        {
            lightEffect.SetLightActive(true);
            lightEffect.SetAutoRepeating(true);
            lightEffect.StartAutoAnimation();
        }
    }

    /// <summary>
    /// Stops coroutines, removes the pulse component and clears its reference, so a later
    /// AddAnimation adds a fresh one. The second glow is then hidden.
    /// </summary>
    private void DestroyAnimationComponent()
    {
        StopAllCoroutines();
        if (pulseEffect != null)
        {
            pulseEffect.StopAnimation();
            Destroy(pulseEffect);
            pulseEffect = null;
        }

        if(lightEffect != null)
        {
            lightEffect.OnDestroy();
        }

        ActivateSecondGlow(false);
    }

    private void ChangeCardGlowColor(Color c)
    {
        cardGlow.color = c;
    }

    private void ChangeSecondCardGlowColor(Color c)
    {
        secondCardGlow.color = c;
    }

    /// <summary>
    /// Writing through the MainModule copy changes the particle system, since the module struct
    /// refers to the live system.
    /// </summary>
    private void SetParticlesMainColorSameAsGlow()
    {
        ParticleSystem.MainModule main = cardParticles.main;
        main.startColor = cardGlow.color;
    }

    private void SetParticles2MainColorSameAsGlow2()
    {
        ParticleSystem.MainModule main = cardParticles2.main;
        main.startColor = secondCardGlow.color;
    }
}
