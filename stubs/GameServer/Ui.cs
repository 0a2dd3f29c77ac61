// Stand-in for the game's server: the players' settings, the expiry of a session, and the avatar pictures served over HTTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using soccer;

public partial class GameServer
{
	// A blank 16x16 PNG: every user's picture, and the default one.
	private static readonly byte[] BlankAvatar = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAIAAACQkWg2AAAAFElEQVR42mP4TyJgGNUwqmH4agAAr639H23ooMoAAAAASUVORK5CYII=");

	// How long a session lasts from its log-in (GAME_SESSION_SECONDS, default an hour).
	public TimeSpan SessionLifetime = TimeSpan.FromSeconds(int.Parse(Environment.GetEnvironmentVariable("GAME_SESSION_SECONDS") ?? "3600"));

	// The pictures' HTTP listener: on the port after the game's, or on a free one when the game's is.
	private readonly TcpListener avatarListener;

	public int AvatarPort { get { return ((IPEndPoint)avatarListener.LocalEndpoint).Port; } }

	// A session past its lifetime is told so at its next ping (the client's latency check), and its connection is closed:
	// the client logs in again on a new one.
	private void Ping(Session session, req request)
	{
		if (session.User != null && DateTime.UtcNow - session.User.LoggedInAt > SessionLifetime)
		{
			Send(session, new req { type = req.type_enum.disconnect, disconnect_data = new disconnect { reason = disconnect.reason_enum.EXPIRE } });
			session.Stream.Close();
		}
		else
			Send(session, new req { type = request.type, pang_data = new pang { opponent_rtt = OpponentRtt(session) } });
	}

	// Settings are kept as the client sends them (true turns an online status off) and come back in the session state.
	private void UpdateSettings(Session session, req request)
	{
		foreach (setting item in request.update_settings_request_data.settings)
			session.User.Settings[item.name] = item.value.bool_value;
	}

	private static IEnumerable<setting> Settings(User user)
	{
		foreach (KeyValuePair<setting.setting_enum, bool> pair in user.Settings)
			yield return new setting { name = pair.Key, value = new setting_value { bool_value = pair.Value } };
	}

	private void StartAvatars()
	{
		avatarListener.Start();
		new Thread(AvatarLoop) { IsBackground = true, Name = "avatars" }.Start();
	}

	// GET /avatars/default.png, or /avatars/USER/SIZE.png for a user the server knows; anything else is not found.
	private void AvatarLoop()
	{
		try
		{
			while (true)
			{
				using (TcpClient client = avatarListener.AcceptTcpClient())
				{
					try
					{
						Stream stream = client.GetStream();
						var reader = new StreamReader(stream, Encoding.ASCII);
						string[] request = (reader.ReadLine() ?? string.Empty).Split(' ');
						while (!string.IsNullOrEmpty(reader.ReadLine()))
						{
						}
						string[] path = request.Length > 1 ? request[1].Split('/') : new string[0];
						bool found = request[0] == "GET" && path.Length >= 3 && path[1] == "avatars" && (path.Length == 3 ? path[2] == "default.png" : path.Length == 4 && users.FindById(path[2]) != null);
						string head = found ? "HTTP/1.1 200 OK\r\nContent-Type: image/png\r\nContent-Length: " + BlankAvatar.Length : "HTTP/1.1 404 Not Found\r\nContent-Length: 0";
						byte[] bytes = Encoding.ASCII.GetBytes(head + "\r\nConnection: close\r\n\r\n");
						stream.Write(bytes, 0, bytes.Length);
						if (found)
							stream.Write(BlankAvatar, 0, BlankAvatar.Length);
					}
					catch (IOException)
					{
					}
				}
			}
		}
		catch (SocketException)
		{
		}
		catch (ObjectDisposedException)
		{
		}
	}
}
