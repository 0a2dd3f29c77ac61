/*
 * Sweeps a light graphic across a masked icon by easing its container's x position, either once or
 * in a loop with a pause between sweeps. The animatingLight flag stops a second sweep coroutine
 * from starting. The one-shot sweep clears the flag when it ends, while the looping sweep holds it
 * until OnDisable or OnDestroy stop all coroutines. OnEnable starts the loop when autoRepeating is
 * set, so disabling and then enabling the object restarts it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Math;

public class UILightEffect : MonoBehaviour
{
    [SerializeField]
    private float lightAnimationDuration = 0.3f;

    [SerializeField]
    private bool autoRepeating = true;

    [SerializeField]
    private float waitTimeBetweenAnimation = 2.5f;

    [SerializeField]
    private Mask iconMask;

    [SerializeField]
    private RectTransform lightEffectContainer;

    [SerializeField]
    private CanvasGroup lightCanvasGroup;

    [SerializeField]
    private float endPositionOffset;


    [SerializeField]
    private float startPositionOffset;

    private Vector2 lightContainerStartPosition;

    private bool animatingLight;

    private Image[] lightImages;
    private Image maskImg;

    void Awake()
    {
        // The container's position at Awake, shifted by startPositionOffset, is the fixed starting
        // point of every sweep; moving the container later does not change it.
        lightContainerStartPosition = lightEffectContainer.anchoredPosition;
        lightContainerStartPosition.x += startPositionOffset;
        animatingLight = false;
        // Inactive children are included so that ChangeLightColor also tints images that are
        // hidden at the moment.
        lightImages = lightEffectContainer.GetComponentsInChildren<Image>(true);
        maskImg = iconMask.GetComponent<Image>();
    }

    public void SetLightActive(bool val)
    {
        if (lightEffectContainer)
        {
            lightEffectContainer.gameObject.SetActive(val);
        }
    }

    public void PlayOneShotLightAnimation()
    {
        // This call is ignored while any sweep runs, including the looping one, which never clears
        // the flag itself.
        if (!animatingLight)
        {
            StartCoroutine(OneShotLightAnimation());
        }
    }

    public void ChangeLightColor(Color c)
    {
        for (int i = 0; i < lightImages.Length; i++)
        {
            lightImages[i].color = c;
        }
    }

    public void SetAutoRepeating(bool val)
    {
        autoRepeating = val;
    }

    public void StartAutoAnimation()
    {
        if (!animatingLight)
        {
            animatingLight = true;
            StartCoroutine(ContinuousLightAnimation());
        }
    }



    private IEnumerator ContinuousLightAnimation()
    {
        animatingLight = true;

        while (true)
        {
            // The mask, and the mask's Image when its graphic is hidden, are turned on only for
            // the length of a sweep and turned off again after it.
            iconMask.enabled = true;
            if (!iconMask.showMaskGraphic)
            {
                maskImg.enabled = true;
            }

            float time = 0;

            lightEffectContainer.anchoredPosition = lightContainerStartPosition;
            lightCanvasGroup.alpha = 0.8f;

            // Advances one frame per step; with a duration of 0.3 at 60 fps, about 19 frames pass
            // before time exceeds the duration.
            while (time <= lightAnimationDuration)
            {
                float newX = DALTETECEasing.EaseOutCubic(time, lightContainerStartPosition.x, endPositionOffset, lightAnimationDuration);

                lightEffectContainer.anchoredPosition = new Vector2(newX, lightEffectContainer.anchoredPosition.y);

                time += Time.deltaTime;

                yield return null;
            }


            // The loop can stop short of the end, so the light is hidden and snapped to start x
            // plus endPositionOffset, which puts it in the same place after every sweep.
            lightCanvasGroup.alpha = 0f;
            lightEffectContainer.anchoredPosition = new Vector2(lightContainerStartPosition.x + endPositionOffset, lightEffectContainer.anchoredPosition.y);


            iconMask.enabled = false;
            if (!iconMask.showMaskGraphic)
            {
                maskImg.enabled = false;
            }

            // During this pause between sweeps the light stays invisible at alpha 0.
            yield return new WaitForSeconds(waitTimeBetweenAnimation);
        }
    }

    private IEnumerator OneShotLightAnimation()
    {
        iconMask.enabled = true;
        if (!iconMask.showMaskGraphic)
        {
            maskImg.enabled = true;
        }

        animatingLight = true;
        float time = 0;

        lightEffectContainer.anchoredPosition = lightContainerStartPosition;
        lightCanvasGroup.alpha = 0.8f;

        while (time <= lightAnimationDuration)
        {
            float newX = DALTETECEasing.EaseOutCubic(time, lightContainerStartPosition.x, lightContainerStartPosition.x + endPositionOffset, lightAnimationDuration);

            lightEffectContainer.anchoredPosition = new Vector2(newX, lightEffectContainer.anchoredPosition.y);

            time += Time.deltaTime;

            yield return null;
        }

        lightCanvasGroup.alpha = 0f;
        lightEffectContainer.anchoredPosition = new Vector2(lightContainerStartPosition.x + endPositionOffset, lightEffectContainer.anchoredPosition.y);

        // The flag is cleared only here, after the sweep, so a new one-shot or auto animation can
        // start.
        animatingLight = false;
        iconMask.enabled = false;
        if (!iconMask.showMaskGraphic)
        {
            maskImg.enabled = false;
        }

    }

    public void OnDestroy()
    {
        StopAllCoroutines();
        SetLightActive(false);
        animatingLight = false;
    }

    void OnDisable()
    {
        StopAllCoroutines();
        animatingLight = false;
    }

    void OnEnable()
    {
        if (autoRepeating && !animatingLight)
        {
            animatingLight = true;
            StartCoroutine(ContinuousLightAnimation());
        }
    }
}
