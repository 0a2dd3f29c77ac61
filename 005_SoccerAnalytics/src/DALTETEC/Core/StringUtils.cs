using System.Collections.Generic;
using System.Globalization;

namespace DALTETEC.Core
{
	public static class StringUtils
	{
		/// <summary>
		/// Writes the number with its thousands grouped: 1234567 gives "1,234,567".
		/// </summary>
		public static string FormatGroupSeparator(this int value)
		{
			return value.ToString("#,0", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads "1,5,7" as 1, 5, 7; empty entries are skipped.
		/// </summary>
		public static List<int> GetIntsFromCSV(this string csv, char separator)
		{
			List<int> result = new List<int>();
			foreach (string entry in csv.Split(separator))
			{
				if (entry.Trim().Length > 0)
					result.Add(int.Parse(entry, CultureInfo.InvariantCulture));
			}
			return result;
		}
	}
}
