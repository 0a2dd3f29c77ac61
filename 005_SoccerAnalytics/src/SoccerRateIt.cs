using UnityEngine;

/// <summary>
/// The rate-it prompt: shown only while the server allows it and the player has not answered it.
/// </summary>
public class SoccerRateIt : MonoBehaviour
{
    protected static SoccerRateIt instance;

    private const string RATE_IT_ANSWERED_KEY = "rate_it_answered";

    private bool rateIsEnabledOnServer = false;

    public static SoccerRateIt Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void SetRateIsEnabledOnServer(bool enabled)
    {
        rateIsEnabledOnServer = enabled;
    }

    public bool RateItWouldBeShow()
    {
        return rateIsEnabledOnServer && PlayerPrefs.GetInt(RATE_IT_ANSWERED_KEY, 0) == 0;
    }
}
