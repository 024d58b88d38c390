using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using agenda2;

namespace MainTools
{
	/// <summary>
	/// Adresare a subory programu, logy.
	/// </summary>
	public static partial class Tools
	{
		#region adresare

		private static readonly string S = Path.DirectorySeparatorChar.ToString();

		// vytvori adresar, ak este nie je
		private static string Vytvor(string dir)
		{
			try
			{
				if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
			}
			catch (Exception)
			{
				// bez prav na zapis: volajuci zisti sam pri praci so suborom
			}
			return dir;
		}

		/// <summary>
		/// Instalacny adresar programu (bez lomky na konci).
		/// </summary>
		public static string GetBaseDir()
		{
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
		}

		/// <summary>
		/// Adresar lokalnej databazy (agenda2.mdb, system.mdb, registry.txt, logy): "db" v instalacnom adresari.
		/// </summary>
		public static string GetDBDirectory()
		{
			return Vytvor(GetBaseDir() + S + "db");
		}

		/// <summary>
		/// Adresar databazy pri sietovej verzii (server), inak lokalny; konci lomkou.
		/// </summary>
		public static string GetDBDirectoryMU()
		{
			return MultiUser.GetMultiUserDBdirectory();
		}

		/// <summary>
		/// Adresar zaloh databazy.
		/// </summary>
		public static string GetDBBackupDirectory()
		{
			return Vytvor(GetDBDirectory() + S + "backup");
		}

		/// <summary>
		/// Adresar tlacovych zostav (podadresare podla tabuliek).
		/// </summary>
		public static string GetRepDir()
		{
			return GetBaseDir() + S + "reports";
		}

		/// <summary>
		/// Adresar ciselnikov dodanych s programom.
		/// </summary>
		public static string GetCiselnikyDir()
		{
			return GetBaseDir() + S + "ciselniky";
		}

		public static string GetCiselnikyFile(string meno)
		{
			return GetCiselnikyDir() + S + meno;
		}

		/// <summary>
		/// Podadresar instalacneho adresara, napr. GetDir("ciselniky").
		/// </summary>
		public static string GetDir(string meno)
		{
			return GetBaseDir() + S + meno;
		}

		/// <summary>
		/// Adresar obrazkov a ikon programu.
		/// </summary>
		public static string GetIconDir()
		{
			return GetBaseDir() + S + "bmp";
		}

		/// <summary>
		/// Ulozene rozlozenia tabuliek pouzivatela.
		/// </summary>
		public static string GetLayoutDir()
		{
			return Vytvor(GetDBDirectory() + S + "layout");
		}

		/// <summary>
		/// Povodne rozlozenia tabuliek dodane s programom.
		/// </summary>
		public static string GetLayoutDefaultDir()
		{
			return GetBaseDir() + S + "layout";
		}

		/// <summary>
		/// Docasny adresar programu (bez lomky na konci).
		/// </summary>
		public static string GetTempDir()
		{
			return Vytvor(Path.GetTempPath().TrimEnd('\\', '/') + S + "agenda2");
		}

		public static string GetTempFilename(string pripona)
		{
			return GetTempFilename(pripona, GetTempDir());
		}

		/// <summary>
		/// Nove meno suboru s priponou v adresari dir (subor este neexistuje).
		/// </summary>
		public static string GetTempFilename(string pripona, string dir)
		{
			Vytvor(dir);
			dir = dir.TrimEnd('\\', '/');
			string meno;
			do
			{
				meno = dir + S + "tmp" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + "." + pripona.TrimStart('.');
			}
			while (File.Exists(meno));
			return meno;
		}

		/// <summary>
		/// Data k databaze (fotky, obrazky tabuliek): "data" vedla adresara "db", pri sietovej verzii na serveri.
		/// </summary>
		public static string GetDataDir()
		{
			string mu = MultiUser.GetMultiUserDatabaza();
			if (mu != null && mu != "")
				return mu.TrimEnd('\\', '/') + S + "data";
			return GetBaseDir() + S + "data";
		}

		public static string GetStudentsPicturesDir()
		{
			return GetDataDir() + S + "fotky";
		}

		/// <summary>
		/// Subor s fotografiou ziaka.
		/// </summary>
		public static string GetStudentPictureName(int studentID)
		{
			return GetStudentsPicturesDir() + S + studentID + ".jpg";
		}

		/// <summary>
		/// Subor so zmensenou fotografiou ziaka.
		/// </summary>
		public static string GetStudentThumbName(int studentID)
		{
			return GetStudentsPicturesDir() + S + studentID + "_t.jpg";
		}

		/// <summary>
		/// Adresar obrazkov tabulky, konci lomkou.
		/// </summary>
		public static string GetTabulkaPicturesDir(string tabulka)
		{
			return GetDataDir() + S + "tabulkapictures" + S + tabulka + S;
		}

		/// <summary>
		/// Adresar obrazkov zaznamu tabulky, konci lomkou.
		/// </summary>
		public static string GetTabulkaPicturesDir(string tabulka, int id)
		{
			return GetTabulkaPicturesDir(tabulka) + id + S;
		}

		// pripony suborov, ktore su obrazky
		private static readonly string[] m_obrazkyPripony = new string[] { ".jpg", ".jpeg", ".jpe", ".gif", ".bmp", ".png" };

		/// <summary>
		/// Cesta index-teho obrazka zaznamu (podla mena suboru); ak nie je, "".
		/// </summary>
		public static string GetTabulkaPicture(string tabulka, int id, int index)
		{
			string dir = GetTabulkaPicturesDir(tabulka, id);
			if (!Directory.Exists(dir))
			{
				// stare data mohli mat tabulku inak velkymi pismenami
				dir = null;
				string rodic = GetTabulkaPicturesDir(tabulka).TrimEnd('\\', '/');
				string root = Path.GetDirectoryName(rodic);
				if (root != null && Directory.Exists(root))
				{
					foreach (string d in Directory.GetDirectories(root))
					{
						if (string.Compare(Path.GetFileName(d), tabulka, true) == 0 && Directory.Exists(d + S + id))
							dir = d + S + id + S;
					}
				}
				if (dir == null) return "";
			}
			System.Collections.Generic.List<string> subory = new System.Collections.Generic.List<string>();
			foreach (string f in Directory.GetFiles(dir))
			{
				if (Array.IndexOf(m_obrazkyPripony, Path.GetExtension(f).ToLower()) >= 0)
					subory.Add(f);
			}
			subory.Sort(StringComparer.OrdinalIgnoreCase);
			if (index < 0 || index >= subory.Count) return "";
			return subory[index];
		}

		/// <summary>
		/// Meno obrazka bez adresara (na zobrazenie v strome).
		/// </summary>
		public static string GetPictureName(string subor)
		{
			if (subor == null) return "";
			int i = subor.LastIndexOfAny(new char[] { '\\', '/' });
			return i >= 0 ? subor.Substring(i + 1) : subor;
		}

		/// <summary>
		/// Subor prilozeny k dokumentu (dokumenty su v data\dokumenty).
		/// </summary>
		public static string GetDokumentFileName(string subor)
		{
			if (subor == null) subor = "";
			if (Path.IsPathRooted(subor)) return subor;
			return GetDataDir() + S + "dokumenty" + S + subor;
		}

		/// <summary>
		/// Adresar dat znamok pre web (data[rok].dat), konci lomkou.
		/// </summary>
		public static string GetCymezaZnamkyDir()
		{
			return Vytvor(GetDBDirectory() + S + "znamkyweb") + S;
		}

		/// <summary>
		/// Adresar exportu pre zvonenie, konci lomkou.
		/// </summary>
		public static string GetZvonenieDir()
		{
			return GetDBDirectoryMU() + "zvonenie" + S;
		}

		/// <summary>
		/// Sablony a data exportu WWW stranok, konci lomkou.
		/// </summary>
		public static string GetHTMLExportDataDir()
		{
			return GetBaseDir() + S + "html" + S;
		}

		/// <summary>
		/// Ulozene nastavenia exportu WWW stranok.
		/// </summary>
		public static string GetHtmlExpXml()
		{
			return GetDBDirectory() + S + "htmlexport.xml";
		}

		/// <summary>
		/// Log synchronizacie s WWW.
		/// </summary>
		public static string GetSynchroLog()
		{
			return GetDBDirectory() + S + "synchro.log";
		}

		/// <summary>
		/// Zoznam uz zobrazenych sprav tipu dna.
		/// </summary>
		public static string GetTipDnaMsgLog()
		{
			return GetDBDirectory() + S + "tipdna.log";
		}

		/// <summary>
		/// Subor, do ktoreho sa zapisuje zadanie pre elektronicke tlaciva.
		/// </summary>
		public static string GetETlacivaKonfigFile()
		{
			return GetTempDir() + S + "etlaciva.txt";
		}

		/// <summary>
		/// Logo skoly na tlaciva.
		/// </summary>
		public static string GetLogoImageFile()
		{
			return GetDataDir() + S + "logo.jpg";
		}

		#endregion

		#region subory

		/// <summary>
		/// Cely subor ako bajty.
		/// </summary>
		public static byte[] ReadFile(string subor)
		{
			return File.ReadAllBytes(subor);
		}

		/// <summary>
		/// Zapise bajty do suboru (prepise ho).
		/// </summary>
		public static void WriteFile(string subor, byte[] data)
		{
			File.WriteAllBytes(subor, data == null ? new byte[0] : data);
		}

		/// <summary>
		/// Cita ciselnik dodany s programom tak, ako je ulozeny; chybajuci subor vrati null.
		/// Druhy parameter je vek suboru v dnoch, po ktorom sa mal obnovit z webu; obnova sa tu nerobi.
		/// </summary>
		public static byte[] ReadPFile(string subor, int dni)
		{
			if (subor == null || !File.Exists(subor)) return null;
			return File.ReadAllBytes(subor);
		}

		#endregion

		#region logy

		// prepinac pre podrobny log komunikacie s webom
		public static bool debugWebConnection = false;

		// podrobny ladiaci log (zapina sa suborom debug.txt v adresari databazy)
		private static bool? m_debugLog = null;

		private static readonly object m_logZamok = new object();

		private static string RunLogFile()
		{
			return GetDBDirectory() + S + "runlog.txt";
		}

		private static string CrashLogFile()
		{
			return GetDBDirectory() + S + "crash.txt";
		}

		private static void Pripis(string subor, string text)
		{
			lock (m_logZamok)
			{
				try
				{
					File.AppendAllText(subor, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + "\r\n", Encoding.UTF8);
				}
				catch (Exception)
				{
					// log nesmie zhodit program
				}
			}
		}

		/// <summary>
		/// Zapise riadok do logu behu programu (runlog.txt); ten sa maze pri starte a riadnom konci,
		/// takze po pade ostane ako popis, co program robil.
		/// </summary>
		public static void EvidujRunLog(string text)
		{
			Pripis(RunLogFile(), text);
		}

		/// <summary>
		/// Vymaze log behu programu.
		/// </summary>
		public static void VycistiRunLog()
		{
			lock (m_logZamok)
			{
				try
				{
					if (File.Exists(RunLogFile())) File.Delete(RunLogFile());
				}
				catch (Exception)
				{
				}
			}
		}

		public static void EvidujCrash(Exception ex)
		{
			EvidujCrash(ex, null);
		}

		/// <summary>
		/// Zapise chybu (s popisom, kde nastala) do crash.txt aj do logu behu.
		/// </summary>
		public static void EvidujCrash(Exception ex, string popis)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("CRASH");
			if (popis != null && popis != "") sb.Append(" [" + popis + "]");
			sb.Append(" verzia " + GetVersionNum());
			if (ex != null) sb.Append("\r\n" + ex.ToString());
			Pripis(CrashLogFile(), sb.ToString());
			Pripis(RunLogFile(), sb.ToString());
		}

		/// <summary>
		/// Ladiaci log; zapisuje sa iba ak je v adresari databazy subor debug.txt.
		/// </summary>
		public static void EvidujDebugLog(string text)
		{
			if (m_debugLog == null)
			{
				try { m_debugLog = File.Exists(GetDBDirectory() + S + "debug.txt"); }
				catch (Exception) { m_debugLog = false; }
			}
			if (m_debugLog == true)
				Pripis(GetDBDirectory() + S + "debuglog.txt", text);
		}

		/// <summary>
		/// Trvaly log dolezitych udalosti (start, koniec, zalohy, konverzie) s menom pocitaca;
		/// pri sietovej verzii spolocny na serveri.
		/// </summary>
		public static void EvidujGlobalLog(string text)
		{
			string dir;
			try { dir = GetDBDirectoryMU(); }
			catch (Exception) { dir = GetDBDirectory() + S; }
			Pripis(dir + "global.log", Environment.MachineName + " (" + Environment.UserName + "): " + text);
		}

		/// <summary>
		/// Vseobecny pracovny log (log.txt v adresari databazy).
		/// </summary>
		public static void WriteLog(string text)
		{
			Pripis(GetDBDirectory() + S + "log.txt", text);
		}

		#endregion
	}
}
