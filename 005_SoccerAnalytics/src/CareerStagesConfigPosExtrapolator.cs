/*
 * Exposes a single inspector-assigned Transform reference; the component itself has no behavior.
 */
using UnityEngine;

public class CareerStagesConfigPosExtrapolator : MonoBehaviour
{
    public Transform buttonRootTr;
}
