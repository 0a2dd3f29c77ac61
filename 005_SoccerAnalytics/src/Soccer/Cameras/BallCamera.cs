/*
 * Declares an empty Unity component listed under the Soccer/Cameras component menu.
 */
namespace Soccer.Cameras
{
    using UnityEngine;

    [AddComponentMenu("Soccer/Cameras/BallCamera")]
    public class BallCamera : MonoBehaviour
    {
    }
}
