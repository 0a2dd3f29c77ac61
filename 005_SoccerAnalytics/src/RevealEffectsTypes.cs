/// <summary>
/// The order is relied on: premium is 0 and vip is 1, and the card colours are indexed at the
/// value plus one.
/// </summary>
public enum RevealEffectsTypes
{
	Premium,
	Vip,
	Random
}
