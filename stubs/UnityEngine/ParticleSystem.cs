// Stand-in for Unity's ParticleSystem, which keeps its settings and draws nothing (engine not available here).
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        internal bool[] moduleEnabled = { true, true, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
        internal int maxParticles = 1000;
        internal bool prewarm;
        internal MinMaxGradient startColor = new MinMaxGradient(Color.white);
        internal float startLifetimeMultiplier = 5f;
        internal float shapeRadius = 1f;
        [NonSerialized] bool playing;

        public bool isPlaying
        {
            get { return playing; }
        }

        /// <summary>
        /// Only this system starts; Unity's Play also starts child particle systems by default.
        /// </summary>
        public void Play()
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }

        /// <summary>
        /// Both arguments are ignored, so children keep playing and nothing is cleared; Unity stops
        /// children when withChildren is true and clears particles on StopEmittingAndClear.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
        {
            playing = false;
        }

        /// <summary>
        /// Empty because this stub keeps no particles; Unity removes every live particle.
        /// </summary>
        public void Clear()
        {
        }

        /// <summary>
        /// This stub only marks the system as stopped; Unity first advances the particles by t
        /// seconds, then pauses.
        /// </summary>
        public void Simulate(float t)
        {
            playing = false;
        }

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public EmissionModule emission
        {
            get { return new EmissionModule(this, 0); }
        }

        public ShapeModule shape
        {
            get { return new ShapeModule(this, 1); }
        }

        public VelocityOverLifetimeModule velocityOverLifetime
        {
            get { return new VelocityOverLifetimeModule(this, 2); }
        }

        public LimitVelocityOverLifetimeModule limitVelocityOverLifetime
        {
            get { return new LimitVelocityOverLifetimeModule(this, 3); }
        }

        public InheritVelocityModule inheritVelocity
        {
            get { return new InheritVelocityModule(this, 4); }
        }

        public ForceOverLifetimeModule forceOverLifetime
        {
            get { return new ForceOverLifetimeModule(this, 5); }
        }

        public ColorOverLifetimeModule colorOverLifetime
        {
            get { return new ColorOverLifetimeModule(this, 6); }
        }

        public ColorBySpeedModule colorBySpeed
        {
            get { return new ColorBySpeedModule(this, 7); }
        }

        public SizeOverLifetimeModule sizeOverLifetime
        {
            get { return new SizeOverLifetimeModule(this, 8); }
        }

        public SizeBySpeedModule sizeBySpeed
        {
            get { return new SizeBySpeedModule(this, 9); }
        }

        public RotationOverLifetimeModule rotationOverLifetime
        {
            get { return new RotationOverLifetimeModule(this, 10); }
        }

        public RotationBySpeedModule rotationBySpeed
        {
            get { return new RotationBySpeedModule(this, 11); }
        }

        public ExternalForcesModule externalForces
        {
            get { return new ExternalForcesModule(this, 12); }
        }

        public NoiseModule noise
        {
            get { return new NoiseModule(this, 13); }
        }

        public CollisionModule collision
        {
            get { return new CollisionModule(this, 14); }
        }

        public TriggerModule trigger
        {
            get { return new TriggerModule(this, 15); }
        }

        public SubEmittersModule subEmitters
        {
            get { return new SubEmittersModule(this, 16); }
        }

        public TextureSheetAnimationModule textureSheetAnimation
        {
            get { return new TextureSheetAnimationModule(this, 17); }
        }

        public LightsModule lights
        {
            get { return new LightsModule(this, 18); }
        }

        public TrailModule trails
        {
            get { return new TrailModule(this, 19); }
        }

        public CustomDataModule customData
        {
            get { return new CustomDataModule(this, 20); }
        }

        /// <summary>
        /// Holds a single color only; Unity's MinMaxGradient also carries gradients and a mode that
        /// chooses between them.
        /// </summary>
        public struct MinMaxGradient
        {
            public Color color;

            public MinMaxGradient(Color color)
            {
                this.color = color;
            }

            public static implicit operator MinMaxGradient(Color color)
            {
                return new MinMaxGradient(color);
            }
        }

        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public int maxParticles
            {
                get { return system.maxParticles; }
                set { system.maxParticles = value; }
            }

            public bool prewarm
            {
                get { return system.prewarm; }
                set { system.prewarm = value; }
            }

            public MinMaxGradient startColor
            {
                get { return system.startColor; }
                set { system.startColor = value; }
            }

            public float startLifetimeMultiplier
            {
                get { return system.startLifetimeMultiplier; }
                set { system.startLifetimeMultiplier = value; }
            }
        }

        public struct EmissionModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal EmissionModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct ShapeModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal ShapeModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }

            public float radius
            {
                get { return system.shapeRadius; }
                set { system.shapeRadius = value; }
            }
        }

        public struct VelocityOverLifetimeModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal VelocityOverLifetimeModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct LimitVelocityOverLifetimeModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal LimitVelocityOverLifetimeModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct InheritVelocityModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal InheritVelocityModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct ForceOverLifetimeModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal ForceOverLifetimeModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct ColorOverLifetimeModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal ColorOverLifetimeModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct ColorBySpeedModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal ColorBySpeedModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct SizeOverLifetimeModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal SizeOverLifetimeModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct SizeBySpeedModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal SizeBySpeedModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct RotationOverLifetimeModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal RotationOverLifetimeModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct RotationBySpeedModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal RotationBySpeedModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct ExternalForcesModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal ExternalForcesModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct NoiseModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal NoiseModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct CollisionModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal CollisionModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct TriggerModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal TriggerModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct SubEmittersModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal SubEmittersModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct TextureSheetAnimationModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal TextureSheetAnimationModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct LightsModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal LightsModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct TrailModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal TrailModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }

        public struct CustomDataModule
        {
            readonly ParticleSystem system;
            readonly int index;

            internal CustomDataModule(ParticleSystem system, int index)
            {
                this.system = system;
                this.index = index;
            }

            public bool enabled
            {
                get { return system.moduleEnabled[index]; }
                set { system.moduleEnabled[index] = value; }
            }
        }
    }

    public enum ParticleSystemStopBehavior
    {
        StopEmittingAndClear = 0,
        StopEmitting = 1
    }
}
