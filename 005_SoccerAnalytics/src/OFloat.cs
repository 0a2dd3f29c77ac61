using System;

/// <summary>
/// A float kept in memory only as its bits XOR-ed with a key of its own.
/// </summary>
public struct OFloat
{
	private static readonly Random keys = new Random();

	private int key;
	private int hidden;

	public float Value
	{
		get { return BitConverter.ToSingle(BitConverter.GetBytes(hidden ^ key), 0); }
	}

	public void Set(float value)
	{
		key = keys.Next();
		hidden = BitConverter.ToInt32(BitConverter.GetBytes(value), 0) ^ key;
	}
}
