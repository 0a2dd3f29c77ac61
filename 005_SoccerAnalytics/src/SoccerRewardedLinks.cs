using UnityEngine;

/// <summary>
/// Rewarded links are claimed once a session is up.
/// </summary>
public class SoccerRewardedLinks : MonoBehaviour
{
    protected static SoccerRewardedLinks instance;

    public static SoccerRewardedLinks Instance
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

    public void OnSessionStateReceived()
    {
    }
}
