using System;
using UnityEngine;

/// <summary>
/// The 3D scene of the career page.
/// </summary>
public class Career3DManager : Manager<Career3DManager>
{
    public Camera sceneCamera;

    public void PauseRendering()
    {
        sceneCamera.enabled = false;
    }

    public void ResumeRendering()
    {
        sceneCamera.enabled = true;
    }

    public void OnLinkPrizePopupClosed()
    {
        throw new NotImplementedException();
    }
}
