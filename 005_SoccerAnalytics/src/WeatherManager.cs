using System;
using UnityEngine;

/// <summary>
/// The weather of the stadium and the sky colours the stadium's sky uses for each weather.
/// </summary>
public class WeatherManager : MonoBehaviour
{
    public enum WeatherType
    {
        Sunny
    }

    [Serializable]
    public class SkyColorByWeather
    {
    }

    public static WeatherManager Instance = null;

    private SkyColorByWeather[] skyColors;

    void Awake()
    {
        Instance = this;
    }

    public void SetupSkyColors(SkyColorByWeather[] weatherSkyColors)
    {
        skyColors = weatherSkyColors;
    }
}
