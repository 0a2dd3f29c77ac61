// Stand-in for Unity's SceneManagement.Scene (engine not available here).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
    }
}
