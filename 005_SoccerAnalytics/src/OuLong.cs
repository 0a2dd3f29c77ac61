/// <summary>
/// A ulong kept in memory only XOR-ed with a key of its own.
/// </summary>
public struct OuLong
{
	private static readonly System.Random keys = new System.Random();

	private ulong key;
	private ulong hidden;

	public OuLong(ulong value)
	{
		key = (ulong)keys.Next() << 32 | (uint)keys.Next();
		hidden = value ^ key;
	}

	public ulong Value
	{
		get { return hidden ^ key; }
	}

	public static explicit operator OuLong(ulong value)
	{
		return new OuLong(value);
	}

	public override string ToString()
	{
		return Value.ToString();
	}
}
