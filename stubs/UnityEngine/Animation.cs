// Stand-in for Unity's Animator and legacy Animation, with no controller or clip assets (engine not available here); the views file may list a controller's transitions.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>
        /// Every state lasts one second in this stub, whereas Unity takes a state's length from its
        /// clip.
        /// </summary>
        const float StateLength = 1f;

        class LayerState
        {
            public int fullPathHash;
            public int shortNameHash;
            public string name;
            public float startTime;
            public float startNormalized;
        }

        // A controller transition from the views file: "Animator From -> To" at the end of From, "... if param" or "... if !param"
        // as soon as the bool parameter holds that value.
        class Transition
        {
            public string from;
            public string to;
            public string parameter;
            public bool value;
        }

        static List<Transition> transitions;
        static string transitionsLoadedFrom;

        [NonSerialized] readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        [NonSerialized] readonly Dictionary<int, LayerState> layers = new Dictionary<int, LayerState>();
        static readonly Dictionary<int, string> namesByHash = new Dictionary<int, string>();
        float speedField = 1f;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; } = new RuntimeAnimatorController();

        public float speed
        {
            get { return speedField; }
            set
            {
                foreach (LayerState state in layers.Values)
                {
                    state.startNormalized = NormalizedTime(state);
                    state.startTime = Time.time;
                }
                speedField = value;
            }
        }

        float NormalizedTime(LayerState state)
        {
            return state.startNormalized + (Time.time - state.startTime) * speedField / StateLength;
        }

        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1u) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return (int)~crc;
        }

        public void Play(string stateName)
        {
            Play(stateName, -1, float.NegativeInfinity);
        }

        public void Play(string stateName, int layer)
        {
            Play(stateName, layer, float.NegativeInfinity);
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            int hash = StringToHash(stateName);
            namesByHash[hash] = stateName;
            Play(hash, layer, normalizedTime);
        }

        public void Play(int stateNameHash)
        {
            Play(stateNameHash, -1, float.NegativeInfinity);
        }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            string name;
            if (!namesByHash.TryGetValue(stateNameHash, out name))
                foreach (KeyValuePair<int, string> pair in namesByHash)
                    if (StringToHash("Base Layer." + pair.Value) == stateNameHash)
                        name = pair.Value;
            int shortHash = name != null ? StringToHash(name) : stateNameHash;
            int key = layer < 0 ? 0 : layer;
            LayerState state;
            if (layers.TryGetValue(key, out state) && state.shortNameHash == shortHash && float.IsNegativeInfinity(normalizedTime))
                return;
            layers[key] = new LayerState
            {
                name = name,
                shortNameHash = shortHash,
                fullPathHash = name != null ? StringToHash("Base Layer." + name) : stateNameHash,
                startTime = Time.time,
                startNormalized = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime
            };
        }

        /// <summary>
        /// The transition duration is ignored and the state switches at once; Unity blends over
        /// that duration.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration)
        {
            Play(stateName, -1, float.NegativeInfinity);
        }

        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer)
        {
            Play(stateName, layer, float.NegativeInfinity);
        }

        public void Update(float deltaTime)
        {
            foreach (LayerState state in layers.Values)
                state.startNormalized += deltaTime * speedField / StateLength;
        }

        static List<Transition> Transitions()
        {
            string path = EngineHost.ViewsFile;
            if (transitions != null && path == transitionsLoadedFrom)
                return transitions;
            transitionsLoadedFrom = path;
            transitions = new List<Transition>();
            if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
                return transitions;
            foreach (string raw in System.IO.File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (!line.StartsWith("Animator ", StringComparison.Ordinal))
                    continue;
                string[] words = line.Substring(9).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                Transition t = new Transition { from = words[0], to = words[2] };
                if (words.Length > 4)
                {
                    t.value = !words[4].StartsWith("!", StringComparison.Ordinal);
                    t.parameter = words[4].TrimStart('!');
                }
                transitions.Add(t);
            }
            return transitions;
        }

        // Moves the layer along the transitions whose condition holds, as the controller would have by now.
        void FollowTransitions(int layerIndex)
        {
            // An animator that played nothing yet is in its controller's entry state, if the views name one.
            if (!layers.ContainsKey(layerIndex) && Transitions().Exists(t => t.from == "Entry"))
                Play("Entry", layerIndex, 0f);
            LayerState state;
            for (int step = 0; step < 8 && layers.TryGetValue(layerIndex, out state); step++)
            {
                Transition next = Transitions().Find(t => t.from == state.name && (t.parameter == null ? NormalizedTime(state) >= 1f : GetBool(t.parameter) == t.value));
                if (next == null)
                    return;
                float start = next.parameter == null ? state.startTime + (1f - state.startNormalized) * StateLength / speedField : Time.time;
                Play(next.to, layerIndex, 0f);
                layers[layerIndex].startTime = start;
            }
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            FollowTransitions(layerIndex);
            LayerState state;
            if (!layers.TryGetValue(layerIndex, out state))
                return new AnimatorStateInfo(0, 0, 0f, StateLength);
            return new AnimatorStateInfo(state.fullPathHash, state.shortNameHash, NormalizedTime(state), StateLength);
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            FollowTransitions(layerIndex);
            LayerState state;
            if (!layers.TryGetValue(layerIndex, out state) || state.name == null)
                return new AnimatorClipInfo[0];
            return new[] { new AnimatorClipInfo(new AnimationClip { name = state.name, length = StateLength }) };
        }

        public bool GetBool(string name)
        {
            object value;
            return parameters.TryGetValue(StringToHash(name), out value) && value is bool && (bool)value;
        }

        public void SetBool(string name, bool value)
        {
            parameters[StringToHash(name)] = value;
        }

        public void SetFloat(string name, float value)
        {
            parameters[StringToHash(name)] = value;
        }
    }

    public struct AnimatorStateInfo
    {
        readonly int fullPath;
        readonly int shortName;
        readonly float normalized;
        readonly float stateLength;

        internal AnimatorStateInfo(int fullPathHash, int shortNameHash, float normalizedTime, float length)
        {
            fullPath = fullPathHash;
            shortName = shortNameHash;
            normalized = normalizedTime;
            stateLength = length;
        }

        public int fullPathHash
        {
            get { return fullPath; }
        }

        public int shortNameHash
        {
            get { return shortName; }
        }

        public float normalizedTime
        {
            get { return normalized; }
        }


        public bool IsName(string name)
        {
            int hash = Animator.StringToHash(name);
            return hash == fullPath || hash == shortName;
        }
    }

    public struct AnimatorClipInfo
    {
        readonly AnimationClip clipField;

        internal AnimatorClipInfo(AnimationClip clip)
        {
            clipField = clip;
        }

        public AnimationClip clip
        {
            get { return clipField; }
        }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips
        {
            // Always empty here; Unity lists the controller's clips.
            get { return new AnimationClip[0]; }
        }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; } = 1f;

        /// <summary>
        /// Poses nothing in this stub, whereas Unity samples the clip onto the object at that time.
        /// </summary>
        public void SampleAnimation(GameObject go, float time)
        {
        }
    }

    public class AnimationState
    {
        internal bool playing;
        float startTime;
        float startOffset;
        float speedField = 1f;

        internal AnimationState(AnimationClip clip)
        {
            this.clip = clip;
        }

        public AnimationClip clip { get; private set; }

        public string name
        {
            get { return clip.name; }
        }

        public float length
        {
            get { return clip.length; }
        }

        public float time
        {
            get { return playing ? startOffset + (Time.time - startTime) * speedField : startOffset; }
            set
            {
                startOffset = value;
                startTime = Time.time;
            }
        }

        public float normalizedTime
        {
            get { return length > 0f ? time / length : 1f; }
            set { time = value * length; }
        }

        public float speed
        {
            get { return speedField; }
            set
            {
                float t = time;
                speedField = value;
                time = t;
            }
        }

        internal bool IsPlaying
        {
            get { return playing && (speedField >= 0f ? time < length : time > 0f); }
        }

        internal void Start()
        {
            if (!IsPlaying)
                time = speedField >= 0f ? 0f : length;
            playing = true;
        }

        internal void Stop()
        {
            playing = false;
            time = 0f;
        }
    }

    public class Animation : Behaviour
    {
        const string DefaultClipName = "Default";
        [NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        AnimationClip clipField;

        public AnimationClip clip
        {
            get
            {
                if (clipField == null)
                    clipField = GetClip(DefaultClipName);
                return clipField;
            }
            set { clipField = value; }
        }

        public AnimationState this[string name]
        {
            get { return State(name); }
        }

        AnimationState State(string name)
        {
            AnimationState state;
            // An unknown name creates an empty clip here, so the indexer and Play never fail;
            // Unity's indexer gives null and its Play returns false for a missing clip.
            if (!states.TryGetValue(name, out state))
            {
                state = new AnimationState(new AnimationClip { name = name });
                states[name] = state;
            }
            return state;
        }

        public AnimationClip GetClip(string name)
        {
            return State(name).clip;
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState state in states.Values)
                    if (state.IsPlaying)
                        return true;
                return false;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState state;
            return states.TryGetValue(name, out state) && state.IsPlaying;
        }

        public bool Play()
        {
            return Play(clip.name);
        }

        public bool Play(string animation)
        {
            foreach (AnimationState other in states.Values)
                if (other.name != animation)
                    other.Stop();
            State(animation).Start();
            return true;
        }

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        /// <summary>
        /// The fade length is ignored and the switch is immediate; Unity fades over it.
        /// </summary>
        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation);
        }

        public void Stop()
        {
            foreach (AnimationState state in states.Values)
                state.Stop();
        }

        public void Rewind()
        {
            foreach (AnimationState state in states.Values)
                state.time = 0f;
        }

        public void Rewind(string name)
        {
            State(name).time = 0f;
        }

        /// <summary>
        /// Samples nothing here; Unity applies the current states to the object.
        /// </summary>
        public void Sample()
        {
        }
    }

    [Serializable]
    public class AnimationCurve
    {
        /// <summary>
        /// Always 0 in this stub; Unity interpolates the curve's keys.
        /// </summary>
        public float Evaluate(float time)
        {
            return 0f;
        }
    }
}
