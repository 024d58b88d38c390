// Form bodies as agenda2 posts them (MainTools.TELVOTORTools): application/x-www-form-urlencoded and
// multipart/form-data with text and file parts.
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace WebServices
{
	public static class Form
	{
		public static void ParseUrlEncoded(string body, Encoding enc, Dictionary<string, string> fields)
		{
			foreach (string pair in body.Split('&'))
			{
				if (pair.Length == 0)
					continue;
				int eq = pair.IndexOf('=');
				string k = eq < 0 ? pair : pair.Substring(0, eq);
				string v = eq < 0 ? "" : pair.Substring(eq + 1);
				fields[HttpUtility.UrlDecode(k, enc)] = HttpUtility.UrlDecode(v, enc);
			}
		}

		/// <summary>
		/// Text of each part goes to fields (in the encoding enc), the raw bytes of every part to raw.
		/// </summary>
		public static void ParseMultipart(byte[] body, string contentType, Encoding enc, Dictionary<string, string> fields, Dictionary<string, byte[]> raw)
		{
			int b = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
			if (b < 0)
				return;
			string boundary = contentType.Substring(b + "boundary=".Length).Trim().Trim('"');
			byte[] delim = Encoding.ASCII.GetBytes("--" + boundary);
			int pos = IndexOf(body, delim, 0);
			while (pos >= 0)
			{
				int start = pos + delim.Length;
				if (start + 2 <= body.Length && body[start] == '-' && body[start + 1] == '-')
					break;
				int headersEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
				if (headersEnd < 0)
					break;
				string headers = Encoding.UTF8.GetString(body, start, headersEnd - start);
				int dataStart = headersEnd + 4;
				int next = IndexOf(body, delim, dataStart);
				if (next < 0)
					break;
				int dataEnd = next - 2; // CRLF before the delimiter
				if (dataEnd < dataStart)
					dataEnd = dataStart;
				string name = HeaderParam(headers, "name");
				if (name != null)
				{
					byte[] data = new byte[dataEnd - dataStart];
					Array.Copy(body, dataStart, data, 0, data.Length);
					raw[name] = data;
					fields[name] = enc.GetString(data);
				}
				pos = next;
			}
		}

		/// <summary>
		/// The charset a Content-Type names, UTF-8 when none or unknown.
		/// </summary>
		public static Encoding Charset(string contentType)
		{
			int i = (contentType ?? "").IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
			if (i >= 0)
			{
				string cs = contentType.Substring(i + 8).Split(';')[0].Trim().Trim('"');
				try
				{
					return Encoding.GetEncoding(cs);
				}
				catch (ArgumentException)
				{
				}
			}
			return Encoding.UTF8;
		}

		static string HeaderParam(string headers, string param)
		{
			string key = " " + param + "=\"";
			int i = headers.IndexOf(key, StringComparison.OrdinalIgnoreCase);
			if (i < 0)
				i = headers.IndexOf(";" + param + "=\"", StringComparison.OrdinalIgnoreCase);
			if (i < 0)
				return null;
			i = headers.IndexOf('"', i) + 1;
			int j = headers.IndexOf('"', i);
			return j < 0 ? null : headers.Substring(i, j - i);
		}

		static int IndexOf(byte[] data, byte[] what, int from)
		{
			for (int i = from; i <= data.Length - what.Length; i++)
			{
				int k = 0;
				while (k < what.Length && data[i + k] == what[k])
					k++;
				if (k == what.Length)
					return i;
			}
			return -1;
		}
	}
}
