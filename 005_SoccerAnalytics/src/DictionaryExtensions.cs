using System.Collections.Generic;

public static class DictionaryExtensions
{
	/// <summary>
	/// The inner dictionary is created on the first use of key. An existing inner value is
	/// overwritten.
	/// </summary>
	public static void SetElement<K1, K2, V>(this Dictionary<K1, Dictionary<K2, V>> dictionary, K1 key, K2 innerKey, V value)
	{
		Dictionary<K2, V> inner;
		if (!dictionary.TryGetValue(key, out inner))
		{
			inner = new Dictionary<K2, V>();
			dictionary[key] = inner;
		}
		inner[innerKey] = value;
	}

	/// <summary>
	/// A missing outer or inner key gives default(V), which looks the same as a stored default.
	/// </summary>
	public static V GetElement<K1, K2, V>(this Dictionary<K1, Dictionary<K2, V>> dictionary, K1 key, K2 innerKey)
	{
		Dictionary<K2, V> inner;
		V value;
		if (dictionary.TryGetValue(key, out inner) && inner.TryGetValue(innerKey, out value))
			return value;
		return default(V);
	}

	/// <summary>
	/// False when the key has no list.
	/// </summary>
	public static bool HasElement<K, V>(this Dictionary<K, List<V>> dictionary, K key, V value)
	{
		List<V> list;
		return dictionary.TryGetValue(key, out list) && list.Contains(value);
	}

	/// <summary>
	/// With avoidDuplicates, a value the key's list already holds is not added again.
	/// </summary>
	public static void AddElement<K, V>(this Dictionary<K, List<V>> dictionary, K key, V value, bool avoidDuplicates)
	{
		List<V> list;
		if (!dictionary.TryGetValue(key, out list))
		{
			list = new List<V>();
			dictionary[key] = list;
		}
		if (!avoidDuplicates || !list.Contains(value))
			list.Add(value);
	}

	/// <summary>
	/// With removeEmptyList, a key whose list ends up empty is removed too.
	/// </summary>
	public static void RemoveElement<K, V>(this Dictionary<K, List<V>> dictionary, K key, V value, bool removeEmptyList)
	{
		List<V> list;
		if (!dictionary.TryGetValue(key, out list))
			return;
		// Only the first equal item is removed. A value not in the list changes nothing.
		list.Remove(value);
		if (removeEmptyList && list.Count == 0)
			dictionary.Remove(key);
	}
}
