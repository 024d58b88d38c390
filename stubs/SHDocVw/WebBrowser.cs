// Stand-in for the web browser control interop (SHDocVw / AxSHDocVw). There is no browser
// engine under Mono here, so AxWebBrowser is a read-only text box that shows the text of the
// navigated document (HTML tags removed); it prints that text and reports failed navigation.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SHDocVw
{
	public enum OLECMDID { OLECMDID_OPEN = 1, OLECMDID_SAVEAS = 4, OLECMDID_PRINT = 6, OLECMDID_PRINTPREVIEW = 7, OLECMDID_PAGESETUP = 8, OLECMDID_COPY = 12, OLECMDID_SELECTALL = 17, OLECMDID_REFRESH = 22, OLECMDID_STOP = 23 }

	public enum OLECMDEXECOPT { OLECMDEXECOPT_DODEFAULT = 0, OLECMDEXECOPT_PROMPTUSER = 1, OLECMDEXECOPT_DONTPROMPTUSER = 2, OLECMDEXECOPT_SHOWHELP = 3 }

	[Flags]
	public enum OLECMDF { OLECMDF_SUPPORTED = 1, OLECMDF_ENABLED = 2, OLECMDF_LATCHED = 4, OLECMDF_NINCHED = 8, OLECMDF_INVISIBLE = 16, OLECMDF_DEFHIDEONCTXTMENU = 32 }
}

namespace AxSHDocVw
{
	public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);
	public class DWebBrowserEvents2_NavigateErrorEvent
	{
		public DWebBrowserEvents2_NavigateErrorEvent(object pDisp, object uRL, object frame, object statusCode, bool cancel)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
			this.frame = frame;
			this.statusCode = statusCode;
			this.cancel = cancel;
		}
		public object pDisp;
		public object uRL;
		public object frame;
		public object statusCode;
		public bool cancel;
	}

	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
		public object pDisp;
		public object uRL;
	}

	public class AxWebBrowser : UserControl, ISupportInitialize
	{
		private readonly TextBox text = new TextBox();
		private string lokacia = "";

		public AxWebBrowser()
		{
			text.Multiline = true;
			text.ReadOnly = true;
			text.ScrollBars = ScrollBars.Both;
			text.WordWrap = true;
			text.Dock = DockStyle.Fill;
			text.BackColor = SystemColors.Window;
			Controls.Add(text);
			Size = new Size(300, 200);
		}

		public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

		/// <summary>
		/// OcxState is only stored and never applied in this stub, while AxHost loads the control's
		/// saved state from it.
		/// </summary>
		public AxHost.State OcxState { get; set; }
		public ContainerControl ContainingControl { get; set; }
		public string LocationURL
		{
			get { return lokacia; }
		}
		public bool Busy
		{
			// Always false in this stub, since Navigate has finished loading by the time it
			// returns; the real control navigates asynchronously and reports true while a page
			// still loads.
			get { return false; }
		}
		public string DocumentText
		{
			get { return text.Text; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Navigate(string url)
		{
			object o = null;
			Navigate(url, ref o, ref o, ref o, ref o);
		}

		// nacita dokument a ukaze jeho text
		public void Navigate(string url, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
		{
			// Loading is synchronous here, so DocumentComplete or NavigateError fires before
			// Navigate returns, where the real control raises them later; flags are ignored here.
			lokacia = url ?? "";
			string obsah;
			try
			{
				obsah = Nacitaj(lokacia, postData as byte[], headers as string);
			}
			catch (WebException ex)
			{
				HttpWebResponse resp = ex.Response as HttpWebResponse;
				object kod = resp != null ? (object)(int)resp.StatusCode : (object)(int)ex.Status;
				text.Text = lokacia + Environment.NewLine + ex.Message;
				NavigateError?.Invoke(this, new DWebBrowserEvents2_NavigateErrorEvent(this, lokacia, targetFrameName, kod, false));
				return;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is UriFormatException || ex is ArgumentException || ex is NotSupportedException)
			{
				text.Text = lokacia + Environment.NewLine + ex.Message;
				// A fixed status 404 is reported here for file and address errors, where the real
				// control passes a code for the actual failure.
				NavigateError?.Invoke(this, new DWebBrowserEvents2_NavigateErrorEvent(this, lokacia, targetFrameName, 404, false));
				return;
			}
			text.Text = NaText(obsah);
			text.SelectionStart = 0;
			DocumentComplete?.Invoke(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, lokacia));
		}

		private static string Nacitaj(string url, byte[] postData, string headers)
		{
			string cesta = url;
			if (cesta.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				Uri u;
				cesta = Uri.TryCreate(cesta, UriKind.Absolute, out u) && u.IsFile ? u.LocalPath : Uri.UnescapeDataString(cesta.Substring(7));
			}
			if (cesta == "about:blank" || cesta == "")
				return "";
			if (cesta.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || cesta.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				using (WebClient wc = new WebClient())
				{
					wc.Encoding = Encoding.UTF8;
					if (!string.IsNullOrEmpty(headers))
						foreach (string h in headers.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
						{
							int i = h.IndexOf(':');
							if (i > 0)
								wc.Headers[h.Substring(0, i).Trim()] = h.Substring(i + 1).Trim();
						}
					if (postData != null)
						return Encoding.UTF8.GetString(wc.UploadData(cesta, postData));
					return wc.DownloadString(cesta);
				}
			}
			return CitajSubor(cesta);
		}

		// kodovanie podla meta znacky, inak UTF-8 alebo windows-1250
		private static string CitajSubor(string cesta)
		{
			byte[] data = File.ReadAllBytes(cesta);
			string ascii = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 2048));
			Match m = Regex.Match(ascii, "charset=[\"']?([A-Za-z0-9_\\-]+)", RegexOptions.IgnoreCase);
			Encoding enc = null;
			if (m.Success)
			{
				try
				{
					enc = Encoding.GetEncoding(m.Groups[1].Value);
				}
				catch (ArgumentException)
				{
					enc = null;
				}
			}
			if (enc == null)
				enc = new UTF8Encoding(false);
			return enc.GetString(data);
		}

		// text dokumentu HTML bez znaciek
		internal static string NaText(string html)
		{
			if (html.IndexOf('<') < 0)
				return html.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
			string s = Regex.Replace(html, "<(script|style|head)[^>]*>.*?</\\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			s = Regex.Replace(s, "\\s+", " ");
			s = Regex.Replace(s, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, "</(p|div|tr|h[1-6]|li|table|title)>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, "</t[dh]>", "\t", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, "<[^>]+>", "");
			s = System.Web.HttpUtility.HtmlDecode(s);
			string[] riadky = s.Split('\n');
			StringBuilder sb = new StringBuilder();
			foreach (string r in riadky)
			{
				string t = r.Trim();
				if (t.Length > 0)
					sb.AppendLine(t);
			}
			return sb.ToString();
		}

		public SHDocVw.OLECMDF QueryStatusWB(SHDocVw.OLECMDID cmdID)
		{
			// Every command counts as supported here, though ExecWB acts only on print, select-all
			// and copy and ignores the rest; the real control reports each command's own state.
			if (cmdID == SHDocVw.OLECMDID.OLECMDID_PRINT || cmdID == SHDocVw.OLECMDID.OLECMDID_COPY || cmdID == SHDocVw.OLECMDID.OLECMDID_SELECTALL)
				return SHDocVw.OLECMDF.OLECMDF_SUPPORTED | (text.TextLength > 0 ? SHDocVw.OLECMDF.OLECMDF_ENABLED : 0);
			return SHDocVw.OLECMDF.OLECMDF_SUPPORTED;
		}

		public void ExecWB(SHDocVw.OLECMDID cmdID, SHDocVw.OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
			switch (cmdID)
			{
				case SHDocVw.OLECMDID.OLECMDID_PRINT:
					Tlac(cmdexecopt == SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER);
					break;
				case SHDocVw.OLECMDID.OLECMDID_SELECTALL:
					text.SelectAll();
					break;
				case SHDocVw.OLECMDID.OLECMDID_COPY:
					text.Copy();
					break;
			}
		}

		// vytlaci text dokumentu
		private void Tlac(bool dialog)
		{
			string[] riadky = text.Lines;
			int dalsi = 0;
			using (PrintDocument pd = new PrintDocument())
			{
				pd.DocumentName = lokacia;
				pd.PrintPage += (s, e) =>
				{
					float y = e.MarginBounds.Top;
					Font f = text.Font;
					while (dalsi < riadky.Length)
					{
						SizeF sz = e.Graphics.MeasureString(riadky[dalsi], f, e.MarginBounds.Width);
						if (y + sz.Height > e.MarginBounds.Bottom && y > e.MarginBounds.Top)
							break;
						e.Graphics.DrawString(riadky[dalsi], f, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, sz.Height));
						y += sz.Height;
						dalsi++;
					}
					e.HasMorePages = dalsi < riadky.Length;
				};
				if (dialog)
				{
					using (PrintDialog pdlg = new PrintDialog())
					{
						pdlg.Document = pd;
						if (pdlg.ShowDialog(this) != DialogResult.OK)
							return;
					}
				}
				pd.Print();
			}
		}
	}
}
