/*
 * Builds the list of database backups kept as zip files in the local backup directory and as
 * entries reported by an online service, and summarizes them for display. AgendaBackupDatabaza
 * describes one backup. InitKlient fills it from a zip file and InitWeb fills it from an XML node.
 * Its size, MD5 hash and zipped metadata are computed lazily on first access. AgendaBackupManager
 * scans the directory, fetches the online list with an HTTP post, and then merges both by hash in
 * GetList, so a backup found in both places appears once with both locations. Parsed db_info.xml
 * metadata is shared across instances through a static hash-keyed cache, and the service
 * identifier is static as well.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.Windows.Forms;

using MainTools;

namespace agenda2
{
	public class AgendaBackupDatabaza
	{
		/// <summary>
		/// Values are bit flags combined with OR, so one backup can carry several locations at
		/// once; MergeBackup adds WEB to a local entry.
		/// </summary>
		public enum Umiestnenie { UNKNOWN = 0, KLIENT = 1, SERVER = 2, WEB = 4 };
		private string m_nazov;
		/// <summary>
		/// MinValue means no time is known; InitKlient returns null for files whose name does not
		/// parse to a time, so local entries always have one.
		/// </summary>
		private DateTime m_cas = DateTime.MinValue;
		private FileInfo m_fileInfo;
		private string m_hashvalue;
		private long m_size;
		/// <summary>
		/// Bytes the server reports as stored, read from the "filesize" element; when this is below
		/// Size, GetUmiestnenieString shows the upload as a percentage.
		/// </summary>
		private long m_uploadedSize;

		private Umiestnenie m_umiestnenie;
		private string m_webFileName;
		/// <summary>
		/// Content of db_info.xml, taken either from inside the zip or from the "info" element of
		/// backup XML; its nazov and cas override the name and time.
		/// </summary>
		private XmlNode m_zippedInfo;

		/// <summary>
		/// Private, so instances come only from InitKlient or InitWeb.
		/// </summary>
		private AgendaBackupDatabaza()
		{
		}

		/// <summary>
		/// Copies only the web location data from another entry for the same backup; this instance
		/// keeps its file, hash and time. GetList calls it when a web entry's hash matches a local
		/// one.
		/// </summary>
		public void MergeBackup(AgendaBackupDatabaza abd)
		{
			if ((abd.GetUmiestnenie() & Umiestnenie.WEB) == Umiestnenie.WEB)
			{
				m_umiestnenie |= Umiestnenie.WEB;
				m_uploadedSize = abd.m_uploadedSize;
				m_webFileName = abd.m_webFileName;
			}
		}

		public string Nazov
		{
			get
			{
				// Falls back to the file name, and to an empty string for a web entry that has
				// neither info name nor file.
				if (m_nazov == null)
				{
					if (m_fileInfo != null)
					{
						return m_fileInfo.Name;
					}
					else
					{
						return "";
					}
				}
				else
				{
					return m_nazov;
				}
			}
		}

		public FileInfo Subor
		{
			get
			{
				return m_fileInfo;
			}
		}

		public string WebFilename
		{
			get
			{
				return m_webFileName;
			}
		}

		public DateTime Cas
		{
			get
			{
				return m_cas;
			}
		}

		public long Size
		{
			get
			{
				// Zero means unknown. For a local backup the file length is cached on first read.
				// A web entry keeps the size from its XML. A file that really is empty is checked
				// again on every read.
				if (m_size == 0)
				{
					if ((m_umiestnenie & Umiestnenie.KLIENT) == Umiestnenie.KLIENT ||
						(m_umiestnenie & Umiestnenie.SERVER) == Umiestnenie.SERVER)
					{
						if (Subor.Exists)
						{
							m_size = Subor.Length;
						}
					}
				}
				
				return m_size;
			}
			set
			{
				m_size = value;
			}
		}

		public long UploadedSize
		{
			get
			{
				return m_uploadedSize;
			}
		}

		public string HashValue
		{
			get
			{
				// Computed once, as the MD5 of the whole file read into memory, encoded by
				// StringWebZakoduj and upper-cased; web entries get the value through the setter
				// from XML instead.
				if (m_hashvalue == null)
				{
					if ((m_umiestnenie & Umiestnenie.KLIENT) == Umiestnenie.KLIENT ||
						(m_umiestnenie & Umiestnenie.SERVER) == Umiestnenie.SERVER)
					{
						try 
						{
							if (Subor.Exists)
							{
								byte[] data = Tools.ReadFile(Subor.FullName);
								MD5 md5 = MD5.Create();
								byte[] hashBytes;
								hashBytes = md5.ComputeHash(data);
								string lala = DataManag.StringWebZakoduj(hashBytes, false);
								m_hashvalue = lala.ToUpper();
								// m_hashvalue is assigned first because this call reaches
								// InitZippedInfoXML, which reads HashValue again; it then writes
								// the .info file beside the zip if missing, so later scans take
								// the hash from it instead of rehashing.
								GetInfoFileContents();
							}
						}
						catch (Exception e)
						{
							// On failure the hash stays null, and GetList drops entries without a
							// hash.
							Tools.EvidujRunLog(e.ToString());
						}
					}
				}
				return m_hashvalue;
			}
			set
			{
				m_hashvalue = value;
			}
		}

		public Umiestnenie GetUmiestnenie()
		{
			return m_umiestnenie;
		}

		public string GetUmiestnenieString()
		{
			StringBuilder s = new StringBuilder();
			
			if ((m_umiestnenie & Umiestnenie.WEB) == Umiestnenie.WEB)
			{
				if (s.Length > 0) s.Append(", ");
				s.Append("CymeZa online");
				// Example: 512 of 2048 bytes uploaded appends " (25%)" with no decimals.
				if (m_uploadedSize < Size)
				{
					s.Append(" ("+Tools.DoubleToStr((m_uploadedSize * 100.0) / m_size, 0) + "%)");
				}
			}
			if ((m_umiestnenie & Umiestnenie.KLIENT) == Umiestnenie.KLIENT)
			{
				if (s.Length > 0) s.Append(", ");
				s.Append("Tento počítač");
			}
			if ((m_umiestnenie & Umiestnenie.SERVER) == Umiestnenie.SERVER)
			{
				if (s.Length > 0) s.Append(", ");
				s.Append("Školský server");
			}

			return s.ToString();
		}
	
		/// <summary>
		/// Builds a local entry from the part of the file name before the first dot; a name without
		/// a dot, or one that does not parse to a time, gives null.
		/// </summary>
		static public AgendaBackupDatabaza InitKlient(FileInfo fi)
		{
			AgendaBackupDatabaza v = new AgendaBackupDatabaza();
			v.m_umiestnenie = Umiestnenie.KLIENT;
			v.m_fileInfo = fi;
			v.m_nazov = fi.Name;
			string s = fi.Name;
			int i = s.IndexOf(".");
			if (i < 0) return null;
			s = s.Substring(0, i);
			DateTime dt = Tools.ParseDateTime(s);
			// A parsed year of 1234 is rejected the same way as a failed parse.
			if (dt == DateTime.MinValue ||
				dt.Year == 1234) return null;
			v.m_cas = dt;

			// The .info file is read first, so it can supply hash, size and info; only what is
			// still missing then makes InitZippedInfoXML hash and open the zip.
			v.NacitajInfoSubor();
			v.InitZippedInfoXML();

			return v;
		}

		/// <summary>
		/// Web entries have no FileInfo, so their size and hash come only from the XML.
		/// </summary>
		static public AgendaBackupDatabaza InitWeb(XmlNode x)
		{
			AgendaBackupDatabaza v = new AgendaBackupDatabaza();
			v.m_umiestnenie = Umiestnenie.WEB;

			v.ReadFromXml(x);
			return v;
		}

		/// <summary>
		/// Every element is optional, and a missing one leaves the current value unchanged. The
		/// same parser serves the local .info file and the web list, whose nodes share the shape
		/// GetInfoXML writes. Non-numeric sizes become 0.
		/// </summary>
		private void ReadFromXml(XmlNode x)
		{
			XmlNode hashNode = XMLTools.GetSubNode(x, "hashvalue");
			if (hashNode != null)
			{
				// Goes through the setter, so no hashing of a file is triggered.
				HashValue = hashNode.InnerText;
			}
			XmlNode fnameNode = XMLTools.GetSubNode(x, "filename");
			if (fnameNode != null)
			{
				m_webFileName = fnameNode.InnerText;
			}
			XmlNode sizeNode = XMLTools.GetSubNode(x, "size");
			if (sizeNode != null)
			{
				Size = Tools.StrToInt(sizeNode.InnerText, 0);
			}
			XmlNode filesizeNode = XMLTools.GetSubNode(x, "filesize");
			if (filesizeNode != null)
			{
				m_uploadedSize = Tools.StrToInt(filesizeNode.InnerText, 0);
			}
			XmlNode infoNode = XMLTools.GetSubNode(x, "info");
			if (infoNode != null)
			{
				// The nazov and cas inside info override the name and the time taken from the file
				// name.
				m_zippedInfo = infoNode;
				ReadZippedInfo();
			}
		}

		private void NacitajInfoSubor()
		{
			try
			{
				if (Subor != null)
				{
					FileInfo infoSubor = GetInfoSuborPodlaZipu(Subor);
					if (infoSubor.Exists)
					{
						byte[] bs = Tools.ReadFile(infoSubor.FullName);
						string xstring = Encoding.UTF8.GetString(bs);
						XmlNode x = XMLTools.NacitajString(xstring);
						if (x != null)
						{
							ReadFromXml(x);
						}
					}
				}
			}
			catch (Exception e)
			{
				Tools.EvidujRunLog(e.ToString());
			}
		}

		/// <summary>
		/// Example: C:\b\X.zip becomes C:\b\X.info. A file without an extension gets ".info"
		/// appended, and null input gives null.
		/// </summary>
		static public FileInfo GetInfoSuborPodlaZipu(FileInfo zaloha)
		{
			if (zaloha == null) return null;
			FileInfo infoFile = new FileInfo(
				zaloha.FullName.Substring(0, zaloha.FullName.Length - zaloha.Extension.Length) + ".info"
				);
			return infoFile;
		}

		/// <summary>
		/// Serializes without indentation. As a side effect it writes the .info file for a local
		/// backup when none exists; an existing file is never overwritten, and a write failure is
		/// only logged.
		/// </summary>
		public string GetInfoFileContents()
		{
			XmlDocument d = GetInfoXML();
			if (d == null) return null;

			string x = XMLTools.XmlDocument2String(d, Formatting.None);

			// otestuj, ci mis si tu
			if (Subor != null && (GetUmiestnenie() & Umiestnenie.KLIENT) > 0)
			{
				FileInfo infoFile = GetInfoSuborPodlaZipu(Subor);
				try
				{
					if (!infoFile.Exists)
					{
						// zapis subor
						Tools.WriteFile(infoFile.FullName, Encoding.UTF8.GetBytes(x));
					}
				}
				catch (Exception e)
				{
					Tools.EvidujRunLog(e.ToString());
				}
			}

			return x;
		}

		/// <summary>
		/// Root "adb" holds hashvalue, size and a copy of the info element, the shape ReadFromXml
		/// parses, so a written .info file reads back the same. An empty hash or zero size is left
		/// out.
		/// </summary>
		public XmlDocument GetInfoXML()
		{
			InitZippedInfoXML();

			XmlDocument x = new XmlDocument();
			XmlNode bNode = XMLTools.AddSubNode(x, x, "adb");
			string lala = HashValue;
			if (lala != null && lala != "")
			{
				XmlNode hashNode = XMLTools.AddSubNode(x, bNode, "hashvalue");
				hashNode.InnerText = lala;
			}
			long l = Size;
			if (l > 0)
			{
				XmlNode sizeNode = XMLTools.AddSubNode(x, bNode, "size");
				sizeNode.InnerText = l.ToString();
			}
			if (m_zippedInfo != null)
			{
				// ImportNode with deep copy is needed because m_zippedInfo belongs to another
				// XmlDocument and cannot be appended directly.
				XmlNode cloned = x.ImportNode(m_zippedInfo, true);
				bNode.AppendChild(cloned);
			}

			return x;
		}

		private void ReadZippedInfo()
		{
			if (m_zippedInfo != null)
			{
				XmlNode z = m_zippedInfo;
				XmlNode asub;
				asub = XMLTools.GetSubNode(z, "nazov");
				if (asub != null)
				{
					// The name is trimmed, so surrounding whitespace in the XML does not show.
					m_nazov = asub.InnerText.Trim();
				}
				asub = XMLTools.GetSubNode(z, "cas");
				if (asub != null)
				{
					m_cas = Tools.ParseDateTime(asub.InnerText);
				}
			}
		}

		/// <summary>
		/// Runs its work once per instance, since a set m_zippedInfo returns early. It needs a
		/// local file and a hash, so web entries return at once. The cache is keyed by hash, so
		/// identical backups under different file names open the zip only once.
		/// </summary>
		private void InitZippedInfoXML()
		{
			if (m_zippedInfo != null) return;
			if (m_fileInfo == null) return;
			if (HashValue == null) return;

			if (AgendaBackupManager.m_cacheHash2ZipInfo.ContainsKey(HashValue))
			{
				m_zippedInfo = AgendaBackupManager.m_cacheHash2ZipInfo[HashValue];
			}
			else
			{
				try
				{
					// Files under 100 bytes are not opened and not cached, so they are checked
					// again on later calls.
					if (m_fileInfo.Length >= 100)
					{
						// citaj
						FileStream fs = File.OpenRead(m_fileInfo.FullName);
						try
						{
						ICSharpCode.SharpZipLib.Zip.ZipInputStream zipStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(fs);

						ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry;
						// The loop reads through all entries, so if the archive holds db_info.xml
						// more than once, the last one wins.
						while ((zipEntry = zipStream.GetNextEntry()) != null)
						{
							if (zipEntry.Name == "db_info.xml")
							{
								// 64 KiB read buffer; the entry is gathered in memory before UTF-8
								// decoding.
								byte [] buf = new byte[1<<16];
								MemoryStream mem = new MemoryStream();
								int read = 0;
								while ((read = zipStream.Read(buf, 0, buf.Length)) > 0)
								{
									mem.Write(buf, 0, read);
								}

								string zz = Encoding.UTF8.GetString(mem.ToArray());
								XmlNode xr = XMLTools.NacitajString(zz);
								m_zippedInfo = xr;
							}
						}
						zipStream.Close();
						}
						finally
						{
							fs.Close();
						}

						// Stores null too when the zip has no db_info.xml, so later instances with
						// the same hash take the cached null and do not reopen the file.
						AgendaBackupManager.m_cacheHash2ZipInfo[HashValue] = m_zippedInfo;
					}
				}
				catch (Exception e)
				{
					Tools.EvidujRunLog(e.ToString());
				}
			}

			// Also runs on a cache hit, so nazov and cas are applied either way.
			ReadZippedInfo();
		}

		public XmlNode GetZippedInfoXML()
		{
			return m_zippedInfo;
		}

		/// <summary>
		/// Returns an empty string when no metadata is found; otherwise the parts are joined with
		/// commas.
		/// </summary>
		public string GetObsah()
		{
			InitZippedInfoXML();
			StringBuilder s = new StringBuilder();
			if (m_zippedInfo != null)
			{
				XmlNode x = XMLTools.GetSubNode(m_zippedInfo, "YearIDs");
				if (x != null)
				{
					string yearIDs = x.InnerText;
					string[] yearIDa = yearIDs.Split('-');
					// YearIDs must split into exactly two parts; "5-5" shows one year and "5-7"
					// shows a range with "až", and any other shape is skipped.
					if (yearIDa.Length == 2)
					{
						s.Append("Roky: "+Tools.GetYearString(Tools.StrToInt(yearIDa[0])));
						if (yearIDa[0] != yearIDa[1])
						{
							s.Append(" až "+Tools.GetYearString(Tools.StrToInt(yearIDa[1])));
						}
					}
				}
				x = XMLTools.GetSubNode(m_zippedInfo, "Student");

				if (x != null)
				{
					if (s.Length > 0) s.Append(", ");
					s.Append("Žiakov: "+x.InnerText);
				}

				x = XMLTools.GetSubNode(m_zippedInfo, "Ucitel");

				if (x != null)
				{
					if (s.Length > 0) s.Append(", ");
					s.Append("Učiteľov: "+x.InnerText);
				}
			}
			return s.ToString();
		}
	}

	public class AgendaBackupManager
	{
		public AgendaBackupManager(MainForm aForm)
		{
			m_Form = aForm;
		}

		private void UpdateCymeza()
		{
			// Only the validated identifier is read, so an identifier that never passed SetCymeZa
			// is not used for the online list.
			string ok = m_Form.m_DataManag.GetDBSetting("id_skoly_ok");
			if (ok != null)
			{
				if (m_cymeza == null || m_cymeza != ok)
				{
					m_cymeza = ok;
				}
			}
		}

		public string CymeZa
		{
			get
			{
				return m_cymeza;
			}
		}

		public string CymeZaHeslo
		{
			get
			{
				return m_cymezaHeslo;
			}
			set
			{
				m_cymezaHeslo = value;
			}
		}

		/// <summary>
		/// MD5 of the UTF-8 bytes, encoded the same way as file hashes but not upper-cased.
		/// </summary>
		public static string MakeMD5(string str)
		{
			MD5 md5 = MD5.Create();
			byte[] hashBytes;
			hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
			return DataManag.StringWebZakoduj(hashBytes, false);
		}

		/// <summary>
		/// Validation only checks the identifier's characters through the URL builder, with no
		/// network call. The in-memory value is trimmed and lower-cased, while both settings
		/// receive the string as passed.
		/// </summary>
		public bool SetCymeZa(string cymeza, string h)
		{
			// otestuj ci je cymeza validna
			if (MakeConnectAgendaBackupURL(cymeza, true) == null)
			{
				return false;
			}
			m_cymeza = cymeza.Trim().ToLower();
			m_cymezaHeslo = h;
			m_Form.m_DataManag.SetDBSetting("id_skoly", cymeza, false, false);
			m_Form.m_DataManag.SetDBSetting("id_skoly_ok", cymeza, false, true);

			return true;
		}

		/// <summary>
		/// After lowercasing, only a to z, digits and hyphens are accepted; "Ab-1" passes as
		/// "ab-1", while "ab 1" or an empty string gives null. post chooses the connect endpoint
		/// rather than the browsing address.
		/// </summary>
		public static string MakeConnectAgendaBackupURL(string cymeza, bool post)
		{
			if (cymeza == null || cymeza == "") return null;
			cymeza = cymeza.ToLower();
			for (int i = 0; i < cymeza.Length; i++)
			{
				char c = cymeza[i];
				if (c >= '0' && c <= '9') continue;
				if (c == '-') continue;
				if (c >= 'a' && c <= 'z') continue;
				return null;
			}
			if (post)
			{
				return WebSluzby.Adresa("https://"+cymeza+".cymeza.example/agenda/connect_agenda_backup.php");
			}
			else
			{
				return WebSluzby.Adresa("https://"+cymeza+".cymeza.example/agenda_backup");
			}
		}

		public string GetConnectAgendaBackupURL(bool post)
		{
			return MakeConnectAgendaBackupURL(m_cymeza, post);
		}

		/// <summary>
		/// Static, so every manager and backup instance shares one hash-to-metadata cache for the
		/// life of the process.
		/// </summary>
		public static Dictionary<string, XmlNode> m_cacheHash2ZipInfo = new Dictionary<string, XmlNode>(); 

		private MainForm m_Form;
		/// <summary>
		/// Static, so the identifier and password are shared by all managers.
		/// </summary>
		private static string m_cymeza = null;
		private static string m_cymezaHeslo = null;
		private List<AgendaBackupDatabaza> m_listWeb;
		private List<AgendaBackupDatabaza> m_listKlient;

		private int m_klientBackups;
		private int m_serverBackups;
		private int m_webBackups;

		private long m_klientBackupBytes;
		private long m_serverBackupBytes;
		private long m_webBackupBytes;

		/// <summary>
		/// Starts true, so the first FillOnlineList call fetches.
		/// </summary>
		private bool m_invalidWebList = true;

		/// <summary>
		/// Defaults until the server reports values: a limit of one backup and a count of zero.
		/// </summary>
		private int m_povolenyPocetBackupov = 1;
		private int m_pocetBackupovOnline = 0;
		private string m_povolenyPocetBackupovDovod = null;

		public void InvalidateOnlineList()
		{
			m_invalidWebList = true;
		}

		/// <summary>
		/// Fetches only when invalidated or never filled. Without a valid identifier it stores an
		/// empty list and leaves the flag set, so the next call tries again. An error is logged and
		/// the partial list is kept with the flag cleared, so it is not fetched again until
		/// InvalidateOnlineList.
		/// </summary>
		private void FillOnlineList()
		{
			if (m_invalidWebList ||
				m_listWeb == null)
			{
				UpdateCymeza();

				string url = GetConnectAgendaBackupURL(true);
				
				List <AgendaBackupDatabaza> lab = new List<AgendaBackupDatabaza>();

				if (url == null)
				{
					m_listWeb = lab;
					return;
				}

				int pocetBackupov = 0;
				long celkoveVelkostiBackupov = 0;

				try
				{
					ArrayList np = new ArrayList();
					// A single form field asking the service for the list.
					np.Add(new object[] {"list", "akcia", MainTools.TELVOTORTools.STRING, null});

					string postvysledok = MainTools.TELVOTORTools.UploadData(url, np, Encoding.UTF8, Encoding.UTF8);
					// An empty reply or one starting with FAIL is treated as no online backups.
					if (postvysledok != "" && !postvysledok.StartsWith("FAIL"))
					{
						XmlNode najvseobecnejsi = XMLTools.NacitajString(postvysledok);
						if (najvseobecnejsi != null)
						{
							foreach (XmlNode n in najvseobecnejsi.ChildNodes)
							{
								// Only children named db become entries; the limit and count come
								// from separate sub-nodes.
								if (n.Name == "db")
								{
									AgendaBackupDatabaza abd = AgendaBackupDatabaza.InitWeb(n);
									if (abd != null)
									{
										lab.Add(abd);
										pocetBackupov++;
										celkoveVelkostiBackupov += abd.Size;
									}
								}
							}

							XmlNode povolenyPocetBackupovXML = XMLTools.GetSubNode(najvseobecnejsi, "povolenyPocetBackupov");
							if (povolenyPocetBackupovXML != null)
							{
								// An unparsable limit falls back to one.
								m_povolenyPocetBackupov = Tools.StrToInt(povolenyPocetBackupovXML.InnerText, 1);
							}

							XmlNode povolenyPocetBackupovDovodXML = XMLTools.GetSubNode(najvseobecnejsi, "povolenyPocetBackupovDovod");
							if (povolenyPocetBackupovDovodXML != null)
							{
								m_povolenyPocetBackupovDovod = povolenyPocetBackupovDovodXML.InnerText;
							}

							XmlNode pocetBackupovXML = XMLTools.GetSubNode(najvseobecnejsi, "pocetBackupov");
							if (pocetBackupovXML != null)
							{
								m_pocetBackupovOnline = Tools.StrToInt(pocetBackupovXML.InnerText, 0);
							}
						}
					}
				}
				catch (Exception e)
				{
					Tools.EvidujRunLog("BackupDB List: "+e);
				}

				m_webBackups = pocetBackupov;
				m_webBackupBytes = celkoveVelkostiBackupov;

				m_listWeb = lab;
				m_invalidWebList = false;
			}
		}

		/// <summary>
		/// Rescans the directory on every call and keeps only .zip files. The progress window opens
		/// only once the scan has taken over a second, and from then on it tracks the file index,
		/// which counts non-zip files too.
		/// </summary>
		private void FillKlientList()
		{
			int pocetBackupov = 0;
			long celkoveVelkostiBackupov = 0;

			DateTime zaciatok = DateTime.Now;
			bool prebieha = false;

			DirectoryInfo dir_info = new DirectoryInfo(Tools.GetDBBackupDirectory());
			FileInfo[] fis = dir_info.GetFiles();

			List <AgendaBackupDatabaza> lab = new List<AgendaBackupDatabaza>();
			for (int i = 0; i < fis.GetLength(0); i++)
			{
				if (fis[i].Extension == null) continue;
				if (fis[i].Extension.ToLower() != ".zip") continue;
				
				if (prebieha == false)
				{
					if (DateTime.Now.Subtract(zaciatok).TotalSeconds > 1.0)
					{
						m_Form.mainProgress = new progress();
						m_Form.mainProgress.Show();
						m_Form.mainProgress.SetMax(fis.Length);
						m_Form.mainProgress.SetOperacia("Zoznam záloh");
						prebieha = true;
					}
				}

				if (prebieha)
				{
					m_Form.mainProgress.MoveTo(i+1);
					// DoEvents keeps the window responsive during a long scan.
					Application.DoEvents();
				}
				
				AgendaBackupDatabaza abd = AgendaBackupDatabaza.InitKlient(fis[i]);
				if (abd != null)
				{
					lab.Add(abd);
					pocetBackupov++;
					celkoveVelkostiBackupov += abd.Size;
				}
			}

			if (prebieha && m_Form.mainProgress != null)
			{
				m_Form.mainProgress.Close();
			}

			m_klientBackups = pocetBackupov;
			m_klientBackupBytes = celkoveVelkostiBackupov;

			m_listKlient = lab;
		}
		
		/// <summary>
		/// Local entries are added first, so when hashes match the local entry is kept and the web
		/// data is merged into it. Among local duplicates the first one wins, and entries without a
		/// hash are left out.
		/// </summary>
		public List<AgendaBackupDatabaza> GetList()
		{
			List<AgendaBackupDatabaza> a = new List<AgendaBackupDatabaza>();

			FillKlientList();
			FillOnlineList();

			Dictionary<string, AgendaBackupDatabaza> d = 
				new Dictionary<string, AgendaBackupDatabaza>();

			if (m_listKlient != null)
			{
				foreach (AgendaBackupDatabaza aba in m_listKlient)
				{
					if (aba.HashValue != null && aba.HashValue != "")
					{
						if (!d.ContainsKey(aba.HashValue))
						{
							a.Add(aba);
							d.Add(aba.HashValue, aba);
						}
					}
				}
			}
			if (m_listWeb != null)
			{
				foreach (AgendaBackupDatabaza aba in m_listWeb)
				{
					if (aba.HashValue != null && aba.HashValue != "")
					{
						if (d.ContainsKey(aba.HashValue))
						{
							AgendaBackupDatabaza pre = d[aba.HashValue];
							if ((pre.GetUmiestnenie() & AgendaBackupDatabaza.Umiestnenie.WEB) == 0)
							{
								// vloz do web
								pre.MergeBackup(aba);
							}
						}
						else
						{
							a.Add(aba);
							d.Add(aba.HashValue, aba);
						}
					}
				}
			}

			// setried od najnovsich
			for (int i =0; i < a.Count - 1; i++)
			{
				for (int j = i+ 1; j < a.Count; j++)
				{
					// Exchange sort, newest first: when the entry at i is older than the one at j
					// they swap, so after each outer pass position i holds the newest remaining
					// backup.
					if (a[i].Cas.CompareTo(a[j].Cas) < 0)
					{
						AgendaBackupDatabaza abd = a[i];
						a[i] = a[j];
						a[j] = abd;
					}
				}
			}

			return a;
		}

		public int PocetBackupovOnline
		{
			get
			{
				return m_pocetBackupovOnline;
			}
		}

		/// <summary>
		/// Builds an HTML fragment; GetList is called only to refresh the counters read below.
		/// </summary>
		public string VytvorPrehlad()
		{
			StringBuilder s = new StringBuilder();

			GetList();

			s.Append("<b>Tento počítač</b>: ");
			s.Append("Počet vytvorených záloh: <b>"+m_klientBackups+"</b>, veľkosť na disku: <b>"+Tools.FormatFileSize(m_klientBackupBytes)+"</b>");
			s.Append("<br/>");

			if (m_serverBackups > 0)
			{
				s.Append("<b>Školský server</b>: ");
				s.Append("Počet umiestnených záloh: <b>"+m_serverBackups+"</b>");
				s.Append(", veľkosť na disku <b>"+Tools.FormatFileSize(m_serverBackupBytes) + "</b>");
				s.Append("<br/>");
			}

			s.Append("<b>CymeZa online</b>: ");
			if (m_cymeza == null || m_cymeza == "")
			{
				s.Append("Nenastavený identifikátor - nemožno zistiť stav záloh online.");
			}
			else
			{
				s.Append("Počet umiestnených záloh: <b>"+m_webBackups+"</b>");
			}
			s.Append("<br/>");

			if (m_povolenyPocetBackupovDovod != null)
			{
				// Newlines in the server's text are turned into HTML line breaks.
				string txt = m_povolenyPocetBackupovDovod.Trim().Replace("\n", "<br/>");
				s.Append(txt);
				s.Append("<br/>");
			}
			
			// With the default limit of one and count of zero, no warning appears until the server
			// reports a count that reaches the limit.
			if (m_povolenyPocetBackupov <= m_pocetBackupovOnline)
			{
				s.Append("Vaša škola má už na www serveri uložený maximálny povolený počet záloh. Odoslanie novej zálohy vymaže najstaršiu.<br/>");
			}


			return s.ToString();
		}
	}
}
