using UnityEngine;

/// <summary>
/// The news board shown over the menus; paying users get their own feed.
/// </summary>
public class SoccerNewsfeed : MonoBehaviour
{
    protected static SoccerNewsfeed instance;

    private bool isPayingUser = false;

    public static SoccerNewsfeed Instance
    {
        get
        {
            return instance;
        }
    }

    public bool IsShowingNewsfeed { get; private set; }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void SetPayingUser(bool isPaying)
    {
        isPayingUser = isPaying;
    }

    public void DismissBoard()
    {
        IsShowingNewsfeed = false;
    }
}
