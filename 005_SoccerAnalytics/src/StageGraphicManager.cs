using System;
using UnityEngine;

/// <summary>
/// Loads the graphics of a stadium stage.
/// </summary>
public class StageGraphicManager : MonoBehaviour
{
    public static StageGraphicManager Instance = null;

    private string currentStage;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Makes stageName the current stage, then calls onLoaded.
    /// </summary>
    public void LoadStage(string stageName, bool loadCrowd, bool loadLights, bool loadWeather, Action onLoaded = null)
    {
        currentStage = stageName;
        if (onLoaded != null)
        {
            onLoaded();
        }
    }
}
