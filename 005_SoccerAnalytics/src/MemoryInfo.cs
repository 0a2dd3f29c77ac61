using System;
using System.IO;

public static class MemoryInfo
{
	public enum DeviceRamCategory
	{
		LowRam,
		HighRam
	}

	// Devices with less memory than this, in MB, count as low on RAM.
	private const long LOW_RAM_LIMIT_MB = 1536;

	/// <summary>
	/// The memory the game uses now, in MB.
	/// </summary>
	public static int GetUsedRam()
	{
		return (int)(Environment.WorkingSet / (1024 * 1024));
	}

	/// <summary>
	/// Reads the device's total memory from /proc/meminfo ("MemTotal: 8048576 kB").
	/// </summary>
	public static DeviceRamCategory GetDeviceRamCategory()
	{
		foreach (string line in File.ReadAllLines("/proc/meminfo"))
		{
			if (line.StartsWith("MemTotal:"))
			{
				long totalKb = long.Parse(line.Substring("MemTotal:".Length).Trim().Split(' ')[0]);
				return totalKb / 1024 < LOW_RAM_LIMIT_MB ? DeviceRamCategory.LowRam : DeviceRamCategory.HighRam;
			}
		}
		return DeviceRamCategory.HighRam;
	}
}
