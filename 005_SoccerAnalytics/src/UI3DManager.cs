/*
 * Tracks the scene's 3D UI manager in a static field and switches lighting to the 3D state each
 * time a scene is shown.
 */
using Soccer.Lighting;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UI3DManager : UI3DManagerBase
{
    private static UI3DManager instance = null;

    private void Awake()
    {
        instance = this;
        base.Awake();
    }

    protected void OnDestroy()
    {
        instance = null;
    }

    public static UI3DManager Get()
    {
        // Searches the scene when Awake has not yet run or OnDestroy cleared the field; this can
        // still return null.
        if (null == instance)
        {
            instance = FindObjectOfType<UI3DManager>();
        }
        return instance;
    }

    public override void ShowScene(string sceneName, bool forceExit = false, bool dontPlayEnterAnimIfNoOtherSceneIsShowing = false)
    {
        base.ShowScene(sceneName, forceExit, dontPlayEnterAnimIfNoOtherSceneIsShowing);
        LightingManager.Instance.SetState(LightStates.Scene3D);
    }
}
