// Stand-in for the chip-card LonWorks gateway (LnGW) that obrivex's LnNetwork / SocketClient talk
// to over TCP. It speaks their protocol: ASCII lines ending in CRLF. The gateway sends an event
// line per chip card, "C" + two characters of the door + the card code as hex bytes, lowest byte
// first (LnTools.HexToNumberString turns them back into the number); the client sends commands
// such as "BEEP|60", which the gateway collects and prints.
namespace LnGateway
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading;

	public class Gateway : IDisposable
	{
		private TcpListener m_listener;
		private readonly List<TcpClient> m_clients = new List<TcpClient>();
		private readonly List<string> m_received = new List<string>();
		private volatile bool m_stopped;

		/// <summary>
		/// A command line from a client.
		/// </summary>
		public event Action<string> CommandReceived;

		public int Port
		{
			get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
		}

		public int ClientCount
		{
			get { lock (m_clients) return m_clients.Count; }
		}

		/// <summary>
		/// Commands received so far, in order.
		/// </summary>
		public string[] Received
		{
			get { lock (m_received) return m_received.ToArray(); }
		}

		/// <summary>
		/// Listens on the address; port 0 takes a free port.
		/// </summary>
		public void Start(IPAddress address, int port)
		{
			m_listener = new TcpListener(address, port);
			// a restarted gateway takes its port again at once
			m_listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			m_listener.Start();
			Thread t = new Thread(AcceptLoop);
			t.IsBackground = true;
			t.Start();
		}

		private void AcceptLoop()
		{
			try
			{
				while (!m_stopped)
				{
					TcpClient client = m_listener.AcceptTcpClient();
					lock (m_clients)
						m_clients.Add(client);
					Thread t = new Thread(() => ReadLoop(client));
					t.IsBackground = true;
					t.Start();
				}
			}
			catch (SocketException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
		}

		private void ReadLoop(TcpClient client)
		{
			try
			{
				StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					if (line.Length == 0)
						continue;
					lock (m_received)
						m_received.Add(line);
					Action<string> handler = CommandReceived;
					if (handler != null)
						handler(line);
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			lock (m_clients)
				m_clients.Remove(client);
			client.Close();
		}

		/// <summary>
		/// Sends one event line to every connected client.
		/// </summary>
		public void Send(string message)
		{
			byte[] data = Encoding.ASCII.GetBytes(message + "\r\n");
			TcpClient[] clients;
			lock (m_clients)
				clients = m_clients.ToArray();
			foreach (TcpClient client in clients)
			{
				try
				{
					client.GetStream().Write(data, 0, data.Length);
				}
				catch (IOException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
			}
		}

		/// <summary>
		/// The event line of a chip card with this number at this door ("01".."99").
		/// </summary>
		public static string CardMessage(string door, ulong number)
		{
			string hex = number <= uint.MaxValue ? number.ToString("X8", CultureInfo.InvariantCulture) : number.ToString("X16", CultureInfo.InvariantCulture);
			StringBuilder sb = new StringBuilder("C");
			sb.Append((door ?? "").PadLeft(2, '0').Substring(0, 2));
			for (int i = hex.Length - 2; i >= 0; i -= 2)
				sb.Append(hex, i, 2);
			return sb.ToString();
		}

		public void SendCard(string door, ulong number)
		{
			Send(CardMessage(door, number));
		}

		public void Dispose()
		{
			m_stopped = true;
			if (m_listener != null)
				m_listener.Stop();
			lock (m_clients)
			{
				foreach (TcpClient client in m_clients)
					client.Close();
				m_clients.Clear();
			}
		}
	}
}
