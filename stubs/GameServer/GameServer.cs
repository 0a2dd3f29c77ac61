// Stand-in for the game's server: the listener, one thread a client, and the protocol's framing (GameDTO, base-128 length prefix).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using soccer;

public partial class GameServer
{
	private readonly TcpListener listener;
	private readonly GameDTO model = new GameDTO();
	private readonly List<TcpClient> clients = new List<TcpClient>();
	private readonly Users users = new Users();
	private Thread acceptThread;

	public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

	public Users Users { get { return users; } }

	public GameServer(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		avatarListener = new TcpListener(IPAddress.Loopback, port == 0 ? 0 : port + 1);
	}

	public void Start()
	{
		listener.Start();
		acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "accept" };
		acceptThread.Start();
		StartAvatars();
	}

	public void Stop()
	{
		listener.Stop();
		avatarListener.Stop();
		lock (clients)
		{
			foreach (var client in clients)
				client.Close();
			clients.Clear();
		}
	}

	private void AcceptLoop()
	{
		try
		{
			while (true)
			{
				var client = listener.AcceptTcpClient();
				lock (clients)
					clients.Add(client);
				new Thread(() => Serve(client)) { IsBackground = true, Name = "client" }.Start();
			}
		}
		catch (SocketException)
		{
		}
		catch (ObjectDisposedException)
		{
		}
	}

	private void Serve(TcpClient client)
	{
		var session = new Session(client.GetStream());
		try
		{
			while (true)
			{
				var request = (req)model.DeserializeWithLengthPrefix(session.Stream, null, typeof(req), PrefixStyle.Base128, 0);
				if (request == null)
					break;
				Handle(session, request);
			}
		}
		catch (IOException)
		{
		}
		catch (ObjectDisposedException)
		{
		}
		finally
		{
			Dropped(session);
			SessionEnded(session);
			lock (clients)
				clients.Remove(client);
			client.Close();
		}
	}

	private void Send(Session session, req reply)
	{
		// A connection that has gone drops what is sent to it.
		lock (session)
		{
			try
			{
				model.SerializeWithLengthPrefix(session.Stream, reply, typeof(req), PrefixStyle.Base128, 0);
				session.Stream.Flush();
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
		}
	}

	private class Session
	{
		public readonly Stream Stream;
		public User User;
		// The tier the user waits in (0 for none), the wait's number, and the tier of the bot match in play.
		public int QueuedTier;
		public int QueueTicket;
		public int CareerStage;
		public int BotMatchTier;
		// The match played against another user, the seat taken in it, the last match for a rematch, the rematch asked of
		// that match's opponent, and the round trip the client last reported (ms).
		public Match Match;
		public int Seat;
		public Match LastMatch;
		public bool RematchAsked;
		public double Rtt;

		public Session(Stream stream)
		{
			Stream = stream;
		}
	}
}
