using System.Collections.Generic;
using System.Text;

public static class ListExtensions
{
	/// <summary>
	/// Contains scans the whole list, so each insert costs time in proportion to its length.
	/// </summary>
	public static void InsertIfNotPresent<T>(this List<T> list, T item)
	{
		if (!list.Contains(item))
			list.Add(item);
	}

	// Destroyed objects count as null.
	public static int GetNumberOfNullValues<T>(this List<T> list) where T : UnityEngine.Object
	{
		int count = 0;
		foreach (T item in list)
		{
			if (item == null)
				count++;
		}
		return count;
	}

	public static string CreateCSV<T>(List<T> list, char separator)
	{
		return Log(list, separator.ToString());
	}

	/// <summary>
	/// The items' texts joined by the separator.
	/// </summary>
	public static string Log<T>(List<T> list, string separator)
	{
		StringBuilder sb = new StringBuilder();
		// An empty list gives an empty string. Null items add nothing between their separators.
		for (int i = 0; i < list.Count; i++)
		{
			if (i > 0)
				sb.Append(separator);
			sb.Append(list[i]);
		}
		return sb.ToString();
	}
}
