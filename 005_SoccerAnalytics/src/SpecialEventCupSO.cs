using UnityEngine;

/// <summary>
/// Cup art of one cup type, loaded from the cup type's asset bundle package. CupType is the cup
/// type name the events refer to.
/// </summary>
public class SpecialEventCupSO : ScriptableObject
{
    public string CupType;
    public GameObject CupUIPrefab;
}
