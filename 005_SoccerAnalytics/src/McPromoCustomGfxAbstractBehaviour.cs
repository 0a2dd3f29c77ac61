/// <summary>
/// Abstract MonoBehaviour whose subclasses supply their own setup through SetupCustomGfx.
/// </summary>
public abstract class McPromoCustomGfxAbstractBehaviour : UnityEngine.MonoBehaviour
{
	public abstract void SetupCustomGfx();
}
