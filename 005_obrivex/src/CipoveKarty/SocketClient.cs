using System.Windows.Forms;
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Net;
using System.Runtime.CompilerServices;

namespace obrivex.CipoveKarty
{
	/// <summary>
	/// Trieda pre komunikaciu s Lonworks Network cez socket
	/// </summary>
	public class SocketClient
    {
        /// <summary>
        /// Sprava function argumentov udalosti pri prijati spravy zo servera
        /// </summary>
        public class SocketEventArgs
        {
            public SocketClient.EventType typ;
            public string data;

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="fTyp">Typ prichadzajucej spravy: Chyba | Udalost</param>
            /// <param name="fData">Data (string)</param>
            public SocketEventArgs(SocketClient.EventType fTyp , string fData)
            {
                typ=fTyp;
                data=fData;
            }
        }

        /// <summary>
        /// Obsahuje socket a buffer s pevne stanovenou velkostou
        /// </summary>
        public class SocketPacket
        {
            /// <summary>
            /// Socket, na ktorom sa prijimaju data
            /// </summary>
            public System.Net.Sockets.Socket thisSocket;
            /// <summary>
            /// Fixed 256-byte receive buffer. A longer message, or one split across TCP reads,
            /// arrives in pieces; an unfinished line is kept until its end arrives.
            /// </summary>
            public byte[] dataBuffer = new byte [256];
        }

        /// <summary>
		/// Handler udalosti pri udalosti na sockete
		/// </summary>
        public delegate void SocketEventHandler(SocketEventArgs e);

        private SocketEventHandler socketEventHandler;

	    /// <summary>
	    /// Dispatcher udalosti zhrti z Lonworks
	    /// </summary>
	    public event SocketEventHandler SocketEvent
	    {
	        // Synchronized accessors lock on this instance, so concurrent subscribe and
	        // unsubscribe calls cannot lose a handler.
	        [MethodImplAttribute(MethodImplOptions.Synchronized)]
	        add {  socketEventHandler += value; }
	        [MethodImplAttribute(MethodImplOptions.Synchronized)]
	        remove {  socketEventHandler -= value; }
	    }

	    /// <summary>
	    /// Volba typu udalosti na sockete. Loguje sa Chyba, alebo korektná udalosť
	    /// </summary>
	    public enum EventType
        {
            Chyba=0,
            Udalost=1
        }
        private bool _ukonceny=false;
        private string m_zvysok="";

        public System.Net.Sockets.Socket m_clientSocket;
        public System.AsyncCallback m_pfnCallBack;
        private IAsyncResult m_result;

        /// <summary>
        /// Reports only the socket's last known state and does not probe the connection. Connected2
        /// does probe it.
        /// </summary>
        public bool Connected
        {
            get
            {
                if (this.m_clientSocket == null)
                    return false;

                return this.m_clientSocket.Connected;
            }
        }

        /// <summary>
        /// Probes the link by sending zero bytes in non-blocking mode. Any error other than
        /// WSAEWOULDBLOCK counts as disconnected.
        /// </summary>
        public bool Connected2
        {
            get
            {
                bool blockingState,connectState=true;
                // Locks so that two probes cannot interleave their changes to Blocking.
                lock(this)
                {    
                    if(m_clientSocket==null)
                        return false;

                    blockingState=m_clientSocket.Blocking;        
                    try 
                    {
                        byte [] tmp = new byte[1];

                        m_clientSocket.Blocking=false;
                        m_clientSocket.Send(tmp,0,0);

                    }
                    catch (SocketException e) 
                    {
                        // 10035 == WSAEWOULDBLOCK
                        if (e.NativeErrorCode.Equals(10035))
                            connectState =  true;
                        else
                            connectState =  false;
                    }
                    finally
                    {
                        // Restores the caller's blocking mode even when the probe throws.
                        m_clientSocket.Blocking=blockingState;
                    }
                }
                
                return connectState;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SocketClient()
        {

        }

        /// <summary>
        /// Pripojenie na LNL GW surver
        /// </summary>
        /// <param name="strIP">IP adresa</param>
        /// <param name="port">port</param>
        public void Connect(string strIP, int port)
        {
            try
            {
                IPAddress rIP=IPAddress.Parse(strIP);
                // cely rozsah portov (Int16 pretiekol nad 32767)
                int rPort=port;
                IPEndPoint endp=new IPEndPoint(rIP, rPort);

                // Any previous socket is shut down and closed before it is replaced. Shutdown may
                // fail on an already dropped link, so its error is ignored.
                if (m_clientSocket != null)
                {
                    try
                    {
                        // explicitna inicializacia pre zatvorenie soketu
                        m_clientSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    }
                    catch
                    { 
                    }

                    m_clientSocket.Close();
                }

                m_zvysok="";
                m_clientSocket=new Socket(System.Net.Sockets.AddressFamily.InterNetwork,System.Net.Sockets.SocketType.Stream,System.Net.Sockets.ProtocolType.Tcp);
                m_clientSocket.Connect(endp);

                if (m_clientSocket.Connected) 
                {
                    // The receive loop starts only after a successful connect.
                    WaitForData();
                }

            }
            catch (Exception ex)
            {
                string msg = string.Format("Pripojenie na LnGW zlyhalo. IP: {0}, port: {1} ;{2}", strIP, port, ex.ToString()); 
                // The original exception is kept as InnerException.
                throw new Exception(msg, ex);
            }
        }

        /// <summary>
        /// Ukoncenie prace soketu, zatvorenie soketu
        /// </summary>
        public void Ukonci()
        {
            try
            {
                if (m_clientSocket != null)
                {
                    // Set before Close, so the ObjectDisposedException that the pending receive
                    // gets is swallowed rather than reported as an error.
                    _ukonceny = true;

                    try
                    {
                        m_clientSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    }
                    catch
                    {
                    }

                    m_clientSocket.Close();
                    // Drops all subscribers. Any later error path that invokes the handler will
                    // then have none.
                    this.socketEventHandler = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Odoslanie spravy na server
        /// </summary>
        /// <param name="sData">Data</param>
        public void SendMessage(string sData)
        {
            try
            {
                // After Ukonci, sends are silently ignored. They are also skipped without error
                // when not connected.
                if (_ukonceny) return;

                // Each message is terminated with CRLF. ASCII encoding turns non-ASCII characters
                // into '?'.
                Byte[] byData = System.Text.Encoding.ASCII.GetBytes(sData+"\r\n");

                if(m_clientSocket!=null && m_clientSocket.Connected)
                    m_clientSocket.Send(byData);

            }
            catch (SocketException ex)
            {
                string msg = "Chyba pri posielani spravy " + sData;
                throw new Exception(msg, ex);
            }
        }

        /// <summary>
        /// Asynchronne cakanie na udalosti z Lonworks v podobe dat
        /// </summary>
        public void WaitForData()
        {
            try
            {
                // The callback delegate is created once and reused for every receive.
                if (m_pfnCallBack == null) 
                    m_pfnCallBack = new AsyncCallback (OnDataReceived);

                SocketPacket theSocPkt = new SocketPacket ();
                theSocPkt.thisSocket = m_clientSocket;

                // zacne cakat na data na sockete
                m_result = m_clientSocket.BeginReceive (theSocPkt.dataBuffer,0, theSocPkt.dataBuffer.Length, SocketFlags.None, m_pfnCallBack,theSocPkt);

            }
            catch (SocketException ex)
            {
                string errMsg="Chyba v asynchronnom cakani na data" + ex.ToString();
                SocketEventArgs arg=new SocketEventArgs(EventType.Chyba,errMsg);
                // Error events are raised on the thread that calls WaitForData, which can be a
                // socket callback thread.
                socketEventHandler(arg);
            }
        }

        /// <summary>
        /// Callback pri udalosti, ked prijme data zo soketu
        /// </summary>
        /// <param name="asyn">Vysledok asynchronneho prijimania, obsahuje packet s datami z Lonworks</param>
        public void OnDataReceived(IAsyncResult asyn)
        {		
			try
			{
                if (m_clientSocket != null)
                {
                    SocketPacket theSockId = (SocketPacket)asyn.AsyncState;

                    // Returns 0 when the peer closes gracefully.
                    int iRx = theSockId.thisSocket.EndReceive(asyn);

                    // server zavrel spojenie: necakat dalej (citanie by stale vracalo 0), soket sa
                    // zavrie a LnNetwork sa podla Connected2 znova pripoji
                    if (iRx == 0)
                    {
                        lock (this)
                        {
                            if (m_clientSocket == theSockId.thisSocket)
                                m_clientSocket = null;
                        }
                        theSockId.thisSocket.Close();
                        return;
                    }

                    System.String szData = m_zvysok + System.Text.Encoding.ASCII.GetString(theSockId.dataBuffer, 0, iRx);
                    // Text after the last line end is kept until the rest of the line arrives.
                    int posl = szData.LastIndexOfAny("\r\n".ToCharArray());
                    m_zvysok = szData.Substring(posl + 1);
                    szData = szData.Substring(0, posl + 1);

                    // A bare CRLF is skipped without raising an event.
                    if (!szData.Equals("\r\n"))
                    {
                        // Splits on '\r' and '\n' separately. For example, "A\r\nB\r\n" gives "A",
                        // "", "B", "", "", and only A and B are raised.
                        string[] field = szData.Split("\r\n".ToCharArray());
                        foreach (string msg in field)
                        {
                            if (msg.Length != 0)
                            {
                                SocketEventArgs arg = new SocketEventArgs(EventType.Udalost, msg);
                                // Raised on the thread-pool callback thread, not the UI thread.
                                socketEventHandler(arg);
                            }
                        }
                    }

                    // Re-arms the receive after every processed chunk. Without this, no further
                    // data is read.
                    WaitForData();

                }
            }
            catch (ObjectDisposedException)
            {
                // A disposed socket after Ukonci is an expected shutdown and is not reported.
                if (_ukonceny) return;

                string errMsg="Chyba pri prijimani dat. Soket bol zatvoreny"; 
                SocketEventArgs arg=new SocketEventArgs(EventType.Chyba,errMsg);
                socketEventHandler(arg);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                string errMsg="Chyba v asynchronnom prijimani dat |" +ex.ErrorCode.ToString() + " | " +ex.ToString();
                SocketEventArgs arg=new SocketEventArgs(EventType.Chyba,errMsg);
                socketEventHandler(arg);
            }
            catch(Exception ex)
            {
                string errMsg="Chyba v asynchronnom prijimani dat |" +ex.ToString();
                SocketEventArgs arg=new SocketEventArgs(EventType.Chyba,errMsg);
                socketEventHandler(arg);
            }
        }
    }
}
