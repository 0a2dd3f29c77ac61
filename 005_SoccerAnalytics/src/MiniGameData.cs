using Soccer;

/// <summary>
/// Rules of a career mini game stage.
/// </summary>
[System.Serializable]
public class MiniGameData {
	public GameplayManager.MiniGameType minigameType;

	public bool useTimeLimit;
	public bool useLifesLimit;
	public int lifesLimit;
	public int completeScore;

	public bool useFireRing;
	public bool useWaves;
	public bool useWall;
	public bool useMovingTargets;
	public bool randomAnimatedTargets;

	/// <summary>
	/// The rules of Ken's mini game, as the configuration gives them.
	/// </summary>
	public static MiniGameData GetMinigameDataForKen() {
		return ConfigurationManager.Instance.GetMiniGameData("ken");
	}
}
