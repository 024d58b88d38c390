/*
 * Builds and sends HTTP form posts for the voucher statistics and other web calls, and writes an
 * offline HTML copy of that form. Form values travel as an ArrayList of object arrays {data, name,
 * type tag, file name}: encodeFormData turns them into a multipart body, encodeFormDataSimple into
 * URL-encoded pairs, and CompressPostValues folds the string ones into one XML field.
 * UploadDataHeaders posts through WebClient, while UploadDataSimple uses HttpWebRequest and keeps
 * a cookie and a redirect target in static fields shared between calls. InitSlovenskyEncoding must
 * run before the one-argument WriteString or SaveData use the shared encoding. A comparer that
 * orders strings by their leading number closes the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Net;
using System.Collections;
using System.Web;

// import evbeRa Agenda namespacu
using agenda2;
using ICSharpCode.SharpZipLib.Zip;

namespace MainTools
{
	public class TELVOTORTools
	{
		/// <summary>
		/// Supplies the data manager, dataset and user console that the two private text generators
		/// read from.
		/// </summary>
		private MainForm m_Form;

		public TELVOTORTools( MainForm aForm )
		{
			m_Form = aForm;
			// Sets the shared static encoding so static helpers called later through this instance
			// find it set.
			InitSlovenskyEncoding();
		}

		/// <summary>
		/// Sets the encoding only while it is still null, so repeated calls keep the first result;
		/// windows-1252 is the fallback when windows-1250 is not supported.
		/// </summary>
		public static void InitSlovenskyEncoding()
		{
			if (slovenskyEncoding == null)
				try { slovenskyEncoding = Encoding.GetEncoding("windows-1250"); }
				catch (NotSupportedException) { slovenskyEncoding = Encoding.GetEncoding("windows-1252"); }
		}

		/// <summary>
		/// Builds one insert line holding the padded school ID, the total number of students and
		/// how many of them have a voucher number equal to the one GenerCisloPoukazu computes.
		/// </summary>
		private String generateTELVOTORUploadVString()
		{
			// Both fills load the data that GetAskValue and the Student table read below.
			m_Form.m_DataManag.FillSimple("Vseob");
			m_Form.m_DataManag.FillStudents();

			String ikoSkoly = m_Form.m_DataManag.GetAskValue("IČO Školy");
			int spolu = m_Form.GetDataSet().Student.Rows.Count;
			int mamVzdPoukaz = 0;

			for (int i = 0; i < spolu; i++)
			{
				MainDataSet.StudentRow aStudent = m_Form.GetDataSet().Student[i];
				// Students with no stored number are skipped; the stored number is uppercased
				// before comparing, while the generated one is compared as returned.
				if (aStudent["p_cisloVzdPoukazu"] != DBNull.Value)
				{
					// zisti spravnost cisla poukazu
					if (m_Form.m_DataManag.GenerCisloPoukazu(aStudent) == ((String)aStudent["p_cisloVzdPoukazu"]).ToUpper())
						mamVzdPoukaz++;
				}
			}

			// PadLeft only adds zeros, e.g. "12345" becomes "000012345"; an ID of nine or more
			// characters stays as it is.
			String staticPartOfIdentificationNo = ikoSkoly.PadLeft(9, '0');
			String spoluCount = spolu + "";
			String mamVzdPoukazCount = mamVzdPoukaz + "";

			String uploadV = "insert into vydavatel values ('', '" + staticPartOfIdentificationNo + "', '" + spoluCount + "', '"
				+ mamVzdPoukazCount + "')\n";
			Console.WriteLine("uploadV: \n" + uploadV);
			return uploadV;
		}

		/// <summary>
		/// Builds a create-table line for a table named by an underscore and the padded school ID,
		/// then one insert line per student who claims a voucher and has a usable number; each
		/// rejected student gets a console message.
		/// </summary>
		private String generateTELVOTORUploadPString()
		{
			m_Form.m_DataManag.FillSimple("Vseob");
			m_Form.m_DataManag.FillStudents();

			String ikoSkoly = m_Form.m_DataManag.GetAskValue("IČO Školy");

			String staticPartOfIdentificationNo = ikoSkoly.PadLeft(9, '0');

			String createP = "create table _" + staticPartOfIdentificationNo
				+ " (id int(11) NOT NULL auto_increment, pouk_num varchar(20), PRIMARY KEY (`id`))\n";
			String uploadP = createP;
			int pocetZiakov = m_Form.GetDataSet().Student.Rows.Count;
			// Clearing first means the console shown at the end lists only this run's messages.
			m_Form.m_UserConsole.Clear();
			for (int i = 0; i < pocetZiakov; i++)
			{
				MainDataSet.StudentRow aStudent = m_Form.GetDataSet().Student[i];

				// A null flag counts as not claiming a voucher, so that student is skipped without
				// a message.
				if (aStudent["bUplatnujePoukaz"] != DBNull.Value && ((bool)aStudent["bUplatnujePoukaz"]))
				{
					bool bGoInside = true;

					if (aStudent["p_cisloVzdPoukazu"] == DBNull.Value || aStudent["p_cisloVzdPoukazu"].ToString() == "")
					{
						bGoInside = false;

						m_Form.m_UserConsole.Add(
							m_Form.m_DataFormat.GetStudentNameFullZiak(aStudent)
							+ " nemá zadané číslo poukazu, napriek tomu, že si uplatňuje vzdelávací poukaz.");
					}
					String pouk_num = ""; // prazdny string ma este menej bytov ako null alebo DBNull na uploade
					if (bGoInside)
					{
						pouk_num = ((String)aStudent["p_cisloVzdPoukazu"]).Trim();
						pouk_num = pouk_num.Trim();
						// Numbers shorter than ten characters or holding an apostrophe or space
						// are rejected; an apostrophe would end the quoted literal in the insert
						// line built below.
						if (pouk_num.Length < 10 || pouk_num.IndexOf("'") >= 0 || pouk_num.IndexOf(" ") >= 0)
						{
							bGoInside = false;

							m_Form.m_UserConsole.Add(
								m_Form.m_DataFormat.GetStudentNameFullZiak(aStudent)
								+ " nemá správne zadané číslo poukazu, napriek tomu, že si uplatňuje vzdelávací poukaz.");
						}
					}
					if (bGoInside)
					{
						uploadP = uploadP + "insert into _" + staticPartOfIdentificationNo + " values ('', '" + pouk_num + "')\n";
					}
				}
			}
			// Shown once after the loop, whether or not any message was added.
			m_Form.m_UserConsole.Show();
			Console.WriteLine("uploadP: \n" + uploadP);
			return uploadP;
		}

		/// <summary>
		/// Returns 27 dashes followed by 14 random lowercase hex digits, 41 characters in all;
		/// callers add the leading "--" where the multipart format needs it.
		/// </summary>
		public static String getBoundary()
		{
			String str = "";

			for (int i = 0; i < 27; i++)
				str = str + "-";

			// Generate hex digit boundary.
			Random rand = new Random();

			for (int i = 0; i < 14; i++)
			{
				int value = rand.Next(16);
				if (value < 0)
					value = -value;
				// Values 0 to 9 map to '0' to '9' and 10 to 15 to 'a' to 'f', e.g. 11 gives 'a' +
				// 1 = 'b'.
				str = str + ((value < 0xa) ? (char)('0' + value) : (char)('a' + value - 0xa));
			}

			return str;
		}

		/// <summary>
		/// Uses the shared encoding, so it needs InitSlovenskyEncoding to have run; encodeFormData
		/// uses it for boundaries, headers and line breaks.
		/// </summary>
		protected static void WriteString( System.IO.MemoryStream ms, String str )
		{
			byte[] bytes = slovenskyEncoding.GetBytes( str );
			ms.Write( bytes, 0, bytes.Length );
		}

		/// <summary>
		/// Used for the field values themselves, so their encoding can differ from the header
		/// encoding.
		/// </summary>
		protected static void WriteString(System.IO.MemoryStream ms, String str, Encoding uploadEncoding)
		{
			byte[] bytes = uploadEncoding.GetBytes(str);
			ms.Write(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// Expects the boundary already prefixed with "--". Each entry with non-null data becomes a
		/// boundary line, a Content-Disposition line, a Content-Type line only when a file name is
		/// given, a blank line, the data and a line break; the body ends with the boundary plus
		/// "--". Any exception, including a type tag other than STRING or BYTES, is logged through
		/// EvidujCrash and null is returned.
		/// </summary>
		public static byte[] encodeFormData( String boundary, ArrayList values, Encoding uploadEncoding )
		{
			// A null encoding falls back to the shared encoding and, if that is still null, to
			// UTF-8.
			if (uploadEncoding == null)
			{
				InitSlovenskyEncoding();
				uploadEncoding = slovenskyEncoding;
				if (uploadEncoding == null)
					uploadEncoding = Encoding.UTF8;
			}
			System.IO.MemoryStream ms = null;

			try
			{
				ms = new System.IO.MemoryStream();

				for (int i = 0; i < values.Count; i++)
				{
					object[] value = (object[])values[i];

					object data = value[0];
					string dataName = (string)value[1];
					string dataType = (string)value[2];
					// The file name is optional, so three-element entries are accepted here.
					string fileName = value.Length > 3 ? (string)value[3] : null;

					if (data != null)
					{
						WriteString(ms, boundary);
						WriteString(ms, lineSeparator);
						
						WriteString(ms, "Content-Disposition: form-data; name=\"" + dataName + "\"");
						if (fileName != null)
							WriteString(ms, "; filename=\"" + fileName + "\"");
						WriteString(ms, lineSeparator);

						if (fileName != null)
						{
							// Tags are compared by value, so any string equal to "BYTE[]" selects
							// the binary content type.
							bool bytes = (dataType != null) && (dataType == BYTES);
							string tmpDType = bytes ? "application/octet-stream" : "text/plain";
							WriteString(ms, "Content-Type: " + tmpDType + lineSeparator);
						}

						WriteString(ms, lineSeparator);

						bool dataWritten = false;
						if ((dataType != null) && (dataType == STRING))
						{
							string sdata = (string)data;
							WriteString(ms, sdata, uploadEncoding);
							dataWritten = true;
						}
						if ((dataType != null) && (dataType == BYTES))
						{
							byte[] bdata = (byte[])data;
							ms.Write(bdata, 0, bdata.Length);
							dataWritten = true;
						}

						WriteString(ms, lineSeparator);

						// Thrown after the line break is written, but the catch discards the whole
						// buffer and returns null.
						if (!dataWritten)
							throw new IOException();
					}
				}

				WriteString(ms, boundary + "--");
				WriteString(ms, lineSeparator);

				// MemoryStream.ToArray still returns the contents after Close, which the return
				// below relies on.
				ms.Close();
			}
			catch (Exception ex)
			{
				Tools.EvidujCrash(ex, "encodeFormData");
				return null;
			}

			return ms.ToArray();
		}

		/// <summary>
		/// Produces name=value pairs joined by '&amp;', e.g. entries ("a b", "x") and ("1", "c")
		/// give "x=a+b&amp;c=1". Every entry must have four elements because element 3 is read;
		/// null data throws, the message is shown in a box and null is returned.
		/// </summary>
		public static byte[] encodeFormDataSimple( ArrayList values, Encoding uploadEncoding )
		{
			System.IO.MemoryStream ms = null;

			try
			{
				ms = new System.IO.MemoryStream();

				for (int i = 0; i < values.Count; i++)
				{
					object[] value = (object[])values[i];

					object data = value[0];
					string dataName = (string)value[1];
					string dataType = (string)value[2];
					string fileName = (string)value[3];

					if (i > 0)
						WriteString(ms, "&");

					// UrlEncode has already escaped the name into plain ASCII before the chosen
					// encoding turns it into bytes.
					WriteString(ms, HttpUtility.UrlEncode(dataName), uploadEncoding);
					WriteString(ms, "=");
					string sdata = HttpUtility.UrlEncode(data.ToString());
					WriteString(ms, sdata, uploadEncoding);
				}

				ms.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "evbeRa Agenda - Chybové hlásenie");
				return null;
			}

			return ms.ToArray();
		}

		/// <summary>
		/// Moves every STRING entry with a non-null value into a child element of an XML root named
		/// "cpv" and passes other non-null entries through unchanged; null values are dropped. One
		/// STRING entry named "cpv" holding the encoded XML is always appended last, even when no
		/// strings were found.
		/// </summary>
		public static ArrayList CompressPostValues( ArrayList values )
		{
			XmlDocument doc = new XmlDocument();
			XmlNode root = XMLTools.AddSubNode( doc, doc, "cpv" );

			ArrayList retArr = new ArrayList();

			for (int i=0; i<values.Count; i++)
			{
				object[] value = (object[])values[i];

				object dataValue = value[0];
				string dataName = (string)value[1];
				string dataType = (string)value[2];
				string fileName = (string)value[3];

				if (dataValue != null)
				{
					if (dataType != STRING)
						retArr.Add(value);
					else
					{
						XmlNode node = XMLTools.AddSubNode(doc, root, dataName);
						node.InnerText = dataValue.ToString(); 
					}
				}
			}

			String str = XMLTools.XmlDocument2String( doc, System.Xml.Formatting.None );
			retArr.Add( new object[] { DataManag.StringWebZakoduj( str, false ), "cpv", STRING, null } );

			return retArr;
		}

		/// <summary>
		/// Multipart headers and boundaries are separated by CRLF.
		/// </summary>
		public static string lineSeparator = "\r\n";
		/// <summary>
		/// Type tags compared by value in the encoders; a tag equal to neither is rejected by
		/// encodeFormData.
		/// </summary>
		public static string STRING = "STRING";
		public static string BYTES = "BYTE[]";
		/// <summary>
		/// Stays null until InitSlovenskyEncoding runs.
		/// </summary>
		public static Encoding slovenskyEncoding = null;
		// elementarny HTTP cookie, pre communication s web serverom
		// v priebehu komunikacie s dynamickou webstrankou na serveri (PHP/Perl/ASP)
		public static string telvotor_cookie = null;
		// URL kam nemam ist, ak mi server vrati Location vlastnost s URL na redirect
		public static string telvotor_location = null;
		/// <summary>
		/// Copied into AllowAutoRedirect on every UploadDataSimple call; while false, a redirect
		/// response is returned and its target lands in telvotor_location.
		/// </summary>
		public static bool telvotor_allow_redirect = false;

		/// <summary>
		/// Posts a multipart body and decodes the reply with the shared encoding in both
		/// directions.
		/// </summary>
		public static string UploadData(string url, ArrayList values)
		{
			InitSlovenskyEncoding();
			return UploadData(url, values, null, slovenskyEncoding, slovenskyEncoding);
		}

		public static byte[] UploadData(string url, ArrayList values, Encoding uploadEncoding)
		{
			return UploadDataHeaders(url, values, null, uploadEncoding);
		}

		/// <summary>
		/// A fresh boundary is made per call; the Content-Type header carries it without the "--"
		/// that body lines use. Extra headers are string pairs {name, value}. The proxy is set up
		/// before the client is created.
		/// </summary>
		public static byte[] UploadDataHeaders(string url, ArrayList values, ArrayList headers, Encoding uploadEncoding)
		{
			String boundary = getBoundary();
			String boundaryText = "--" + boundary;
			byte[] postData = encodeFormData(boundaryText, values, uploadEncoding);

			Tools.SetupProxy();
			WebClient wc = new WebClientEx();

			wc.Headers.Add("Content-Type", "multipart/form-data; boundary="+boundary);
			wc.Headers.Add("Accept-Language", "en-us");
			if (headers != null)
				foreach (string[] header in headers)
					wc.Headers.Add(header[0], header[1]);
			if (Tools.debugWebConnection)
				Tools.EvidujRunLog("Pred upload data: " + url);
			byte[] httpResult = wc.UploadData(url, "POST", postData);
			if (Tools.debugWebConnection)
				Tools.EvidujRunLog("Po upload data: " + url + " "
					+ (httpResult == null ? "null" : httpResult.Length + "b"));
			return httpResult;
		}

		public static byte[] UploadDataSimple(String url, ArrayList values)
		{
			InitSlovenskyEncoding();
			return UploadDataSimple(url, values, slovenskyEncoding);
		}

		/// <summary>
		/// Sends a URL-encoded POST when values are given and a plain GET when values is null,
		/// carries the stored cookie, then updates the cookie and redirect target from the response
		/// and returns the body, gunzipped when marked gzip.
		/// </summary>
		public static byte[] UploadDataSimple(String url, ArrayList values, Encoding uploadEncoding)
		{
			InitSlovenskyEncoding();

			byte[] postData = null;
			if (values != null)
			{
				postData = encodeFormDataSimple(values, uploadEncoding);
				if (postData == null)
					throw new IOException("Údaje formulára sa nepodarilo zakódovať.");
			}

			// Disables the 100-continue handshake so the body goes out with the headers; this
			// setting is process-wide.
			System.Net.ServicePointManager.Expect100Continue = false;
			HttpWebRequest wc = (HttpWebRequest)WebRequest.Create(url);

			// identifikujem sa 
			wc.UserAgent = "Mozilla/5.0 (Windows NT 6.0; rv:2.0.1) Gecko/20100101 Firefox/4.0.1";
			wc.Accept = "*/*";

			wc.Headers.Add("Accept-Language", "sk,cs;q=0.8,en-us;q=0.5,en;q=0.3");
			wc.Headers.Add("Accept-Encoding", "gzip, deflate");
			wc.Headers.Add("Accept-Charset", "ISO-8859-2,utf-8;q=0.7,*;q=0.7");

			// KeepAlive je default na true, ak je false, tak nie je Keep-alive header
			wc.KeepAlive = true;
			wc.Headers.Add("Keep-Alive", "115");

			wc.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";

			if (postData != null)
				wc.ContentLength = postData.Length;

			// ak treba, nechaj implicitne recievat redirect spravy od servera voci ktorym nemam urobit redirection
			wc.AllowAutoRedirect = telvotor_allow_redirect;

			// The stored cookie is sent as one raw header, and the redirect target is then cleared
			// so a value from an earlier call cannot survive a response without one.
			if (telvotor_cookie != null)
				wc.Headers.Add("Cookie", telvotor_cookie);
			// relok0 premazat na zaciatok, ak mi nepride ziadny
			telvotor_location = null;

			if (postData != null)
			{
				wc.Method = "POST";
				System.IO.Stream requestStream = wc.GetRequestStream();
				requestStream.Write(postData, 0, postData.Length);
                requestStream.Close();
			}
			else
			{
				wc.Method = "GET";
			}
			// get response from web server
			WebResponse response = wc.GetResponse();

			// Set from the response headers below and decides whether the body is gunzipped.
			bool gzip = false;

			// naplnaj cooky a Location response url
			foreach (string name in response.Headers.Keys)
			{
				// A Set-Cookie value replaces the stored cookie unless the stored one has a
				// PHPSESSID and the new one lacks it, so a reply without a session does not drop
				// it. Only the latest value is kept; cookies are not merged.
				String val = response.Headers[name];
				if (name.ToLower() == "set-cookie")
				{
					// neprebijaj PHPSESSID ak to nema response od servera
					// (hlavne kvoli redirectu pri login)
					if (telvotor_cookie != null && telvotor_cookie != "")
					{
						if (telvotor_cookie.IndexOf("PHPSESSID=") >= 0 &&
							val.IndexOf("PHPSESSID=") < 0)
							System.Console.WriteLine("Beru nam session");
						else
							telvotor_cookie = val;
					}
					else
						telvotor_cookie = val;
				}
				if (name.ToLower() == "location")
					telvotor_location = val;
				if (name.ToLower() == "refresh")
				{	// simulovany Location je aj Refresh
					telvotor_location = val;
					// A Refresh such as "0;url=index.php" is reduced to "index.php" and treated
					// like Location.
					if (telvotor_location.StartsWith("0;url="))
						telvotor_location = telvotor_location.Substring("0;url=".Length);
				}
				if (name.ToLower() == "content-encoding" && val == "gzip")
					gzip = true;
			}
			System.IO.MemoryStream incStream = new System.IO.MemoryStream();
			System.IO.Stream respStream = response.GetResponseStream();
			// Reads 4096-byte chunks until Read returns zero, so the whole body is buffered before
			// the response is closed.
			while (true)
			{
				byte[] buff = new byte[4096];
				int toRead = respStream.Read(buff, 0, 4096);
				if (toRead <= 0)
					break;
				incStream.Write(buff, 0, toRead);
			}
			// precitana odpoved uvolni spojenie pre dalsie poziadavky na ten isty server
			response.Close();
			byte[] responseBytes = incStream.ToArray();
			if (gzip)
			{
				// bol zadany aj gzip request
				byte[] tmp = Tools.GZipUngzip(responseBytes);
				// When GZipUngzip returns null, the raw bytes are returned instead.
				if (tmp != null)
					responseBytes = tmp;
			}
			return responseBytes;
		}

		public static String UploadData(String url, ArrayList values,
			Encoding uploadEncoding, Encoding downloadEncoding)
		{
			return UploadData(url, values, null, uploadEncoding, downloadEncoding);
		}

		/// <summary>
		/// Decodes the multipart reply, first skipping a UTF-8 byte order mark (EF BB BF) when the
		/// reply is longer than three bytes.
		/// </summary>
		public static String UploadData(String url, ArrayList values, ArrayList headers,
			Encoding uploadEncoding, Encoding downloadEncoding)
		{
			byte[] httpResult = UploadDataHeaders(url, values, headers, uploadEncoding);
			String result = "";
			if (httpResult.Length > 3 &&
				httpResult[0] == 0xef && httpResult[1] == 0xbb && httpResult[2] == 0xbf)
			{
				result = downloadEncoding.GetString(httpResult, 3, httpResult.Length - 3);
			}
			else
				result = downloadEncoding.GetString(httpResult);
			return result;
		}

		/// <summary>
		/// Writes the form as an offline HTML page: the web\index_vydpos.html template is read with
		/// the shared encoding, each "{name}" placeholder is replaced with that value's data, and
		/// relative links are rewritten to absolute ones on the voucher web server, with the
		/// current year added to the protocol and form page names. With bDialog the help and save
		/// dialogs are shown; without it the page goes to poukazy.html in the temp directory. The
		/// shared encoding must already be set.
		/// </summary>
		public static void SaveData( MainForm m_Form, bool bDialog )
		{
			String msg = "Táto funkcia umožňuje odoslanie dát v prípade, že na tomto počítači nemáte pripojenie" +
				" na internet. Postupujte, prosím, takto:\n"
				+ "1. Uložte dáta do HTML súboru na disketu alebo USB kľúč.\n"
				+ "2. Preneste disketu s HTML súborom na počítač s pripojením na internet.\n"
				+ "3. Otvorte HTML súbor v internetovom prehliadači a stlačte tlačidlo Odoslať údaje."
				+ "";
			if (bDialog)
			{
				MsgHelp msgHelp = new MsgHelp(msg, 1141);
				msgHelp.ShowDialog();
			}
			// Without bDialog the save dialog is skipped and treated as confirmed.
			DialogResult drResult = DialogResult.Cancel;
			SaveFileDialog saveDialog = new SaveFileDialog();

			saveDialog.Filter = "HTML (*.html)|*.html";
			saveDialog.FileName = "poukazy.html";
			if (bDialog)
				drResult = saveDialog.ShowDialog();
			else
				drResult = DialogResult.OK;
			if (drResult == DialogResult.OK)
			{
				// teraz a tu je ten pocitadlovy hack
				Stream pocitadloHack = new FileStream(
					Tools.GetBaseDir() + "\\web\\index_vydpos.html", FileMode.Open);
				byte[] bytesHack = new byte[pocitadloHack.Length];
				pocitadloHack.Read(bytesHack, 0, bytesHack.Length);
				pocitadloHack.Close();

				String strPocitadloHack = slovenskyEncoding.GetString(bytesHack);

				frmVzdelavaciePoukazyRegistruj statistdlg
					= new frmVzdelavaciePoukazyRegistruj(m_Form);
				ArrayList values = statistdlg.PrepareData();
				statistdlg.Dispose();
				// PrepareData returns null when the data has errors; the console is shown so the
				// user sees them and nothing is written.
				if (values == null)
				{
					evberaMessageBox.Show(m_Form, "Odoslanie štatistík nemôže prebehnúť,"
						+ " nakoľko sa vo Vaších dátach vyskytujú chyby. Prosím opravte"
						+ " ich a odošlite štatistiky znova.", 
						"evbeRa Agenda - Oznam");
					m_Form.m_UserConsole.Show();
					return;
				}
				// Every value's data is cast to string, e.g. {"123", "pocet"} replaces "{pocet}"
				// with "123".
				for (int i=0; i<values.Count; i++)
				{
					strPocitadloHack = strPocitadloHack.Replace(
						"{" + ((object[])values[i])[1] + "}", (string)((object[])values[i])[0]);
				}
				strPocitadloHack = strPocitadloHack.Replace("protokol2006.php",
					"http://www.poukazy.sk/protokol" + m_Form.m_CurrentYear +".php");
				strPocitadloHack = strPocitadloHack.Replace("formular2006.php",
					"http://www.poukazy.sk/formular" + m_Form.m_CurrentYear +".php");
				strPocitadloHack = strPocitadloHack.Replace("index.html",
					"http://www.poukazy.sk/index.html");
				strPocitadloHack = strPocitadloHack.Replace("img/",
					"http://www.poukazy.sk/img/");

				Stream myStream = null;
				if (bDialog)
					myStream = saveDialog.OpenFile();
				else
					myStream = new FileStream(Tools.GetTempDir() + "\\poukazy.html", FileMode.Create);
				byte[] bytes = slovenskyEncoding.GetBytes(strPocitadloHack);
				myStream.Write(bytes, 0, bytes.Length);
				myStream.Close();
			}
		}

	}

	/// <summary>
	/// Orders strings by a leading number, then by the text after it; both sides are trimmed and
	/// lowercased, and null counts as an empty string. For example "10 a" sorts after "9 b" because
	/// 10 &gt; 9, while "abc" and "abd" both read as 0 and are ordered by their text.
	/// </summary>
	public class MyNumberComparer : IComparer  
	{
		int IComparer.Compare(Object a, Object b)  
		{     
			string aStr = (a == null ? "" : (a.ToString().Trim().ToLower()));
			string bStr = (b == null ? "" : (b.ToString().Trim().ToLower()));

			// Equal strings return 0 before any parsing.
			if (aStr == bStr)
				return aStr.CompareTo(bStr);
			string aRest = "";
			string bRest = "";

			double aDouble = doubleValFromStr(aStr, out aRest);
			double bDouble = doubleValFromStr(bStr, out bRest);

			if (aDouble != bDouble)
				return (aDouble < bDouble) ? -1 : 1;

			return aRest.CompareTo(bRest);
		}

		/// <summary>
		/// The prefix may contain digits and spaces plus a minus only as the first character, so "1
		/// 000x" splits into "1 000" and rest "x".
		/// </summary>
		private double doubleValFromStr(string str, out string rest)
		{
			int i;
			for (i=0; i<str.Length; i++)
				if (!Char.IsDigit(str[i]) && !(i == 0 && str[i] == '-') && str[i] != ' ')
					break;
			rest = str.Substring(i);
			// A string with no numeric prefix reads as 0, so it ties with "0" on the number and is
			// then ordered by its text.
			if (i == 0)
				return 0;
			// Spaces are removed before parsing, so "1 000" is passed as "1000"; the second
			// argument is passed as 0.
			return Tools.StrToDouble(str.Substring(0, i).Replace(" ", ""), 0);
		}
	}
}
