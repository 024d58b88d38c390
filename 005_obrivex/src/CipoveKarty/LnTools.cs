/*
 * Converts between bytes and hex: a byte array becomes an upper-case hex string, and a hex string
 * read with its byte pairs reversed becomes a decimal number string.
 */
namespace obrivex.CipoveKarty
{
    using System.Globalization;
    using System.Text;

    public class LnTools
    {
        public static string ByteArrayToHex(byte[] data)
        {
            string hexDigits = "0123456789ABCDEF";
            StringBuilder builder = new StringBuilder(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                byte value = data[i];
                // High nibble then low nibble, so the byte 0xAF becomes "AF".
                builder.Append(hexDigits[value / 0x10]);
                builder.Append(hexDigits[value % 0x10]);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Takes two-digit pairs from the end: "785634" becomes "345678", which is parsed as
        /// 0x345678 and returned as "3430008". With an odd length the leading digit is ignored.
        /// Empty input throws FormatException, and more than 16 hex digits overflow long.
        /// </summary>
        public static string HexToNumberString(string hex)
        {
            string res = ""; string dig2 = "";
            while(hex.Length > 1)
            {
                dig2 = hex.Substring(hex.Length - 2);
                res += dig2;
                hex = hex.Substring(0, hex.Length - 2);
            }
            return long.Parse(res, NumberStyles.HexNumber).ToString();
        }
    }
}
