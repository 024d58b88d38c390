namespace obrivex.CipoveKarty
{
    using System;
    public class LnNetwork
    {
        private SocketClient _socketClient;
        private string ip;
        private int port;
        private System.Threading.Thread _SendMsgThread;
        private int _iSendMsgPause = 60;
        private System.Collections.Queue _MsgsQueue;

        public string IP
        {
            get { return ip; }
        }
        public int Port
        {
            get { return port; }
        }

        public LnNetwork(string sIP, int iPort){
            ip = sIP;
            port = iPort;
        }
        ~LnNetwork()
        {
            _socketClient.Ukonci();
        }
        public void Init()
        {
            _MsgsQueue = new System.Collections.Queue();
            // Commands are enqueued by callers and by the socket event thread and dequeued by the
            // sender thread, so the queue is wrapped as synchronized.
            _MsgsQueue = System.Collections.Queue.Synchronized(_MsgsQueue);
            _SendMsgThread = new System.Threading.Thread(new System.Threading.ThreadStart(SendMsgThreadProcedure));
            _SendMsgThread.IsBackground = true;
            _SendMsgThread.Start();
                
            _socketClient = new SocketClient();
			_socketClient.SocketEvent += new SocketClient.SocketEventHandler(this.SocketEvent);

            System.Threading.Thread thread1 = new System.Threading.Thread(new System.Threading.ThreadStart(this.SocketThreadProcedure));
            thread1.Name = "Socket connnect thread";
            thread1.IsBackground = true;
            thread1.Start();
        }

        public event LogHandler LogEvent;

        public void ConnectLog(string log)
        {
            if (this.LogEvent != null)
            {
                string text = string.Format("GarreTra GW Connect ({0}:{1}) | {2}", this.IP, this.Port, log);
                this.LogEvent(text);
            }
        }

        private void SocketThreadProcedure()
        {
            try
            {
                while (true)
                {
                    // After a connection is made, its state is rechecked every 5 s. After a
                    // failure or an exception, the connect is retried every 5 s until it succeeds.
                    if (!_socketClient.Connected2)
                    {
                        bool flag = false;
                        while (!flag)
                        {
                            try
                            {
                                _socketClient.Connect(this.ip, this.port);
                                if (_socketClient.Connected)
                                {
                                    ConnectLog("Pripojeny");
                                    DoAfterConnect();
                                    flag = true;
                                }
                                else
                                {
                                    ConnectLog("Nepripojeny");
                                    System.Threading.Thread.Sleep(5000);
                                }
                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                            }
                            catch (System.Exception error)
                            {
                                ConnectLog("Error | " + error.ToString());
                                System.Threading.Thread.Sleep(5000);
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(5000);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
        }

        private void DoAfterConnect()
        {
        }

        public event DeviceEventHandler CipoveKartyEvent;

		private void SocketEvent(SocketClient.SocketEventArgs e)
        {
            if (e.typ == SocketClient.EventType.Chyba)
            {
                if (this.LogEvent != null)
                {
                    this.LogEvent(string.Concat(new object[] { "Chyba: ", e.data }));
                }
            }
            else if (e.typ == SocketClient.EventType.Udalost)
            {
                if (e.data.Length == 0)
                {
                    return;
                }
                if (this.LogEvent != null)
                {
                    this.LogEvent(e.data);
                }
                // For 'C' messages, the text from index 3 onward is the card number in hex.
                if (e.data[0] == 'C')
                {
                    string hex = e.data.Substring(3);
                    string id = LnTools.HexToNumberString(hex);
                    DeviceEventArgs args1 = new DeviceEventArgs();
                    args1.IDKod = id;
                    args1.Info = "CIPOVA_KARTA";
                    // The beep is queued before the event is raised, so it does not wait for the
                    // handlers.
                    this.EnqueueMessage("BEEP|60");
                    this.CipoveKartyEvent(args1);
                }
            }
        }

        public void EnqueueMessage(string cmd)
        {
            _MsgsQueue.Enqueue(cmd);
        }
        public void EnqueueMessages(string[] cmds)
        {
            for (int i = 0; i < cmds.Length; i++)
            {
                // Null and empty commands are skipped here. EnqueueMessage does not filter, and
                // the sender only skips nulls.
                if ((cmds[i] != null)&&(cmds[i]!=""))
                {
                    _MsgsQueue.Enqueue(cmds[i]);
                }
            }
        }
        private void SendMessage(string sData)
        {
            // Serializes calls into the socket client.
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
                    // The sender thread is the only consumer, so a non-zero Count guarantees that
                    // Dequeue succeeds.
                    if (_MsgsQueue.Count != 0)
                    {
                        string cmd = (string)_MsgsQueue.Dequeue();
                        if (cmd != null)
                        {
                            SendMessage(cmd);
                        }
                    }
                    // The pause follows every poll, so commands go out at most one per 60 ms,
                    // about 16 per second.
                    System.Threading.Thread.Sleep(_iSendMsgPause);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {

            }
        }

	}
}
