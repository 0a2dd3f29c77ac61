// Stand-in for Unity's TextAnchor (engine not available here).
namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft = 0,
        MiddleLeft = 3,
        MiddleCenter = 4
    }
}
