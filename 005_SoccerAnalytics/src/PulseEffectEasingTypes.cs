/// <summary>
/// Linear is the only value, and therefore the default.
/// </summary>
public enum PulseEffectEasingTypes
{
	Linear
}
