namespace obrivex.CipoveKarty
{
    using System.Globalization;
    using System.Text;

    public class LnTools
    {
        public static string ByteArrayToHex(byte[] data)
        {
            string charArray = "0123456789ABCDEF";
            StringBuilder builder1 = new StringBuilder((int)(data.Length * 2));
            for (int num1 = 0; num1 < data.Length; num1++)
            {
                byte num2 = data[num1];
                builder1.Append(charArray[num2 / 0x10]);
                builder1.Append(charArray[num2 % 0x10]);
            }
            return builder1.ToString();
        }

        public static string HexToNumberString(string hex)
        {
            string res = ""; string dig2 = "";
            while(hex.Length > 1)
            {
                // Takes hex digit pairs from the end, reversing the byte order. "0A1B" becomes
                // "1B0A", which is 6922. With odd length, the leading single digit is dropped.
                dig2 = hex.Substring(hex.Length - 2);
                res += dig2;
                hex = hex.Substring(0, hex.Length - 2);
            }
            // More than 16 hex digits overflow long and throw OverflowException.
            return long.Parse(res, NumberStyles.HexNumber).ToString();
        }
    }
}
