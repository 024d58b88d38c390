/*
 * Keeps a socket connection to a gateway at a fixed IP and port and handles its traffic. Init
 * starts two background threads: one reconnects every 5 seconds while the link is down, the other
 * sends queued commands one at a time with a pause between them. Incoming events starting with 'C'
 * are turned into a decimal card code and raised through CipoveKartyEvent with Info
 * "CIPOVA_KARTA", after a "BEEP|60" command is queued. Init must run before EnqueueMessage,
 * EnqueueMessages or Destruct, since it creates the queue and the socket client.
 */
using System;
using System.Threading;
using System.Collections;

namespace obrivex.CipoveKarty
{
	public class LnNetwork
	{
		#region Metody

		private SocketClient _socketClient;
		private string ip;
		private int port;

		private Thread _SendMsgThread;
		/// <summary>
		/// Wrapped with Queue.Synchronized in Init, because callers and socket events add items
		/// while the sender thread removes them.
		/// </summary>
		private Queue _MsgsQueue;

        /// <summary>
        /// Pause after each pass of the sender loop; with 60 ms at most about 16 commands leave per
        /// second.
        /// </summary>
        private int _iSendMsgPause = 60; // Cas medzi odoslanymi pribehmi v ms

		public string IP
		{
			get{return ip;}
		}

		public int Port
		{
			get{return port;}
		}


		public LnNetwork(string sIP, int iPort) 
		{
			ip = sIP;
			port = iPort;
		}

        ~LnNetwork()
        {
            _socketClient.Ukonci();
        }

        public void Destruct()
        {
            _socketClient.Ukonci();
        }

		#region  Inicializacia


        /// <summary>
        /// The handler is attached to SocketEvent before the connect thread starts, so events from
        /// the first connection already reach SocketEvent.
        /// </summary>
        public void Init()
        {
            _MsgsQueue = new Queue();
            _MsgsQueue   = Queue.Synchronized(_MsgsQueue );            
            
            _SendMsgThread = new Thread(new ThreadStart(SendMsgThreadProcedure));
            _SendMsgThread.IsBackground = true;
            _SendMsgThread.Start();

            _socketClient = new SocketClient();
            _socketClient.SocketEvent += new SocketClient.SocketEventHandler(SocketEvent);     

            Thread tSocketConnect = new Thread(new ThreadStart(SocketThreadProcedure));
            tSocketConnect.Name = "Socket connnect thread";
            tSocketConnect.IsBackground = true;
            tSocketConnect.Start();
        } // Init      
    


		#region Socket connection thread

		public event LogHandler LogEvent;
        public void ConnectLog(string log)
        {
            // Adds the gateway's IP and port to every connection log line; nothing is logged when
            // LogEvent has no subscribers.
            if (LogEvent != null) LogEvent(string.Format("GarreTra GW Connect ({0}:{1}) | {2}", IP, Port, log));
        }

        /// <summary>
        /// Checks Connected2 every 5 seconds. When it is false, it calls Connect repeatedly, 5
        /// seconds apart, until Connected is true, logging each attempt. A ThreadAbortException is
        /// raised again at the end of the inner catch, so the outer catch is what ends the thread.
        /// </summary>
        private void SocketThreadProcedure()
        {
            try
            {
                
                while(true)
                {
                    if (!_socketClient.Connected2)
                    {
                        bool connected = false;
                        while (!connected)
                        {
                            try
                            {
                                _socketClient.Connect(ip, port);

                                if (_socketClient.Connected)
                                {
                                    ConnectLog("Pripojeny");

                                    DoAfterConnect();

                                    connected = true;
                                }
                                else
                                {
                                    ConnectLog("Nepripojeny");
                                    Thread.Sleep(5000);
                                }
                            }
                            catch (ThreadAbortException)
                            {

                            }
                            catch (System.Exception exc)
                            {
                                ConnectLog("Error | " + exc.ToString());
                                Thread.Sleep(5000);
                            }
                        } // while (!connected)
                    }
                    Thread.Sleep(5000);
                 
                }
            }
            catch (ThreadAbortException)
            {

            
            }

        }

        /// <summary>
        /// Called once after each successful connect or reconnect, on the connect thread, before
        /// the loop resumes.
        /// </summary>
        private void DoAfterConnect()
        {
        }
        #endregion

        #endregion
        #endregion

        #region udalosti
        public event DeviceEventHandler CipoveKartyEvent;

       

        

        /// <summary>
        /// Each non-empty Udalost payload is logged raw. A 'C' payload needs at least three
        /// characters and one hex byte after them. Example: "C01" + "78563412" gives hex
        /// "78563412", which HexToNumberString reads byte-reversed as 0x12345678, producing the
        /// code "305419896".
        /// </summary>
        private void SocketEvent(SocketClient.SocketEventArgs e)
        {
            if (e.typ == SocketClient.EventType.Udalost)            
            {

                if (e.data.Length == 0) return;

                if (LogEvent != null) LogEvent(e.data);

                if (e.data[0] == 'C') // Pipnul cipovou kartickou
                {
                    string door = e.data.Substring(1, 2);
                    string hexKod = e.data.Substring(3);
                    string kod = LnTools.HexToNumberString(hexKod);

                    DeviceEventArgs ee = new DeviceEventArgs();
                    ee.IDKod = kod;
                    ee.Info = "CIPOVA_KARTA";

                    // The beep command is queued before subscribers are called, so it is sent even
                    // while they are still running.
                    EnqueueMessage("BEEP|60");

                    this.CipoveKartyEvent(ee);

                    return;
                }

            }
            else if (e.typ == SocketClient.EventType.Chyba)
            {
                if (LogEvent != null) LogEvent("Chyba: " + e.data);
            }
        }


        #endregion


        #region synchr. odoslanie

        /// <summary>
        /// Returns at once; the sender thread sends queued commands in the order they were added.
        /// </summary>
        public void EnqueueMessage(string cmd)
        {
            _MsgsQueue.Enqueue(cmd);
        }

        public void EnqueueMessages(string[] cmds)
        {
            // Null and empty entries are skipped, so they never take up a send slot.
            for (int i = 0; i < cmds.Length; i++)
                if (cmds[i] != null && cmds[i] != "")
                    _MsgsQueue.Enqueue(cmds[i]);
        }

        private void SendMessage(string sData)
        {
            // Locking serializes calls to _socketClient.SendMessage on this object.
            lock (this)
            {
                _socketClient.SendMessage(sData);
            }
        }


        private void SendMsgThreadProcedure()
        {

            try
            {
                while (true)
                {
                    // Only this thread dequeues, so a queue seen as non-empty here is still
                    // non-empty at Dequeue. One command is sent per pass.
                    if (_MsgsQueue.Count > 0)
                    {
                        // Items that are not strings become null and are dropped.
                        string cmd = _MsgsQueue.Dequeue() as string;

                        if (cmd != null)
                            SendMessage(cmd);
                        
                    }

                    Thread.Sleep(_iSendMsgPause);
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        #endregion
    }
}
