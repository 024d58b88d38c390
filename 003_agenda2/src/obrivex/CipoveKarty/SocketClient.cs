/*
 * Keeps one TCP connection to an IPv4 endpoint, sends ASCII lines ending in CR LF, and receives
 * text asynchronously, cutting it into lines. Connect replaces any earlier socket and starts the
 * receive loop. Each OnDataReceived callback raises one event per non-empty line and then re-arms
 * the loop through WaitForData. Errors caught in the loop, and a remote close, are reported as
 * Chyba events instead of being thrown. Ukonci closes the socket, clears all subscribers and sets
 * a flag that makes later sends do nothing.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;

namespace obrivex.CipoveKarty
{
	/// <summary>
	/// Socket Client.
	/// </summary>
	public class SocketClient
	{
		#region EventHandler

		/// <summary>
		/// Chyba marks error reports and Udalost marks each received line; both carry their text in
		/// SocketEventArgs.data.
		/// </summary>
		public enum EventType{Chyba, Udalost};

		public class SocketEventArgs
		{
			public EventType		typ;
			public string			data;

			public SocketEventArgs(EventType fTyp, string fData)
			{
				typ = fTyp;
				data = fData;
			}
		}

		public delegate void SocketEventHandler(SocketEventArgs e);
		public event SocketEventHandler SocketEvent
		{
			add { so += value; }
			remove { so -= value; }
		}
		/// <summary>
		/// Backing field for SocketEvent, so Ukonci can drop every subscriber at once by setting it
		/// to null.
		/// </summary>
		private SocketEventHandler so;
		
		#endregion EventHandler
		
		private IAsyncResult		m_result;
		/// <summary>
		/// Created on the first WaitForData and reused for every later receive.
		/// </summary>
		public AsyncCallback		m_pfnCallBack;
		public Socket				m_clientSocket;
		
		/// <summary>
		/// Set by Ukonci before closing; it makes SendMessage return early and silences the
		/// ObjectDisposedException raised by that close.
		/// </summary>
		private bool _ukonceny;

		/// <summary>
		/// Text received after the last CR or LF, put in front of the next read; for example
		/// "AB\r\nC" leaves "C", and a following "D\r\n" yields the line "CD".
		/// </summary>
		private string m_zvysok = "";

		public bool Connected
		{
			get { return ((m_clientSocket == null) ? false : m_clientSocket.Connected); }
		}

		/// <summary>
		/// Pomaly a nespolahlivy test.
		/// </summary>
		public bool Connected2
		{
			get
			{
				bool retVal = true;
				// Locks the instance so that concurrent probes do not interleave their changes to
				// Blocking.
				lock(this)
				{
					if(this.m_clientSocket == null)
						return false;

					bool tmpBlocking = this.m_clientSocket.Blocking;
					try
					{
						byte[] tmpArr = new byte[1];

						// A zero-byte send in non-blocking mode probes the link without
						// transmitting data; finally restores the original blocking mode.
						this.m_clientSocket.Blocking = false;

						this.m_clientSocket.Send(tmpArr, 0, SocketFlags.None);
					}
					catch(SocketException ex)
					{
						// A SocketException with native code 10035 leaves the result true, any
						// other makes it false, and exceptions of other types propagate.
						if(ex.NativeErrorCode.Equals(10035))
							retVal = true;
						else
							retVal = false;
					}
					finally
					{
						this.m_clientSocket.Blocking = tmpBlocking;
					}
					
					return retVal;
				}
			}
		}

		/// <summary>
		/// Passed as the async state, so the callback knows which socket and buffer this receive
		/// used.
		/// </summary>
		public class SocketPacket
		{
			public Socket thisSocket;
			/// <summary>
			/// Each receive reads at most 256 bytes; an unfinished line is kept until its end
			/// arrives in a later callback.
			/// </summary>
			public byte[] dataBuffer = new byte[256];
		}

		/// <summary>
		/// Connect to LanGW
		/// </summary>
		/// <param name="strIP">IP add of LanGW</param>
		/// <param name="port">Port of LanGW</param>
		public void Connect(string strIP, int port)
		{
			try
			{
				IPAddress ipAdd = IPAddress.Parse(strIP);
				int iPortNumber = port;
				IPEndPoint ipEnd = new IPEndPoint(ipAdd, iPortNumber);
			
				// The earlier socket is shut down and closed first; a failing Shutdown is ignored
				// so that Close still runs.
				if(m_clientSocket != null)
				{
					try
					{
						m_clientSocket.Shutdown(SocketShutdown.Both);
					}
					catch{}
					m_clientSocket.Close();
				}
				// A leftover partial line belongs to the old connection, so it is discarded before
				// the new one opens.
				m_zvysok = "";
				m_clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				m_clientSocket.Connect(ipEnd);
			
				if(m_clientSocket.Connected == true)
					WaitForData();
			}
			catch(Exception e)
			{
				// Every failure here, including a malformed IP from IPAddress.Parse, is rethrown
				// wrapped with a message naming the IP and port.
				string emsg = string.Format("Pripojenie na LnGW zlyhalo. IP: {0}, port: {1} ;{2}", strIP, port, e.ToString());
				throw new Exception(emsg, e);
			}
		}//Connect

		public void Ukonci()
		{
			try
			{
				if(m_clientSocket != null)
				{
					_ukonceny = true;
					try
					{
						m_clientSocket.Shutdown(SocketShutdown.Both);
					}
					catch{}
				
					m_clientSocket.Close();
				
					m_clientSocket = null;
					so = null;
				}
			}
			catch
			{
			}
		}
		public void SendMessage(string sData)
		{
			try
			{
				if(_ukonceny)
					return;
				
				// Each message goes out as ASCII with CR LF appended, and that encoding sends any
				// non-ASCII character as '?'.
				byte[] sendbuffer = System.Text.Encoding.ASCII.GetBytes(sData + "\r\n");

				// When there is no socket, or it reports being disconnected, nothing is sent and
				// no error is raised.
				if(this.m_clientSocket != null && this.m_clientSocket.Connected)
					this.m_clientSocket.Send(sendbuffer);
			}
			catch(SocketException ex)
			{
				// Only a SocketException is wrapped with the message text; other exceptions pass
				// through unchanged.
				string emsg = "Chyba pri posielani spravy " + sData;
				throw new Exception(emsg, ex);
			}
		}//SendMessage

		#region Async recive with call back

		public void WaitForData()
		{
			try
			{
				if (m_pfnCallBack == null)
				{
					m_pfnCallBack = new AsyncCallback (OnDataReceived);
				}
				// Each receive gets a fresh packet with its own buffer.
				SocketPacket theSocPkt = new SocketPacket ();
				theSocPkt.thisSocket = m_clientSocket;
				// now start to listen for any data...
				m_result = m_clientSocket.BeginReceive (theSocPkt.dataBuffer,
					0, theSocPkt.dataBuffer.Length,
					SocketFlags.None,
					m_pfnCallBack,
					theSocPkt);
			}
			catch(SocketException ex)
			{
				// A SocketException while starting a receive is reported as a Chyba event instead
				// of thrown, and the loop stops there.
				string emsg = "Chyba v asynchronnom cakani na data" + ex.ToString();
				SocketEventArgs ee = new SocketEventArgs(EventType.Chyba, emsg);
				so(ee);
			}
		}//WaitForData

		public void OnDataReceived(IAsyncResult asyn)
		{
			try 
			{
				// After Ukonci the socket field is null, so a late callback exits without
				// re-arming.
				if(m_clientSocket == null)
					return;
				
				SocketPacket theSockId = (SocketPacket)asyn.AsyncState ;
				int iRx  = theSockId.thisSocket.EndReceive (asyn);
				// A read of 0 bytes means the remote side closed the connection; it is reported
				// and the receive is not re-armed.
				if(iRx == 0)
				{
					string cmsg = "Chyba pri prijimani dat. Spojenie bolo ukoncene druhou stranou";
					SocketEventArgs ce = new SocketEventArgs(EventType.Chyba, cmsg);
					so(ce);
					return;
				}
				System.Text.Encoding enc = System.Text.Encoding.ASCII;
				// Trace: leftover "" plus received "A\r\nB" gives posl 2, leftover "B" and msg
				// "A\r\n"; with no CR or LF, posl is -1, everything becomes leftover and msg is
				// "".
				string msg = m_zvysok + enc.GetString (theSockId.dataBuffer,0, iRx);
				// Text after the last line end is kept until the rest of the line arrives.
				int posl = msg.LastIndexOfAny("\r\n".ToCharArray());
				m_zvysok = msg.Substring(posl + 1);
				msg = msg.Substring(0, posl + 1);
				
				// Splitting on CR and LF separately leaves empty pieces, which the length check
				// drops; "A\r\nB\r\n" raises exactly two events, "A" and "B".
				if(!msg.Equals("\r\n"))
				{
					string[] strMsgs = msg.Split("\r\n".ToCharArray());
					foreach(string strMsg in strMsgs)
					{
						if(strMsg.Length != 0)
						{
							SocketEventArgs ee = new SocketEventArgs(EventType.Udalost, strMsg);
							so(ee);
						}
					}
				}//if
				
				// Re-arms only after all lines are dispatched, so handlers finish before the next
				// read starts and lines keep their order.
				WaitForData();
			}
			catch(ObjectDisposedException)
			{
				// After Ukonci this exception comes from the deliberate close and stays silent;
				// otherwise it is reported as a closed socket.
				if(_ukonceny)
					return;
				
				string emsg = "Chyba pri prijimani dat. Soket bol zatvoreny";
				SocketEventArgs ee = new SocketEventArgs(EventType.Chyba, emsg);
				so(ee);
			}
			catch(SocketException ex)
			{
				// Socket errors and any other exception end the loop with a Chyba event, and no
				// new receive is started.
				string emsg = "Chyba v asynchronnom prijimani dat |" + ex.ErrorCode.ToString() + " | " + ex.ToString();
				SocketEventArgs ee = new SocketEventArgs(EventType.Chyba, emsg);
				so(ee);
			}
			catch(Exception ex)
			{
				string emsg = "Chyba v asynchronnom prijimani dat |" + ex.ToString();
				SocketEventArgs ee = new SocketEventArgs(EventType.Chyba, emsg);
				so(ee);
			}
		}//OnDataRead
		#endregion
	}//SocketClient
}//NS
