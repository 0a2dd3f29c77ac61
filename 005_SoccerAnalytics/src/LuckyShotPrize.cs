using System.Collections.Generic;

/// <summary>
/// The prizes of one lucky shot prize set, one for each ring of the target, from the centre out.
/// </summary>
[System.Serializable]
public class LuckyShotPrize {
	public int id;
	public List<PrizeData> prizes = new List<PrizeData>();

	public void SetPrizeCollected(int prizeIndex, bool collected) {
		PrizeData prize = prizes[prizeIndex];
		prize.collected = collected;
		prizes[prizeIndex] = prize;
	}

	public PrizeData GetPrizeData(int prizeIndex) {
		return prizes[prizeIndex];
	}
}
