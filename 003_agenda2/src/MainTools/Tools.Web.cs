using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

using agenda2;

namespace MainTools
{
	/// <summary>
	/// Verzia programu, web (stranky pomoci, posielanie na server), registracia.
	/// </summary>
	public static partial class Tools
	{
		#region verzia

		private static Version Verzia()
		{
			return typeof(Tools).Assembly.GetName().Version;
		}

		/// <summary>
		/// Cislo verzie programu, napr. "2014.1.1234.0".
		/// </summary>
		public static string GetVersionNum()
		{
			return Verzia().ToString();
		}

		/// <summary>
		/// Verzia na zobrazenie (v okne Info).
		/// </summary>
		public static string GetVersion()
		{
			return GetVersionNum() + " (" + GetVersionYear() + ")";
		}

		/// <summary>
		/// Cislo zostavenia (build) programu.
		/// </summary>
		public static int GetVersionBuild()
		{
			return Math.Max(Verzia().Build, 0);
		}

		/// <summary>
		/// Rok verzie: hlavne cislo verzie, ak je to rok, inak rok zostavenia programu.
		/// </summary>
		public static int GetVersionYear()
		{
			int major = Verzia().Major;
			if (major >= 2000) return major;
			try
			{
				return File.GetLastWriteTime(typeof(Tools).Assembly.Location).Year;
			}
			catch (Exception)
			{
				return DateTime.Now.Year;
			}
		}

		public static string GetEnvironmentVersion()
		{
			return Environment.Version.ToString();
		}

		/// <summary>
		/// Zisti na serveri, ci je novsia verzia, a ponukne jej prevzatie a instalaciu.
		/// ticho: pri starte programu, hlasi sa iba nova verzia. Vrati true, ak server odpovedal.
		/// Odpoved servera (prvy riadok): "build;verzia;adresa instalacie".
		/// </summary>
		public static bool VersionCheck(MainForm m_Form, bool ticho)
		{
			string odpoved;
			try
			{
				byte[] data = TELVOTORTools.UploadDataSimple(agenda2.WebSluzby.Adresa(Const.WEB_AGENDA_COMPLETE + "verzia.php?verzia=" + Uri.EscapeDataString(GetVersionNum()) + "&build=" + GetVersionBuild()), null);
				odpoved = data == null ? "" : Encoding.UTF8.GetString(data).Trim();
			}
			catch (Exception ex)
			{
				EvidujCrash(ex, "VersionCheck");
				if (!ticho)
					evberaMessageBox.Show(m_Form, "Nepodarilo sa spojiť so serverom. Skontrolujte prosím pripojenie na Internet.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
				return false;
			}

			string riadok = odpoved.Split('\n')[0].Trim();
			string[] casti = riadok.Split(';');
			int build = casti.Length > 0 ? StrToInt(casti[0], -1) : -1;
			if (build < 0)
			{
				if (!ticho)
					evberaMessageBox.Show(m_Form, "Server neposlal informáciu o verzii programu.", "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
				return false;
			}
			if (build <= GetVersionBuild())
			{
				if (!ticho)
					evberaMessageBox.Show(m_Form, "Používate najnovšiu verziu programu (" + GetVersionNum() + ").", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				return true;
			}

			string verzia = casti.Length > 1 ? casti[1].Trim() : build.ToString();
			string adresa = casti.Length > 2 ? casti[2].Trim() : "";
			if (adresa == "")
			{
				evberaMessageBox.Show(m_Form, "Je k dispozícii nová verzia programu: " + verzia + ".", "evbeRa Agenda - Oznam", MessageBoxIcon.Information);
				return true;
			}
			if (evberaMessageBox.Show(m_Form, "Je k dispozícii nová verzia programu: " + verzia + ". Má sa prevziať a nainštalovať?",
				"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
				return true;

			string subor = GetTempDir() + Path.DirectorySeparatorChar + "AgendaSetup_v" + build + ".exe";
			try
			{
				SetupProxy();
				using (WebClient wc = new WebClient())
				{
					wc.DownloadFile(adresa, subor);
				}
			}
			catch (Exception ex)
			{
				EvidujCrash(ex, "VersionCheck download");
				evberaMessageBox.Show(m_Form, "Novú verziu sa nepodarilo prevziať: " + ex.Message, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
				return true;
			}
			if (SpustiInstalaciu(subor))
				Application.Exit();
			return true;
		}

		/// <summary>
		/// Spusti instalacny program; vrati true, ak sa spustil.
		/// </summary>
		public static bool SpustiInstalaciu(string subor)
		{
			try
			{
				if (!File.Exists(subor)) return false;
				EvidujGlobalLog("Spustenie inštalácie: " + subor);
				Process.Start(subor);
				return true;
			}
			catch (Exception ex)
			{
				EvidujCrash(ex, "SpustiInstalaciu " + subor);
				return false;
			}
		}

		#endregion

		#region stranky a pomoc

		// stranky pomoci k programu (cislo clanku)
		private const string WEB_POMOC_SKOLY = "http://help.school-portal.example/text.php?id=";
		private const string WEB_POMOC_SKOLY_WEB = "http://help.school-portal.example";
		private const string WEB_POMOC_NORREVO = "http://pomoc.example/text.php?id=";

		public static bool UkazStranku(string url)
		{
			return UkazStranku(url, true);
		}

		/// <summary>
		/// Otvori stranku (alebo subor) v prehliadaci; ak sa neda, pri akTrebaHlasku oznami adresu.
		/// </summary>
		public static bool UkazStranku(string url, bool akTrebaHlasku)
		{
			try
			{
				ProcessStartInfo psi = new ProcessStartInfo(url);
				psi.UseShellExecute = true;
				Process.Start(psi);
				return true;
			}
			catch (Exception ex)
			{
				EvidujCrash(ex, "UkazStranku " + url);
				if (akTrebaHlasku)
				{
					try { Clipboard.SetText(url); } catch { }
					evberaMessageBox.Show("Nepodarilo sa otvoriť stránku v prehliadači. Adresa bola skopírovaná do schránky:\r\n\r\n" + url,
						"evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
				}
				return false;
			}
		}

		/// <summary>
		/// Adresa clanku pomoci s cislom id.
		/// </summary>
		public static string LinkStrankyPomocSkolyOrg(int id)
		{
			return WEB_POMOC_SKOLY + id + "&lang=sk";
		}

		public static void UkazStrankuPomocSkolyOrg(int id)
		{
			UkazStranku(LinkStrankyPomocSkolyOrg(id));
		}

		/// <summary>
		/// Stranka prirucky na webe pomoci podla cesty, napr. "/prirucka/skupiny/".
		/// </summary>
		public static void UkazStrankuPomocSkolyOrg(string cesta)
		{
			UkazStranku(WEB_POMOC_SKOLY_WEB + (cesta.StartsWith("/") ? cesta : "/" + cesta));
		}

		public static void UkazStrankuPomocNorreVo(int id)
		{
			UkazStranku(WEB_POMOC_NORREVO + id);
		}

		public static void ShowAgendaWeb()
		{
			UkazStranku("http://www.school-portal.example/");
		}

		/// <summary>
		/// Navod: webova adresa sa otvori v prehliadaci, inak subor (alebo stranka) z adresara navod.
		/// </summary>
		public static void ShowNavod(string link)
		{
			if (link == null || link == "") link = "index.html";
			if (link.StartsWith("http")) UkazStranku(link);
			else UkazStranku(GetBaseDir() + Path.DirectorySeparatorChar + "navod" + Path.DirectorySeparatorChar + link);
		}

		public static void ShowHTML(string html)
		{
			ShowHTML(html, Encoding.UTF8);
		}

		/// <summary>
		/// Ulozi HTML do docasneho suboru a otvori ho v prehliadaci.
		/// </summary>
		public static void ShowHTML(string html, Encoding enc)
		{
			string subor = GetTempFilename("html");
			File.WriteAllText(subor, html == null ? "" : html, enc);
			UkazStranku(subor);
		}

		/// <summary>
		/// Po exporte otvori vytvoreny subor programom, ktory k nemu patri.
		/// </summary>
		public static void OtvoritPoExporte(string subor)
		{
			UkazStranku(subor);
		}

		#endregion

		#region komunikacia so serverom

		/// <summary>
		/// Nastavi proxy pre web poziadavky podla systemu (s prihlasenim pouzivatela).
		/// </summary>
		public static void SetupProxy()
		{
			try
			{
				IWebProxy proxy = WebRequest.GetSystemWebProxy();
				proxy.Credentials = CredentialCache.DefaultCredentials;
				WebRequest.DefaultWebProxy = proxy;
			}
			catch (Exception ex)
			{
				EvidujRunLog("SetupProxy: " + ex.Message);
			}
		}

		/// <summary>
		/// Kontrola certifikatu servera: platny iba certifikat bez chyb.
		/// </summary>
		public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			if (sslPolicyErrors == SslPolicyErrors.None) return true;
			EvidujRunLog("Certifikát servera nie je platný: " + sslPolicyErrors);
			return false;
		}

		/// <summary>
		/// Informacie o instalacii posielane na server (licencne cislo, verzia, skola), pripravene do adresy.
		/// </summary>
		public static string GetWebInfoString(MainForm m_Form)
		{
			string skola = "";
			try
			{
				if (m_Form != null && m_Form.m_DataManag != null)
					skola = m_Form.m_DataManag.GetAskValue("Meno školy");
			}
			catch (Exception)
			{
			}
			string info = "lic=" + GetCompCode(0) + ";ver=" + GetVersionNum() + ";skola=" + skola;
			return Uri.EscapeDataString(info);
		}

		/// <summary>
		/// Posle udaje cez prehliadac: vytvori stranku s formularom, ktory sa sam odosle na url.
		/// komprimovat: textove polia idu spolu ako "cpv" (TELVOTORTools.CompressPostValues);
		/// multipart: formular sa posle ako multipart/form-data.
		/// </summary>
		public static void PosliExplorerom(string url, ArrayList post, bool komprimovat, bool multipart, Encoding enc, string nadpis)
		{
			ArrayList hodnoty = komprimovat ? TELVOTORTools.CompressPostValues(post) : post;
			StringBuilder sb = new StringBuilder();
			sb.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + enc.WebName + "\">");
			sb.Append("<title>" + System.Web.HttpUtility.HtmlEncode(nadpis) + "</title></head>");
			sb.Append("<body onload=\"document.forms[0].submit()\"><h3>" + System.Web.HttpUtility.HtmlEncode(nadpis) + "</h3>");
			sb.Append("<form method=\"post\" action=\"" + System.Web.HttpUtility.HtmlAttributeEncode(url) + "\" accept-charset=\"" + enc.WebName + "\"");
			if (multipart) sb.Append(" enctype=\"multipart/form-data\"");
			sb.Append(">");
			foreach (object[] h in hodnoty)
			{
				if (h[0] == null || (string)h[2] != TELVOTORTools.STRING) continue; // subory prehliadac neposle
				sb.Append("<input type=\"hidden\" name=\"" + System.Web.HttpUtility.HtmlAttributeEncode((string)h[1]) + "\" value=\"" + System.Web.HttpUtility.HtmlAttributeEncode(h[0].ToString()) + "\">");
			}
			sb.Append("<input type=\"submit\" value=\"Odoslať\"></form></body></html>");
			ShowHTML(sb.ToString(), enc);
		}

		/// <summary>
		/// Posle subor na server (zalohy): subor ide ako "subor", s nim identifikator id.
		/// Vrati true, ak server odpovedal "ok". Okno priebehu nastavuje volajuci.
		/// </summary>
		public static bool UploadFile(string url, byte[] data, string id, object priebeh)
		{
			try
			{
				ArrayList post = new ArrayList();
				post.Add(new object[] { "upload", "akcia", TELVOTORTools.STRING, null });
				post.Add(new object[] { id, "id", TELVOTORTools.STRING, null });
				post.Add(new object[] { data, "subor", TELVOTORTools.BYTES, "zaloha.zip" });
				string odpoved = TELVOTORTools.UploadData(url, post, Encoding.UTF8, Encoding.UTF8);
				EvidujRunLog("UploadFile: " + url + " " + odpoved);
				return odpoved.Trim().ToLower().StartsWith("ok");
			}
			catch (Exception ex)
			{
				EvidujCrash(ex, "UploadFile " + url);
				return false;
			}
		}

		private static string AdresaServera(string stranka)
		{
			return agenda2.WebSluzby.Adresa(Const.WEB_MANAGE + stranka);
		}

		public static void PosliNamCrashe(MainForm m_Form)
		{
			PosliNamCrashe(m_Form, false, null);
		}

		/// <summary>
		/// Hlasenie o chybe: zapise sa do adresara crash pri databaze a posle na server vyrobcu
		/// (na pozadi, neuspech sa iba zaeviduje). zobrazitHlasenie: chyba nebola pouzivatelovi
		/// este oznamena (neodchytena vynimka), ukaze sa sprava.
		/// </summary>
		public static void PosliNamCrashe(MainForm m_Form, bool zobrazitHlasenie, Exception ex)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("Čas: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "\r\n");
			sb.Append("Verzia: " + GetVersionNum() + ", .NET " + Environment.Version + ", OS " + Environment.OSVersion + "\r\n");
			sb.Append("Počítač: " + Environment.MachineName + "\r\n");
			if (ex != null) sb.Append("\r\n" + ex.ToString() + "\r\n");
			string runlog = "";
			try
			{
				if (File.Exists(RunLogFile())) runlog = File.ReadAllText(RunLogFile(), Encoding.UTF8);
			}
			catch (Exception)
			{
			}
			sb.Append("\r\n--- runlog ---\r\n" + runlog);
			string report = sb.ToString();

			string subor = null;
			try
			{
				string dir = Vytvor(GetDBDirectory() + Path.DirectorySeparatorChar + "crash");
				subor = dir + Path.DirectorySeparatorChar + "crash_" + GetDateFileName(DateTime.Now) + ".txt";
				File.WriteAllText(subor, report, Encoding.UTF8);
			}
			catch (Exception e)
			{
				EvidujRunLog("PosliNamCrashe - zapis: " + e.Message);
			}

			string webInfo = GetWebInfoString(m_Form);
			System.Threading.ThreadPool.QueueUserWorkItem(delegate(object o)
			{
				try
				{
					ArrayList post = new ArrayList();
					post.Add(new object[] { GetVersionNum(), "verzia", TELVOTORTools.STRING, null });
					post.Add(new object[] { webInfo, "c", TELVOTORTools.STRING, null });
					post.Add(new object[] { report, "crash", TELVOTORTools.STRING, null });
					TELVOTORTools.UploadData(AdresaServera("crash.php"), post, Encoding.UTF8, Encoding.UTF8);
				}
				catch (Exception e)
				{
					EvidujRunLog("PosliNamCrashe - odoslanie: " + e.Message);
				}
			});

			if (zobrazitHlasenie)
			{
				evberaMessageBox.Show(m_Form, "V programe nastala chyba" + (ex != null ? ": " + ex.Message : ".") +
					"\r\n\r\nInformácie o chybe boli uložené" + (subor != null ? " do súboru " + subor : "") + " a odoslané firme evbeRa.",
					"evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Posle vyrobcovi pripomienku / otazku pouzivatela.
		/// </summary>
		public static void PosliNamFeedback(MainForm m_Form, string komentar, string email)
		{
			ArrayList post = new ArrayList();
			post.Add(new object[] { GetVersionNum(), "verzia", TELVOTORTools.STRING, null });
			post.Add(new object[] { GetWebInfoString(m_Form), "c", TELVOTORTools.STRING, null });
			post.Add(new object[] { email == null ? "" : email, "email", TELVOTORTools.STRING, null });
			post.Add(new object[] { komentar == null ? "" : komentar, "text", TELVOTORTools.STRING, null });
			PosliNaServer(m_Form, "feedback.php", post, "Vaša správa bola odoslaná. Ďakujeme.");
		}

		/// <summary>
		/// Posle vyrobcovi databazu (zbalenu) s komentarom, napr. pri hladani chyby.
		/// </summary>
		public static void PosliNamDatabazu(MainForm m_Form, string komentar, string email)
		{
			string mdb = GetDBDirectory() + Path.DirectorySeparatorChar + "agenda2.mdb";
			string zip = GetTempFilename("zip");
			try
			{
				ICSharpCode.SharpZipLib.Zip.ZipOutputStream z = CreateZip(zip);
				ZipFileAdd(z, mdb, "agenda2.mdb");
				CloseZip(z);
			}
			catch (Exception ex)
			{
				EvidujCrash(ex, "PosliNamDatabazu zip");
				evberaMessageBox.Show(m_Form, "Databázu sa nepodarilo pripraviť na odoslanie: " + ex.Message, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
				return;
			}
			ArrayList post = new ArrayList();
			post.Add(new object[] { GetVersionNum(), "verzia", TELVOTORTools.STRING, null });
			post.Add(new object[] { GetWebInfoString(m_Form), "c", TELVOTORTools.STRING, null });
			post.Add(new object[] { email == null ? "" : email, "email", TELVOTORTools.STRING, null });
			post.Add(new object[] { komentar == null ? "" : komentar, "text", TELVOTORTools.STRING, null });
			post.Add(new object[] { ReadFile(zip), "databaza", TELVOTORTools.BYTES, "agenda2.zip" });
			PosliNaServer(m_Form, "databaza.php", post, "Databáza bola odoslaná. Ďakujeme.");
			try { File.Delete(zip); } catch (Exception) { }
		}

		private static void PosliNaServer(MainForm m_Form, string stranka, ArrayList post, string hlaskaOK)
		{
			try
			{
				if (m_Form != null) m_Form.BeginWaitCursor();
				TELVOTORTools.UploadData(AdresaServera(stranka), post, Encoding.UTF8, Encoding.UTF8);
				if (m_Form != null) m_Form.EndWaitCursor();
				evberaMessageBox.Show(m_Form, hlaskaOK, "evbeRa Agenda - Oznam", MessageBoxButtons.OK, "ok");
			}
			catch (Exception ex)
			{
				if (m_Form != null) m_Form.EndWaitCursor();
				EvidujCrash(ex, "PosliNaServer " + stranka);
				evberaMessageBox.Show(m_Form, "Nepodarilo sa spojiť so serverom. Skontrolujte prosím pripojenie na Internet a skúste znovu.",
					"evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
			}
		}

		#endregion

		#region pocitac, registracia

		/// <summary>
		/// Je chyba sposobena chybajucim alebo poskodenym ovladacom databazy (MDAC / Jet)?
		/// </summary>
		public static bool IsMDACcrash(Exception ex)
		{
			for (Exception e = ex; e != null; e = e.InnerException)
			{
				string s = (e.GetType().FullName + " " + e.Message).ToLower();
				if (s.Contains("jet.oledb") || s.Contains("mdac") || s.Contains("provider is not registered") ||
					s.Contains("provider nie je") || s.Contains("oledb") && e is System.Runtime.InteropServices.COMException)
					return true;
				if (e is System.Runtime.InteropServices.COMException && s.Contains("class not registered"))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Pouzivatel, pod ktorym bezi proces (DOMENA\meno); ak sa neda zistit, "".
		/// </summary>
		public static string GetProcessOwner(int processId)
		{
			try
			{
				if (processId == Process.GetCurrentProcess().Id)
					return Environment.UserDomainName + "\\" + Environment.UserName;
				using (System.Management.ManagementObjectSearcher s = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Process WHERE ProcessId = " + processId))
				{
					foreach (System.Management.ManagementObject mo in s.Get())
					{
						object[] vystup = new object[] { "", "" };
						int ret = Convert.ToInt32(mo.InvokeMethod("GetOwner", vystup));
						if (ret == 0) return vystup[1] + "\\" + vystup[0];
					}
				}
			}
			catch (Exception ex)
			{
				EvidujRunLog("GetProcessOwner: " + ex.Message);
			}
			return "";
		}

		/// <summary>
		/// Skontroluje miestne nastavenia Windows, ktore program potrebuje; vrati popis problemov alebo "".
		/// </summary>
		public static string CheckRegionalSettings()
		{
			StringBuilder sb = new StringBuilder();
			CultureInfo ci = CultureInfo.CurrentCulture;
			string desatinny = ci.NumberFormat.NumberDecimalSeparator;
			if (desatinny != "," && desatinny != ".")
				sb.Append("Oddeľovač desatinných miest je \"" + desatinny + "\", odporúča sa čiarka.\r\n");
			if (ci.NumberFormat.NumberGroupSeparator == desatinny)
				sb.Append("Oddeľovač tisícov je rovnaký ako oddeľovač desatinných miest.\r\n");
			string datum = ci.DateTimeFormat.ShortDatePattern;
			if (!datum.Contains("yyyy"))
				sb.Append("Krátky formát dátumu (" + datum + ") nemá štvorciferný rok.\r\n");
			if (ci.DateTimeFormat.DateSeparator == desatinny)
				sb.Append("Oddeľovač dátumu je rovnaký ako oddeľovač desatinných miest.\r\n");
			if (sb.Length > 0)
				sb.Insert(0, "Miestne nastavenia systému Windows (Ovládací panel / Miestne a jazykové nastavenie) môžu spôsobiť problémy:\r\n\r\n");
			return sb.ToString();
		}

		/// <summary>
		/// Ako CheckRegionalSettings, problemy oznami hlasenim.
		/// </summary>
		public static void CheckRegionalSettingsAjHlaska()
		{
			string s = CheckRegionalSettings();
			if (s != "")
				evberaMessageBox.Show(s, "evbeRa Agenda - Oznam", MessageBoxIcon.Warning);
		}

		// identifikacie pocitaca: meno a fyzicke adresy sietovych kariet
		private static System.Collections.Generic.List<string> IdentityPocitaca()
		{
			System.Collections.Generic.List<string> ret = new System.Collections.Generic.List<string>();
			ret.Add(Environment.MachineName.ToUpper());
			try
			{
				foreach (System.Net.NetworkInformation.NetworkInterface ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
				{
					if (ni.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback) continue;
					string mac = ni.GetPhysicalAddress().ToString();
					if (mac != "" && !ret.Contains(mac)) ret.Add(mac);
				}
			}
			catch (Exception)
			{
			}
			return ret;
		}

		/// <summary>
		/// Pocet licencnych cisel tohto pocitaca (podla GetCompCode).
		/// </summary>
		public static int GetCompCodeCount()
		{
			return IdentityPocitaca().Count;
		}

		/// <summary>
		/// Licencne cislo pocitaca (i-ta identifikacia, 0 = meno pocitaca): kladne cislo z jej FNV hashu.
		/// </summary>
		public static int GetCompCode(int i)
		{
			System.Collections.Generic.List<string> id = IdentityPocitaca();
			if (i < 0 || i >= id.Count) i = 0;
			uint h = 2166136261;
			foreach (char c in id[i])
			{
				h ^= c;
				h *= 16777619;
			}
			return (int)(h % 900000000) + 100000000;
		}

		/// <summary>
		/// Registracny kod pre skolu, licencne cislo a typ verzie. Kody vydava iba vyrobca, program
		/// ich nevie vypocitat: vrati nahodne cislo, ktore sa so zadanym ani ulozenym kodom nezhoduje,
		/// takze neregistrovana kopia ostava neregistrovana.
		/// </summary>
		public static int GetRegCodeTyp(string menoSkoly, int licCislo, string typ)
		{
			byte[] b = new byte[4];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				int ret;
				do
				{
					rng.GetBytes(b);
					ret = BitConverter.ToInt32(b, 0);
				}
				while (ret >= -1 && ret <= 1000000000);
				return ret;
			}
		}

		#endregion
	}
}
