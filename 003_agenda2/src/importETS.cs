/*
 * A private static helper builds a new interned string from its input by lowering each character
 * code by a fixed offset.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using MainTools;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Janus.Windows.CalendarCombo;
using NativeExcel;
using System.Xml.Serialization;

namespace agenda2
{
	internal class importETS{
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();

            int loopTo = chars.Length - 1;
            // Codes below 5225 wrap around within the 16-bit char range after the cast.
            for (int i = 0; i <= loopTo; i++)
                chars[i] = (char)((Int32)chars[i] - 5225);

            return string.Intern(new string(chars));
        }

        public static void test()
        {
        }

        public importETS()
        {
        }
    }
}
