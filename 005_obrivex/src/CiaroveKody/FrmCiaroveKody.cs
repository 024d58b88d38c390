/*
 * Captures keystrokes from keyboard-style code readers and raises each finished code as an event.
 * InputDevice is bound to this form's window handle and gets every window message in WndProc. Its
 * key events feed a KeyboardReader. A WinForms timer polls that reader every readerInterval ms.
 * Codes of at least min_lenght characters are passed to CiaroveKodyEvent with Info "CIAROVY_KOD",
 * and the same code repeated within 5 seconds is dropped. Init must run after construction,
 * because until then no device exists and the tick handler returns early.
 */
namespace obrivex.CiaroveKody
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmCiaroveKody : Form
    {
        /// <summary>
        /// Minimum length a finished code needs to be raised; shorter codes from a tick are
        /// discarded. It is static, so it applies to every instance.
        /// </summary>
        public static int min_lenght = 6;
        private IContainer components;
        /// <summary>
        /// Last code raised, compared with the next one to drop repeats. Because
        /// ciarKod_poslednyCas starts at DateTime.MinValue, the first code always passes the repeat
        /// check, whatever this string holds.
        /// </summary>
        private string ciarKod_poslednyKod = "hocico";
        private DateTime ciarKod_poslednyCas = DateTime.MinValue;
        private InputDevice myInputDevice;
        private int NumberOfKeyboards;
        private KeyboardReader myKbReader;
        /// <summary>
        /// Polling period in milliseconds, applied to timerReader in Init. It decides how long
        /// input must pause before a code counts as complete.
        /// </summary>
        private int readerInterval = 50;
        private Timer timerReader;
        private Timer timerCheckCode;

        public frmCiaroveKody()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // zatvorena citacka uz neprijima klavesy
            if (disposing && this.myInputDevice != null)
                this.myInputDevice.Enabled = false;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.timerReader = new System.Windows.Forms.Timer(this.components);
            this.timerCheckCode = new System.Windows.Forms.Timer(this.components);
            // 
            // timerReader
            // 
            this.timerReader.Interval = 50;
            this.timerReader.Tick += new System.EventHandler(this.timerReader_Tick);
            // 
            // frmCiaroveKody
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "frmCiaroveKody";
            this.Text = "frmCiaroveKody";

        }
        #endregion

        public bool Init()
        {
            // The timer starts before the device exists; its handler returns while myKbReader is
            // null, so ticks before a working Init raise nothing.
            this.timerReader.Interval = this.readerInterval;
            this.timerReader.Start();
            // a reinit replaces the device, the old one stops raising keys
            if (this.myInputDevice != null)
                this.myInputDevice.Enabled = false;
            try
            {
                // Reading base.Handle creates the window handle if needed. Messages for that
                // handle arrive in WndProc, which hands them to this device.
                this.myInputDevice = new InputDevice(base.Handle);
                // The keyboard count sizes the KeyboardReader below, which looks up each key
                // event's deviceIndex in a list of this many Keyboard slots.
                this.NumberOfKeyboards = this.myInputDevice.EnumerateDevices();
                this.myInputDevice.NumKeyPressed += new InputDevice.DeviceEventHandler(this.m_NumKeyPressed);
                this.myKbReader = new KeyboardReader(this.NumberOfKeyboards);
                // Enabled is set only after the handler and reader exist, so the first key event
                // already finds myKbReader set.
                this.myInputDevice.Enabled = true;
                return true;
            }
            catch
            {
                // Any failure while creating or enumerating the device is reported only as false.
                return false;
            }
        }

        public event DeviceEventHandler CiaroveKodyEvent;

        /// <summary>
        /// Every message goes to the device first. Exceptions from it are swallowed, so normal form
        /// message handling in base.WndProc always runs.
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            if (this.myInputDevice != null)
            {
                try
                {
                    this.myInputDevice.ProcessMessage(message);
                }
                catch
                {
                }
            }
            base.WndProc(ref message);
        }

        private void m_NumKeyPressed(object sender, InputDevice.KeyControlEventArgs e)
        {
            // Only appends to the buffer of the keyboard that sent the key; finished codes come
            // out later, in timerReader_Tick.
            myKbReader.KeyPressed(e);
        }

        private void timerReader_Tick(object sender, EventArgs e)
        {
            try
            {
                if (myKbReader == null) return;
                object[] cardCodesObjArray;
                // Returns true only when at least one keyboard finished a code since the previous
                // tick; cardCodesObjArray then holds those codes as strings.
                if (this.myKbReader.Tick(out cardCodesObjArray))
                {
                    for (int i = cardCodesObjArray.Length, j = 0; j < i; j++)
                    {
                        String code = (String)cardCodesObjArray[j];
                        DateTime cas = DateTime.Now;
                        if (code.Length >= frmCiaroveKody.min_lenght) 
                        {
                            // Drops the code only if it equals the last raised code and that code
                            // was raised less than 5 seconds ago. Example: "123456" raised at
                            // t=0s, the same code at t=3s is dropped without moving the timestamp,
                            // and at t=6s it is raised again.
                            if (!(ciarKod_poslednyCas.AddSeconds(5) > cas && ciarKod_poslednyKod == code))
                            {
                                // The time and code are updated only for raised codes, so dropped
                                // repeats never extend the 5 second window.
                                ciarKod_poslednyCas = cas;
                                ciarKod_poslednyKod = code;
                                DeviceEventArgs myCiarKodArgs = new DeviceEventArgs();
                                myCiarKodArgs.IDKod = code;
                                myCiarKodArgs.Info = "CIAROVY_KOD";
                                try
                                {
                                    // With no subscriber the event is null and invoking it throws;
                                    // the catch below swallows that, so the loop continues with
                                    // the other codes.
                                    this.CiaroveKodyEvent(myCiarKodArgs);
                                }
                                catch
                                {
                                    // One failing delivery must not discard the other codes of this tick.
                                }
                            }
                        }
                    }
                }
            }
            catch{}
        }


    }

}
