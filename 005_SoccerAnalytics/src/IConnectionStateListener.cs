/// <summary>
/// Told by ServerConnection when the connection to the server is made and when it is lost.
/// </summary>
public interface IConnectionStateListener
{
	void OnConnectionAcquired();

	void OnConnectionLost(bool requested);
}
