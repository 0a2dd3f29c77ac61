/// <summary>
/// An int kept in memory only XOR-ed with a key of its own, so that memory editors do not find it.
/// </summary>
public struct OInt
{
	private static readonly System.Random keys = new System.Random();

	private int key;
	private int hidden;

	public OInt(int value)
	{
		key = keys.Next();
		hidden = value ^ key;
	}

	public int Value
	{
		get { return hidden ^ key; }
	}

	public void Add(int amount)
	{
		hidden = (Value + amount) ^ key;
	}

	public static implicit operator OInt(int value)
	{
		return new OInt(value);
	}

	public static implicit operator int(OInt value)
	{
		return value.Value;
	}

	public static OInt operator -(OInt a, OInt b)
	{
		return new OInt(a.Value - b.Value);
	}

	public override string ToString()
	{
		return Value.ToString();
	}
}
