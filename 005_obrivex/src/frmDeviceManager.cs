using System;
using System.Collections;

using System.Threading;
using System.Windows.Forms;
 
using obrivex.CiaroveKody;
using obrivex.CipoveKarty;

namespace obrivex
{
    /// <summary>
    /// The delegate to handle device events. Raised with a single DeviceEventArgs, with no sender
    /// argument.
    /// </summary>
    public delegate void DeviceEventHandler(DeviceEventArgs e);

    /// <summary>
    /// Arguments of device event.
    /// </summary>
    public class DeviceEventArgs : System.EventArgs
    {
        public string IDKod;
        public string Info;

        public DeviceEventArgs()
        {
        }
    }

    /// <summary>
    /// Handler pre zapis logu do suboru. Carries the target log file name together with the text.
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="log"></param>
    public delegate void DM_LogHandler(string fileName, string log);

    /// <summary>
    /// Device manager for handling Ciarove kody and Cipove karty events buffer
    /// </summary>
    public class DeviceManager
    {
        /// <summary>
        /// Static strings that every DeviceManager instance shares.
        /// </summary>
        public static string verziaCiaroveKody = "1.0";
        public static string verziaCipoveKarty = "1.2";

        // Instances of devices
        frmCiaroveKody myCiaroveKody;
        LnNetwork myLnNetwork;

        /// <summary>
        /// The queue of events stored chronologically for later use.
        /// </summary>
        Queue EventsQueue;
		
        /// <summary>
        /// The interval of the event thread in milliseconds.
        /// </summary>
        int EventThreadInterval =50; 

        /// <summary>
        /// Device Event
        /// </summary>
        private DeviceEventHandler deviceEventHandler;

        /// <summary>
        /// Synchronized like SocketClient.SocketEvent, locking on this instance.
        /// </summary>
        public event DeviceEventHandler DeviceEvent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { deviceEventHandler += value; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { deviceEventHandler -= value; }
        }

        public DM_LogHandler LogEvent;

        public DeviceManager()
        {
            // inicializacia bufra pre zaradenie do bufra prichadzajucich deviceEvent udalosti
            EventsQueue = new Queue();
            // A synchronized wrapper is needed because device callbacks enqueue on their own
            // threads while EventThread dequeues.
            EventsQueue=Queue.Synchronized(EventsQueue);

            // Ciarove kody budu delegovat udalosti na deviceManager
            myCiaroveKody = new frmCiaroveKody();
            // Scanner events are queued, not handled directly, so all consumers receive them on
            // EventThread.
            myCiaroveKody.CiaroveKodyEvent += new DeviceEventHandler(myCiaroveKody_CiaroveKodyEvent);

            // tu je inicializacia ciarovych kodov, ktore su delegovane na deviceManager
            myCiaroveKody.Init();

            // Inicializacia LnNetwork, ktora posiela udalosti o pritomnosti cipovych kariet
            string lnIP;
            int lnPort;
            AdresaLnGateway(out lnIP, out lnPort);
            myLnNetwork = new LnNetwork(lnIP, lnPort);
            // Chip-card events share the same queue, so the two sources keep a single arrival
            // order.
            myLnNetwork.CipoveKartyEvent += new DeviceEventHandler(myLnNetwork_CipoveKartyEvent);
            myLnNetwork.LogEvent += new LogHandler(myLnNetwork_LogEvent);
            myLnNetwork.Init();

            // inicializacia threadu, ktory ma na starosti delegovanie udalosti
            Thread myThread=new Thread(new ThreadStart(this.EventThreadProcedure));
            // As a background thread, it does not keep the process alive after the main forms
            // close.
            myThread.IsBackground=true;
            myThread.Name="EventThread";
            myThread.Start();

        }

        /// <summary>
        /// Device manager of a program window: the reader form closes with it.
        /// </summary>
        public DeviceManager(Form owner) : this()
        {
            if (owner != null)
                owner.Disposed += new EventHandler(owner_Disposed);
        }

        private void owner_Disposed(object sender, EventArgs e)
        {
            myCiaroveKody.Dispose();
        }

        /// <summary>
        /// Nova inicializacia citaciek ciarovych kodov (napr. po pripojeni dalsej citacky).
        /// Udalosti v queue ostavaju.
        /// </summary>
        public void ReInit()
        {
            myCiaroveKody.Init();
        }

        /// <summary>
        /// Adresa LonWorks gatewaya "ip:port": premenna prostredia OBRIVEX_LNGATEWAY, inak
        /// appSettings "LnGateway" v .config programu, inak 127.0.0.1:7679.
        /// </summary>
        public static void AdresaLnGateway(out string ip, out int port)
        {
            ip = "127.0.0.1";
            port = 7679;
            string adresa = Environment.GetEnvironmentVariable("OBRIVEX_LNGATEWAY");
            if (adresa == null || adresa.Trim() == "")
                adresa = System.Configuration.ConfigurationManager.AppSettings["LnGateway"];
            if (adresa == null || adresa.Trim() == "")
                return;
            adresa = adresa.Trim();
            int i = adresa.LastIndexOf(':');
            int p;
            if (i > 0 && int.TryParse(adresa.Substring(i + 1), out p))
            {
                ip = adresa.Substring(0, i);
                port = p;
            }
            else
                ip = adresa;
        }

		/// <summary>
		/// Delegate an event from ciarove kody to device manager
		/// </summary>
		/// <param name="e"></param>
		private void myCiaroveKody_CiaroveKodyEvent(DeviceEventArgs e)
		{
            // zaradenie udalosti z ciarovych kodov do queue
			EventsQueue.Enqueue(e);
		}

		/// <summary>
		/// Delegate an event from LnNetwork to device manager
		/// </summary>
		/// <param name="e"></param>
		private void myLnNetwork_CipoveKartyEvent(DeviceEventArgs e)
		{
            // zaradenie udalosti od LnNetwork do queue
            EventsQueue.Enqueue(e);
		}

        /// <summary>
		/// Struktura casovaca pre processing queued events.
		/// </summary>
        private void EventThreadProcedure()
        {
            try
            {
                // At most one event is dispatched per 50 ms sleep, about 20 per second. Bursts
                // wait in the queue.
                while (true)
                {
                    // vyber udalosti z queue udalosti
                    if (EventsQueue.Count != 0)
                    {
                        // This thread is the only consumer, so the non-zero Count check still
                        // holds when Dequeue runs.
                        DeviceEventArgs arg = (DeviceEventArgs)EventsQueue.Dequeue();

                        DeviceEventHandler handler = deviceEventHandler;
                        if (handler != null)
                        {
                            // Subscribers run on EventThread. Windows Forms code must marshal to
                            // the UI thread itself.
                            handler(arg);
                        }
                    }

                    // sleep v milisekundach pred buducou potencialnou udalostou
                    Thread.Sleep(EventThreadInterval);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
        }

        private void myLnNetwork_LogEvent(string log)
        {
            if (LogEvent!=null)
            {
                // All chip-card log lines go to the single file name cipove_karty.log.
                LogEvent("cipove_karty.log", log);
            }
        }

    }
}
