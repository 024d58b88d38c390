namespace obrivex.CiaroveKody
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Holds one Keyboard per device index. Digits from each device are collected separately, so
    /// two scanners typing at once do not mix their codes.
    /// </summary>
    public class KeyboardReader
    {
        public enum readerStates { notReady, listening, reading };
        private ArrayList listKeyboards;
        private int iKbrCount;
        public KeyboardReader(int iKbrNum)
        {
            listKeyboards = new ArrayList(iKbrNum);
            iKbrCount = iKbrNum;

            Keyboard tmpKbr;
            for (int i = 0; i < iKbrNum; i++)
            {
                tmpKbr = new Keyboard(i);
                // Each keyboard starts listening at once, because the count comes from the caller
                // rather than being discovered here.
                tmpKbr.Start();  // Pretoze nepouzivam tuto triedu na urcovnie pocetu klavesnic, dal som start
                listKeyboards.Add(tmpKbr);
            }
        }
        public void KeyPressed(InputDevice.KeyControlEventArgs e)
        {
            // idx must be below the count given to the constructor, or the ArrayList indexer
            // throws ArgumentOutOfRangeException.
            int idx = e.Keyboard.deviceIndex;
            string skey = e.Keyboard.vKey;
            // vKey must be a Keys member name. Any other name makes Enum.Parse throw
            // ArgumentException.
            Keys key = (Keys)Enum.Parse(typeof(Keys), skey);
            Keyboard kbr = (Keyboard)listKeyboards[idx];
            kbr.KeyPressed(key);
        }
        /// <summary>
        /// Collects the codes finished on this tick from all keyboards. On no codes it returns
        /// false with an empty array, never null.
        /// </summary>
        public bool Tick(out object[] Codes)
        {
            string codeOne;
            ArrayList tmpCodes = new ArrayList(iKbrCount);
            foreach (Keyboard kbr in listKeyboards)
            {
                if (kbr.Tick(out codeOne)) tmpCodes.Add(codeOne);
            }
            if (tmpCodes.Count > 0)
            {
                Codes = tmpCodes.ToArray();
                return true;
            }
            Codes = new object[0];
            return false;
        }
        
        public class Keyboard
        {
            private string sReadCode;
            private string sPartialCode;
            private readerStates status;
            private int iIndex;
            public Keyboard(int i)
            {
                iIndex = i;
                status = readerStates.notReady;
            }
            public void Start()
            {
                status = readerStates.listening;
            }
            public void Stop()
            {
                status = readerStates.notReady;
            }
            public void KeyPressed(Keys key)
            {
                if (status == readerStates.notReady)
                    return;
                string numberString = NumberFromKey(key);
                // Unmapped keys are ignored and do not move the keyboard into reading.
                if (numberString.Equals("-1"))
                    return;
                sReadCode += numberString;
                // The first accepted character arms Tick. While still listening, Tick reports
                // nothing.
                if (status == readerStates.listening)
                    status = readerStates.reading;
            }
            public bool Tick(out string output)
            {
                output = "";
                if (status == readerStates.notReady)
                    return false;
                if (status == readerStates.listening)
                    return false;
                // A code counts as finished once it is unchanged across two consecutive ticks. The
                // first tick after new input only records it, so a code is emitted one to two
                // ticks after its last digit. Any pause longer than a tick splits the input into
                // two codes.
                if (sPartialCode != sReadCode) // reading string
                {
                    sPartialCode = sReadCode;
                    return false;
                }
                // Returns to listening with an empty buffer, so the next digits start a new code.
                status = readerStates.listening;
                sPartialCode = "";
                output = sReadCode;
                // reset
                sReadCode = "";
                sPartialCode = "";
                return true;
            }
            /// <summary>
            /// Maps top-row and numpad digits to "0".."9" and OemMinus and Subtract to "-". Every
            /// other key, including Multiply, Add and Separator, gives "-1", which KeyPressed
            /// treats as "ignore". "-" itself is appended, so codes may contain it.
            /// </summary>
            public string NumberFromKey(Keys key)
            {
                String sVal = "-1";
                switch (key)
                {
                    case Keys.D0:
                        sVal = "0";
                        break;
                    case Keys.D1:
                        sVal = "1";
                        break;
                    case Keys.D2:
                        sVal = "2";
                        break;
                    case Keys.D3:
                        sVal = "3";
                        break;
                    case Keys.D4:
                        sVal = "4";
                        break;
                    case Keys.D5:
                        sVal = "5";
                        break;
                    case Keys.D6:
                        sVal = "6";
                        break;
                    case Keys.D7:
                        sVal = "7";
                        break;
                    case Keys.D8:
                        sVal = "8";
                        break;
                    case Keys.D9:
                        sVal = "9";
                        break;
                    case Keys.NumPad0:
                        sVal = "0";
                        break;
                    case Keys.NumPad1:
                        sVal = "1";
                        break;
                    case Keys.NumPad2:
                        sVal = "2";
                        break;
                    case Keys.NumPad3:
                        sVal = "3";
                        break;
                    case Keys.NumPad4:
                        sVal = "4";
                        break;
                    case Keys.NumPad5:
                        sVal = "5";
                        break;
                    case Keys.NumPad6:
                        sVal = "6";
                        break;
                    case Keys.NumPad7:
                        sVal = "7";
                        break;
                    case Keys.NumPad8:
                        sVal = "8";
                        break;
                    case Keys.NumPad9:
                        sVal = "9";
                        break;
                    case Keys.OemMinus:
                        sVal = "-";
                        break;
                    case Keys.Subtract:
                        sVal = "-";
                        break;
                    case Keys.Multiply:
                        break;
                    case Keys.Add:
                        break;
                    case Keys.Separator:
                        break;
                }
                return sVal;
            }
        }
    }
}
