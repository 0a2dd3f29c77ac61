using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One stage marker of the event progress strip. The animator holds its "active", "deactive",
/// "next" and "activating" states.
/// </summary>
public class SpecialEventProgressUI : MonoBehaviour
{
    public Animator anim;
    public Image placeholder;
    public Image active;
    public GameObject activeVip;
    public GameObject activeNormal;
}
