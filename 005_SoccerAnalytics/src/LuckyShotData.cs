using System.Collections.Generic;
using Soccer;

/// <summary>
/// One lucky shot setup: where the player shoots from, the target and its rings, the wind and the
/// wall. Rings are listed from the centre out.
/// </summary>
[System.Serializable]
public struct LuckyShotData {
	public int id;
	public int stadiumId;

	// Player
	public int position;
	public float distance;

	// Target
	public List<float> radiuses;
	public float targetPosX;
	public float targetPosY;

	// Wind: direction 0 blows toward +x, any other value toward -x
	public int windDirection;
	public float windPower;

	// Wall
	public List<int> wallConfiguration;
	public WallManager.WallPosition wallPosition;
	public float wallSpeed;
	public float wallDisplacement;
}
