/*
 * On enable, passes the inspector-set per-weather sky colors to WeatherManager.
 */
using UnityEngine;

public class CustomSky : MonoBehaviour
{
    public WeatherManager.SkyColorByWeather[] weatherSkyColors;

    void OnEnable()
    {
        WeatherManager.Instance.SetupSkyColors(weatherSkyColors);
    }
}
