using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

// The start: plays Unity's part. It loads the boot scene, runs frames until stopped, takes a line of
// standard input as a tap ("GameObject Method") and shows the active page and popups as text.
public static class Program
{
	static readonly ConcurrentQueue<string> taps = new ConcurrentQueue<string>();
	static bool running = true;
	static string lastDisplay = string.Empty;

	public static int Main(string[] args)
	{
		string server = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER");
		if (server == null)
			server = BootScene.DefaultServer;
		BootScene.Load(server);

		Thread reader = new Thread(ReadTaps);
		reader.IsBackground = true;
		reader.Start();
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; running = false; };
		EngineHost.Run(() =>
		{
			bool tapped = false;
			string tap;
			while (taps.TryDequeue(out tap))
			{
				BootScene.Tap(tap);
				tapped = true;
				// A touch holds for its frame: the line after it waits for the next one.
				if (tap.StartsWith("touch "))
					break;
			}
			Show(tapped);
			return running;
		});
		return 0;
	}

	static void ReadTaps()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
			if (line.Trim().Length > 0)
				taps.Enqueue(line.Trim());
		running = false;
	}

	// Prints the display when it changed, and after each tap.
	static void Show(bool force)
	{
		string display = Display();
		if (display != lastDisplay || force)
			Console.WriteLine(display);
		lastDisplay = display;
	}

	static string Display()
	{
		var text = new StringBuilder();
		UIManager ui = UIManager.Instance;
		text.AppendLine("== page: " + (ui != null && ui.ActivePage != null ? ui.ActivePageName : "(none)"));
		if (ui == null)
			return text.ToString();
		Show(ui.transform, text, true);
		return text.ToString().TrimEnd();
	}

	// The pages, popups and panels under the parent, and those one plain container down (the promo panels).
	static void Show(Transform parent, StringBuilder text, bool top)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			string kind = child.GetComponent<UIPage>() != null ? "page" : child.GetComponent<UIPopup>() != null ? "popup" : child.GetComponent<UIPanel>() != null ? "panel" : null;
			if (kind == null && top && child.gameObject.activeInHierarchy)
				Show(child, text, false);
			if (kind == null || !child.gameObject.activeInHierarchy)
				continue;
			text.AppendLine("  [" + kind + " " + child.name + "]");
			foreach (Text label in child.GetComponentsInChildren<Text>(false).Where(t => !string.IsNullOrEmpty(t.text)))
				text.AppendLine("    " + label.text);
		}
	}
}
