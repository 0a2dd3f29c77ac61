/*
 * Prewarms the attached particle system with chosen modules switched on or off, then puts those
 * modules back. On enable it applies each entry's enabled value and saves the module's current
 * state in the entry. It then fast-forwards by the start lifetime, restores the saved states in a
 * second pass and starts playback. SetupModuleConfig is the only place that reads and writes a
 * module's flag, so both passes go through it.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(ParticleSystem))]
public class CustomParticlePrewarm : MonoBehaviour
{
    /// <summary>
    /// One entry per module to override during prewarm: enabled is the value used while simulating,
    /// and wasEnabled holds the state captured before the override so it can be put back.
    /// </summary>
    [System.Serializable]
    public class ParticleModuleConfig
    {
        public ParticleModule module;
        public bool enabled;
        /// <summary>
        /// Runtime bookkeeping written by SetupModuleConfig; any serialized value is overwritten
        /// before it is ever read.
        /// </summary>
        [HideInInspector]
        public bool wasEnabled;
    }

    /// <summary>
    /// Names the modules SetupModuleConfig can toggle; each member has a matching case there, and a
    /// member without a case would be silently skipped.
    /// </summary>
    public enum ParticleModule
    {
        Emission,
        Shape,
        VelocityOverLifeTime,
        LimitVelocityOverLifeTime,
        InheritVelocity,
        ForceOverLifetime,
        ColorOverLifeTime,
        ColorBySpeed,
        SizeOverLifetime,
        SizeBySpeed,
        RotationOverLifetime,
        RotationBySpeed,
        ExternalForces,
        Noise,        
        Collision,    
        Triggers,     
        SubEmitters, 
        TextureSheetAnimation,
        Lights,
        Trails,
        CustomData
    }

    /// <summary>
    /// Modules overridden only while prewarming; modules not listed keep their state throughout.
    /// </summary>
    public List<ParticleModuleConfig> modulesConfigOnPrewarm;

    ParticleSystem system;

    void OnEnable()
    {
        // Cached on first enable and reused on later re-enables; RequireComponent ensures a
        // ParticleSystem is present.
        if (system == null)
            system = GetComponent<ParticleSystem>();

        foreach (ParticleModuleConfig config in modulesConfigOnPrewarm)
            SetupModuleConfig(config, false);

        // Advances by one particle lifetime, so with a start lifetime of 2 the system runs 2
        // seconds ahead and starts already filled instead of empty. Simulate leaves the system
        // paused, which is why Play follows the restore pass.
        system.Simulate(system.main.startLifetimeMultiplier); 

        // Must come after Simulate; restoring first would prewarm with the original module states.
        foreach (ParticleModuleConfig config in modulesConfigOnPrewarm)
            SetupModuleConfig(config, true);

        system.Play();
    }

    /// <summary>
    /// With reset false it applies config.enabled, and with reset true it applies the state saved
    /// by the earlier call. In both cases it first stores the module's current state in wasEnabled.
    /// </summary>
    void SetupModuleConfig(ParticleModuleConfig config, bool reset)
    {
        // Captured before the switch because every case overwrites wasEnabled, which the reset
        // path must read first.
        bool enabled = config.enabled;

        if (reset)
            enabled = config.wasEnabled;

        switch (config.module)
        {
            case ParticleModule.Emission:
                // Module accessors return structs that forward to the native system, so setting
                // enabled on this local copy changes the particle system itself; the same holds in
                // every case below.
                var emission = system.emission;
                config.wasEnabled = emission.enabled;
                emission.enabled = enabled;
                break;
            case ParticleModule.Shape:
                var shape = system.shape;
                config.wasEnabled = shape.enabled;
                shape.enabled = enabled;
                break;
            case ParticleModule.VelocityOverLifeTime:
                var vele = system.velocityOverLifetime;
                config.wasEnabled = vele.enabled;
                vele.enabled = enabled;
                break;
            case ParticleModule.LimitVelocityOverLifeTime:
                var limit = system.limitVelocityOverLifetime;
                config.wasEnabled = limit.enabled;
                limit.enabled = enabled;
                break;
            case ParticleModule.InheritVelocity:
                var inheritVelocity = system.inheritVelocity;
                config.wasEnabled = inheritVelocity.enabled;
                inheritVelocity.enabled = enabled;
                break;
            case ParticleModule.ForceOverLifetime:
                var forceOverLifetime = system.forceOverLifetime;
                config.wasEnabled = forceOverLifetime.enabled;
                forceOverLifetime.enabled = enabled;
                break;
            case ParticleModule.ColorOverLifeTime:
                var colorOverLifetime = system.colorOverLifetime;
                config.wasEnabled = colorOverLifetime.enabled;
                colorOverLifetime.enabled = enabled;
                break;
            case ParticleModule.ColorBySpeed:
                var colorBySpeed = system.colorBySpeed;
                config.wasEnabled = colorBySpeed.enabled;
                colorBySpeed.enabled = enabled;
                break;
            case ParticleModule.SizeOverLifetime:
                var sizeOverLifetime = system.sizeOverLifetime;
                config.wasEnabled = sizeOverLifetime.enabled;
                sizeOverLifetime.enabled = enabled;
                break;
            case ParticleModule.SizeBySpeed:
                var sizeBySpeed = system.sizeBySpeed;
                config.wasEnabled = sizeBySpeed.enabled;
                sizeBySpeed.enabled = enabled;
                break;
            case ParticleModule.RotationOverLifetime:
                var rotationOverLifetime = system.rotationOverLifetime;
                config.wasEnabled = rotationOverLifetime.enabled;
                rotationOverLifetime.enabled = enabled;
                break;
            case ParticleModule.RotationBySpeed:
                var rotationBySpeed = system.rotationBySpeed;
                config.wasEnabled = rotationBySpeed.enabled;
                rotationBySpeed.enabled = enabled;
                break;
            case ParticleModule.ExternalForces:
                var externalForces = system.externalForces;
                config.wasEnabled = externalForces.enabled;
                externalForces.enabled = enabled;
                break;
            case ParticleModule.Noise:
                var noise = system.noise;
                config.wasEnabled = noise.enabled;
                noise.enabled = enabled;
                break;
            case ParticleModule.Collision:
                var collision = system.collision;
                config.wasEnabled = collision.enabled;
                collision.enabled = enabled;
                break;
            case ParticleModule.Triggers:
                var triggers = system.trigger;
                config.wasEnabled = triggers.enabled;
                triggers.enabled = enabled;
                break;
            case ParticleModule.SubEmitters:
                var emitters = system.subEmitters;
                config.wasEnabled = emitters.enabled;
                emitters.enabled = enabled;
                break;
            case ParticleModule.TextureSheetAnimation:
                var textureSheetAnimation = system.textureSheetAnimation;
                config.wasEnabled = textureSheetAnimation.enabled;
                textureSheetAnimation.enabled = enabled;
                break;
            case ParticleModule.Lights:
                var lights = system.lights;
                config.wasEnabled = lights.enabled;
                lights.enabled = enabled;
                break;
            case ParticleModule.Trails:
                var trails = system.trails;
                config.wasEnabled = trails.enabled;
                trails.enabled = enabled;
                break;
            case ParticleModule.CustomData:
                var customData = system.customData;
                config.wasEnabled = customData.enabled;
                customData.enabled = enabled;
                break;
        }
    }

}
