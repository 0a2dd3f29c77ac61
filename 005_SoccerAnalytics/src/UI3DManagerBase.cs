using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Shows the 3D scene behind a menu page, played by the striker model. Each scene has an enter and
/// an exit animation of the striker, "start_" or "end_" + lower-case scene name + "_striker";
/// for the hub, the exit is "end_hub_striker". The end of an exit is reported by OnAnimationEnded.
/// </summary>
public class UI3DManagerBase : MonoBehaviour
{
    public class OnAnimationEndedEventArgs : EventArgs
    {
        public string animationName;
    }

    public event EventHandler<OnAnimationEndedEventArgs> OnAnimationEnded;

    public Camera sceneCamera;
    public Animator strikerAnimator;

    private string currentScene;
    private Coroutine exitCoroutine;

    protected void Awake()
    {
        // No scene shows until a page asks for one.
        strikerAnimator.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the scene with its enter animation, cutting short any exit in progress. The scene
    /// already showing is shown again only with forceExit. With
    /// dontPlayEnterAnimIfNoOtherSceneIsShowing, a scene shown from nothing starts at the end of
    /// its enter animation.
    /// </summary>
    public virtual void ShowScene(string sceneName, bool forceExit = false, bool dontPlayEnterAnimIfNoOtherSceneIsShowing = false)
    {
        if (sceneName == currentScene && exitCoroutine == null && !forceExit)
            return;

        bool otherSceneShowing = currentScene != null && exitCoroutine == null;
        StopExit();

        currentScene = sceneName;
        strikerAnimator.gameObject.SetActive(true);
        float startTime = (dontPlayEnterAnimIfNoOtherSceneIsShowing && !otherSceneShowing) ? 1f : 0f;
        strikerAnimator.Play("start_" + sceneName.ToLower() + "_striker", 0, startTime);
    }

    /// <summary>
    /// forceExit hides the scene at once, with no exit animation and no OnAnimationEnded.
    /// </summary>
    public void HideScene(bool forceExit = false)
    {
        if (currentScene == null || exitCoroutine != null)
        {
            if (forceExit)
                StopExit();
            return;
        }

        if (forceExit)
        {
            currentScene = null;
            strikerAnimator.gameObject.SetActive(false);
            return;
        }

        exitCoroutine = StartCoroutine(ExitScene("end_" + currentScene.ToLower() + "_striker"));
    }

    public void PauseRendering()
    {
        sceneCamera.enabled = false;
    }

    public void ResumeRendering()
    {
        sceneCamera.enabled = true;
    }

    void StopExit()
    {
        if (exitCoroutine == null)
            return;

        StopCoroutine(exitCoroutine);
        exitCoroutine = null;
        currentScene = null;
        strikerAnimator.gameObject.SetActive(false);
    }

    IEnumerator ExitScene(string animationName)
    {
        strikerAnimator.Play(animationName, 0, 0f);
        yield return null;
        while (strikerAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f)
        {
            yield return null;
        }

        currentScene = null;
        exitCoroutine = null;
        strikerAnimator.gameObject.SetActive(false);

        if (OnAnimationEnded != null)
        {
            OnAnimationEndedEventArgs args = new OnAnimationEndedEventArgs();
            args.animationName = animationName;
            OnAnimationEnded(this, args);
        }
    }
}
