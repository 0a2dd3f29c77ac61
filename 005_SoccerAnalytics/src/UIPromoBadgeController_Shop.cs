/*
 * Hides the assigned default child object when this component wakes.
 */
using UnityEngine;

public class UIPromoBadgeController_Shop : MonoBehaviour
{

    public GameObject btDefault;

    private void Awake()
    {
        btDefault.SetActive(false);
    }
}
