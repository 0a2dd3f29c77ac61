// Stand-in for Unity's physics types; no colliders exist, so nothing is ever hit (engine not available here).
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }

        /// <summary>
        /// Applies no torque, unlike Unity, where it spins a non-kinematic body.
        /// </summary>
        public void AddTorque(Vector3 torque, ForceMode mode)
        {
        }
    }

    public class Collider : Component
    {
    }

    public enum ForceMode
    {
        Force = 0,
        Impulse = 1
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
    }

    public struct RaycastHit
    {
        public Collider collider
        {
            get { return null; }
        }
    }

    [System.Serializable]
    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }

        public static implicit operator LayerMask(int value)
        {
            return new LayerMask { value = value };
        }
    }

    public struct ContactPoint
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
    }
}
