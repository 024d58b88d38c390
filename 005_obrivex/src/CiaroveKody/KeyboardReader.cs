/*
 * Turns keystrokes from several readers into complete code strings. KeyboardReader keeps one
 * Keyboard per device index. KeyPressed parses the key name into Keys and hands it to that
 * device's Keyboard, which maps it to a character and appends it to a buffer. The periodic Tick
 * asks each Keyboard whether its buffer stopped growing since the previous tick; a code counts as
 * finished after one whole quiet interval. All codes that finish in the same tick come back
 * together in one array.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace obrivex.CiaroveKody
{
    /// <summary>
    /// Represents input from RFID keypads - each keypad should be represented by a new instance of this class
    /// </summary>
    public class KeyboardReader
    {
        /// <summary>
        /// Keyboard objects stored at the position given by deviceIndex in key events, so index i
        /// must match the device's enumeration index.
        /// </summary>
        private ArrayList listKeyboards;
        /// <summary>
        /// Number of keyboards; used only as the initial capacity of the per-tick result list.
        /// </summary>
        private int iKbrCount;        

        /// <summary>
        /// Inits a new instance, iKbrNum is the number of keyboards attached. 
        /// </summary>
        /// <param name="iKbrNum"></param>
        public KeyboardReader(int iKbrNum)
        {
            listKeyboards = new ArrayList(iKbrNum);
            iKbrCount = iKbrNum;                        

            Keyboard k;
            for(int i=0; i<iKbrNum; i++)
            {
                // Each Keyboard is started right away in the listening state, so it accepts keys
                // without a separate Start call.
                k = new Keyboard(i);
                k.Start();
                listKeyboards.Add(k);
            }            
        }

        /// <summary>
        /// Routes one key event. vKey must be a string holding a Keys member name such as "D5";
        /// Enum.Parse turns that into Keys.D5. An unknown name throws ArgumentException, and a
        /// deviceIndex outside the list throws ArgumentOutOfRangeException, both to the caller.
        /// </summary>
        public void KeyPressed(InputDevice.KeyControlEventArgs e)
        {
            int index = e.Keyboard.deviceIndex;
            string value = (string)e.Keyboard.vKey;          
            Keys keyValue = (System.Windows.Forms.Keys)Enum.Parse(typeof(Keys), value);
            
            Keyboard k = (Keyboard)listKeyboards[index];
            k.KeyPressed(keyValue);                                                               
        }

        /// <summary>
        /// Polls every keyboard once, in list order. Codes is never null: if nothing finished it is
        /// an empty array and the result is false. Otherwise it holds one string per finished
        /// keyboard, boxed as object.
        /// </summary>
        public bool Tick(out object[] Codes)
        {
            string s;
            System.Collections.ArrayList alCodes = new ArrayList(iKbrCount);

            foreach(Keyboard k in listKeyboards)
            {
                if(k.Tick(out s))
                {
                    alCodes.Add(s);
                }
            }

            if(alCodes.Count>0)
            {
                Codes = alCodes.ToArray();
                return true;
            }
            else
            {
                Codes = new object[0];
                return false;
            }
        }

        /// <summary>
        /// notReady ignores keys, listening waits for the first character of a code, and reading
        /// means a code is being collected.
        /// </summary>
        public enum readerStates { notReady, listening, reading }
                    
        /// <summary>
        /// Represents the RFID keypad. 
        /// </summary>
        public class Keyboard
        {
            /// <summary>
            /// Characters collected for the code in progress; it stays null until the first
            /// accepted key, which += handles as empty.
            /// </summary>
            private string sReadCode;
            /// <summary>
            /// Copy of sReadCode taken at the previous tick; if the two are equal at a tick, no key
            /// arrived in between.
            /// </summary>
            private string sPartialCode;            
            private readerStates status;
            private int iIndex;

            public Keyboard(int i)
            {
                iIndex = i;
                status = readerStates.notReady;
            }

            /// <summary>
            /// Start listening for input
            /// </summary>
            public void Start()
            {
                // Only switches the state; any collected characters stay in place.
                status = readerStates.listening;
            }

            /// <summary>
            /// Clear accumulated input and stop listening until it gets turned back on by Start()
            /// </summary>
            public void Stop()
            {
                // Besides stopping input, this empties both buffers, so a later Start begins with
                // no leftover characters.
                status = readerStates.notReady;
                sReadCode = "";
                sPartialCode = "";
            }

            /// <summary>
            /// Convert System.Windows.Forms.Keys to a string. Store result if the result is significiant (number letters or hypen).
            /// If you want to respond to other input, extend our proprietary NumberFromKey() function of the kbReader.
            /// </summary>
            /// <param name="keyValue"></param>
            public void KeyPressed(Keys key)
            {
                if (status == readerStates.notReady)
                    return;                                          
                
                // Unmapped keys come back as "-1". Every mapped key yields a single character, so
                // this value cannot match a real one.
                string sKey = NumberFromKey(key);

                // Unmapped keys change neither the buffer nor the state, so a stray key cannot
                // start a code.
                if(sKey.Equals("-1"))
                    return;
                
                sReadCode += sKey;
                // The first accepted character moves the keyboard from listening to reading; only
                // reading keyboards can finish a code in Tick.
                if(status == readerStates.listening)
                    status = readerStates.reading;
                
            }

            /// <summary>
            /// Checks if data read are still coming. Called on an approximately 100 Ms interval. 
            /// If data stop coming in Tick() will return true and codes will be available in output.
            /// </summary>
            /// <param name="output"></param>
            /// <returns></returns>
            public bool Tick(out string output)
            {
                // Returns true once, when a code is complete. Example with 50 ms ticks: keys 1, 2
                // and 3 arrive before tick 1, so sReadCode "123" differs from sPartialCode and the
                // snapshot is taken (false). At tick 2 nothing new arrived, so the strings are
                // equal and "123" is returned (true). A pause longer than one interval inside a
                // scan therefore splits it into two codes.
                output = "";
                if(status==readerStates.notReady)
                    return false;

                if(status==readerStates.listening)
                    return false;                                            

                // String comparison here is by value, so any added character, even one that
                // repeats the last, makes the two differ.
                if (sPartialCode != sReadCode)
                {
                    sPartialCode = sReadCode;
                    return false;
                }
                
                // no new codes in the last tick AND last status != listening
                status = readerStates.listening;
                sPartialCode = "";
                output = sReadCode;
                // A single trailing J is removed: "1234J" gives "1234", and "12JJ" gives "12J".
                if (output.EndsWith("J"))
                    output = output.Substring(0, output.Length - 1);
                // Both buffers are cleared so the next code does not include this one's
                // characters.
                sReadCode = "";
                sPartialCode = "";
                return true;
                                                                       
            }
            // extend these functions to read more of the keyboard
            public string NumberFromKey(Keys key)
            {
                string n = "-1";
                switch (key)
                {
                    case Keys.D0:
                    {
                        n = "0";
                        break;
                    }
                    case Keys.D1:
                    {
                        n = "1";
                        break;
                    }
                    case Keys.D2:
                    {
                        n = "2";
                        break;
                    }
                    case Keys.D3:
                    {
                        n = "3";
                        break;
                    }
                    case Keys.D4:
                    {
                        n = "4";
                        break;
                    }
                    case Keys.D5:
                    {
                        n = "5";
                        break;
                    }
                    case Keys.D6:
                    {
                        n = "6";
                        break;
                    }
                    case Keys.D7:
                    {
                        n = "7";
                        break;
                    }
                    case Keys.D8:
                    {
                        n = "8";
                        break;
                    }
                    case Keys.D9:
                    {
                        n = "9";
                        break;
                    }
                    case Keys.NumPad0:
                    {
                        n = "0";
                        break;
                    }
                    case Keys.NumPad1:
                    {
                        n = "1";
                        break;
                    }
                    case Keys.NumPad2:
                    {
                        n = "2";
                        break;
                    }
                    case Keys.NumPad3:
                    {
                        n = "3";
                        break;
                    }
                    case Keys.NumPad4:
                    {
                        n = "4";
                        break;
                    }
                    case Keys.NumPad5:
                    {
                        n = "5";
                        break;
                    }
                    case Keys.NumPad6:
                    {
                        n = "6";
                        break;
                    }
                    case Keys.NumPad7:
                    {
                        n = "7";
                        break;
                    }
                    case Keys.NumPad8:
                    {
                        n = "8";
                        break;
                    }
                    case Keys.NumPad9:
                    {
                        n = "9";
                        break;
                    }
                    case Keys.OemMinus:
                    {
                        n = "-";
                        break;
                    }
                    case Keys.Subtract:
                    {
                        n = "-";
                        break;
                    }
                    case Keys.A:
                    {
                      n = "A";
                      break;
                    }
                    case Keys.B:
                    {
                     n = "B";
                     break;
                    }
                    case Keys.C:
                    {
                     n = "C";
                     break;
                    }
                    case Keys.D:
                    {
                     n = "D";
                     break;
                    }
                    case Keys.E:
                    {
                     n = "E";
                     break;
                    }
                    case Keys.F:
                    {
                     n = "F";
                     break;
                    }
                    case Keys.G:
                    {
                     n = "G";
                     break;
                    }
                    case Keys.H:
                    {
                     n = "H";
                     break;
                    }
                    case Keys.I:
                    {
                     n = "I";
                     break;
                    }
                    case Keys.J:
                    {
                     n = "J";
                     break;
                    }
                    case Keys.K:
                    {
                     n = "K";
                     break;
                    }
                    case Keys.L:
                    {
                     n = "L";
                     break;
                    }
                    case Keys.M:
                    {
                     n = "M";
                     break;
                    }
                    case Keys.N:
                    {
                     n = "N";
                     break;
                    }
                    case Keys.O:
                    {
                     n = "O";
                     break;
                    }
                    case Keys.P:
                    {
                     n = "P";
                     break;
                    }
                    case Keys.Q:
                    {
                     n = "Q";
                     break;
                    }
                    case Keys.R:
                    {
                     n = "R";
                     break;
                    }
                    case Keys.S:
                    {
                     n = "S";
                     break;
                    }
                    case Keys.T:
                    {
                     n = "T";
                     break;
                    }
                    case Keys.U:
                    {
                     n = "U";
                     break;
                    }
                    case Keys.V:
                    {
                     n = "V";
                     break;
                    }
                    case Keys.X:
                    {
                     n = "X";
                     break;
                    }
                    case Keys.Y:
                    {
                     n = "Y";
                     break;
                    }
                    case Keys.Z:
                    {
                     n = "Z";
                     break;
                    }
                    case Keys.W:
                    {
                     n = "W";
                     break;
                    }
                }
                return n;
            }
        }
    }
}
