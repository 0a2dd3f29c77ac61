using UnityEngine;

namespace Soccer.Cameras
{
    /// <summary>
    /// The match camera. Its state says which shot of the play it follows; None leaves the camera
    /// where scripts put it.
    /// </summary>
    [AddComponentMenu("Soccer/Cameras/CameraManager")]
    public class CameraManager : MonoBehaviour
    {
        public static CameraManager Instance = null;

        public Camera cam;
        public TransformShaker shake;

        private CamStates state;

        private void Awake()
        {
            Instance = this;
        }

        public void SetState(CamStates state)
        {
            this.state = state;
        }
    }
}
