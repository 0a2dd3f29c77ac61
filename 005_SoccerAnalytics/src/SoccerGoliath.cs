using System.Collections.Generic;
using AnalyticsSdk;
using UnityEngine;

/// <summary>
/// The game's side of the analytics SDK: events go to Goliath, and from each session state on
/// they carry the player's user id.
/// </summary>
public class SoccerGoliath : MonoBehaviour
{
    protected static SoccerGoliath instance;

    public static SoccerGoliath Instance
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
        Goliath.Instance.SetCommonParameter("user_id", PlayerData.Instance.userData.id);
    }

    public void PostEvent(string eventName, Dictionary<string, object> parameters)
    {
        Goliath.Instance.PostEvent(eventName, parameters);
    }

    /// <summary>
    /// The app is quitting: no event is sent after this.
    /// </summary>
    public void GoliathStop()
    {
        Goliath.Instance.Stop();
    }
}
