// Stand-in for Unity's Behaviour (engine not available here).
using System;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        [SerializeField] internal bool enabledField = true;

        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value)
                    return;
                enabledField = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && !removed && owner != null && owner.activeInHierarchy && mb.awoken)
                {
                    if (value)
                        Engine.Enable(mb);
                    else
                        Engine.Disable(mb);
                }
            }
        }

        /// <summary>
        /// Internal here; Unity's isActiveAndEnabled is public.
        /// </summary>
        internal bool isActiveAndEnabled
        {
            get { return enabledField && owner != null && owner.activeInHierarchy; }
        }
    }
}
