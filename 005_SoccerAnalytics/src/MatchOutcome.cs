/*
 * Holds the result of one match and flattens it into a string-keyed dictionary; the constructor
 * copies its eleven arguments into public fields and ToDataDictionary emits one entry per field.
 */
using System.Collections.Generic;

public class MatchOutcome
{
	public bool playerWon;
	public int tierId;
	public GameManager.GameplayTypes gameplayMode;
	public bool wasChallengeWithFriend;
	public bool wasCareerMatch;
	public int playerScore;
	public int opponentScore;
	public int medalsWon;
	public int drawCount;
	public int playerBallId;
	public bool playerIsWoman;
	
	public MatchOutcome(
		bool playerWon,
		int tierId,
		GameManager.GameplayTypes gameplayMode,
		bool wasChallengeWithFriend,
		bool wasCareerMatch,
		int playerScore,
		int opponentScore,
		int medalsWon,
		int drawCount,
		int playerBallId,
		bool playerIsWoman
		)
	{
		this.playerWon = playerWon;
		this.tierId = tierId;
		this.gameplayMode = gameplayMode;
		this.wasChallengeWithFriend = wasChallengeWithFriend;
		this.wasCareerMatch = wasCareerMatch;
		this.playerScore = playerScore;
		this.opponentScore = opponentScore;
		this.medalsWon = medalsWon;
		this.drawCount = drawCount;
		this.playerBallId = playerBallId;
		this.playerIsWoman = playerIsWoman;
	}

	/// <summary>
	/// Builds a new dictionary on each call with eleven fixed keys; Add throws on a duplicate key,
	/// so each key may appear only once.
	/// </summary>
	public Dictionary<string, object> ToDataDictionary()
	{
		Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
		// Win is stored as 1 or 0, whereas the friend, career and woman flags stay as bool values.
		dataDictionary.Add("win", playerWon ? 1 : 0);
		dataDictionary.Add("tierNum", tierId);
		// The gameplay mode is stored as its underlying enum integer, so the value follows the
		// enum's numeric definition.
		dataDictionary.Add("tierMode", (int)gameplayMode);
		dataDictionary.Add("isFriendChallange", wasChallengeWithFriend);
		dataDictionary.Add("isInCareer", wasCareerMatch);
		dataDictionary.Add("score", playerScore);
		dataDictionary.Add("oppScore", opponentScore);
		dataDictionary.Add("medals", medalsWon);
		dataDictionary.Add("draw", drawCount);
		dataDictionary.Add("playerBall", playerBallId);
		dataDictionary.Add("playerIsWoman", playerIsWoman);

		return dataDictionary;
	}
}
