using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using ICSharpCode.SharpZipLib.Zip;

namespace MainTools
{
	/// <summary>
	/// Zip a gzip, serializacia, obrazky, farby, ovladace.
	/// </summary>
	public static partial class Tools
	{
		#region zip

		/// <summary>
		/// Novy zip subor na zapis (zatvara sa cez CloseZip).
		/// </summary>
		public static ZipOutputStream CreateZip(string subor)
		{
			ZipOutputStream z = new ZipOutputStream(File.Create(subor));
			z.SetLevel(6);
			return z;
		}

		/// <summary>
		/// Prida subor do zipu pod menom menoVZipe (lomky ako "/").
		/// </summary>
		public static void ZipFileAdd(ZipOutputStream z, string subor, string menoVZipe)
		{
			FileInfo fi = new FileInfo(subor);
			ZipEntry entry = new ZipEntry(ZipEntry.CleanName(menoVZipe.Replace('\\', '/')));
			entry.DateTime = fi.LastWriteTime;
			entry.Size = fi.Length;
			z.PutNextEntry(entry);
			// subor moze byt otvoreny inym programom (databaza), citame so zdielanim
			using (FileStream fs = new FileStream(subor, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				fs.CopyTo(z);
			}
			z.CloseEntry();
		}

		/// <summary>
		/// Prida text (UTF-8) do zipu ako subor menoVZipe.
		/// </summary>
		public static void ZipStringAdd(ZipOutputStream z, string text, string menoVZipe)
		{
			byte[] data = Encoding.UTF8.GetBytes(text == null ? "" : text);
			ZipEntry entry = new ZipEntry(ZipEntry.CleanName(menoVZipe.Replace('\\', '/')));
			entry.DateTime = DateTime.Now;
			entry.Size = data.Length;
			z.PutNextEntry(entry);
			z.Write(data, 0, data.Length);
			z.CloseEntry();
		}

		public static void CloseZip(ZipOutputStream z)
		{
			z.Finish();
			z.Close();
		}

		/// <summary>
		/// Zip s jednym suborom menoVZipe, v ktorom je text (UTF-8).
		/// </summary>
		public static byte[] ZipString(string text, string menoVZipe)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				ZipOutputStream z = new ZipOutputStream(ms);
				z.IsStreamOwner = false;
				z.SetLevel(6);
				ZipStringAdd(z, text, menoVZipe);
				z.Finish();
				z.Close();
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Je subor citatelny zip (vsetky polozky sa daju precitat)?
		/// </summary>
		public static bool CheckZipFile(string subor)
		{
			try
			{
				if (!File.Exists(subor)) return false;
				using (ZipFile zf = new ZipFile(subor))
				{
					return zf.Count > 0 && zf.TestArchive(true);
				}
			}
			catch (Exception ex)
			{
				EvidujRunLog("CheckZipFile " + subor + ": " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Rozbali zip do adresara (null = adresar zipu). Vrati cestu rozbalenej databazy (.mdb),
		/// ak v zipe je, inak prveho rozbaleneho suboru; prazdny zip vrati null.
		/// </summary>
		public static string UnzipFile(string zip, string adresar)
		{
			if (adresar == null || adresar == "") adresar = Path.GetDirectoryName(Path.GetFullPath(zip));
			string prvy = null;
			string databaza = null;
			using (ZipFile zf = new ZipFile(zip))
			{
				foreach (ZipEntry entry in zf)
				{
					string meno = entry.Name.Replace('\\', '/');
					string ciel = Path.GetFullPath(Path.Combine(adresar, meno.Replace('/', Path.DirectorySeparatorChar)));
					// polozka nesmie ist mimo cieloveho adresara
					if (!ciel.StartsWith(Path.GetFullPath(adresar), StringComparison.OrdinalIgnoreCase)) continue;
					if (entry.IsDirectory)
					{
						Directory.CreateDirectory(ciel);
						continue;
					}
					if (!entry.IsFile) continue;
					Directory.CreateDirectory(Path.GetDirectoryName(ciel));
					using (Stream vstup = zf.GetInputStream(entry))
					using (FileStream vystup = File.Create(ciel))
					{
						vstup.CopyTo(vystup);
					}
					if (prvy == null) prvy = ciel;
					if (databaza == null && ciel.ToLower().EndsWith(".mdb")) databaza = ciel;
				}
			}
			return databaza != null ? databaza : prvy;
		}

		/// <summary>
		/// Zbali bajty gzipom.
		/// </summary>
		public static byte[] GZipZip(byte[] data)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				using (System.IO.Compression.GZipStream gz = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress, true))
				{
					gz.Write(data, 0, data.Length);
				}
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Rozbali gzip.
		/// </summary>
		public static byte[] GZipUngzip(byte[] data)
		{
			using (MemoryStream vstup = new MemoryStream(data))
			using (System.IO.Compression.GZipStream gz = new System.IO.Compression.GZipStream(vstup, System.IO.Compression.CompressionMode.Decompress))
			using (MemoryStream vystup = new MemoryStream())
			{
				gz.CopyTo(vystup);
				return vystup.ToArray();
			}
		}

		/// <summary>
		/// Datovy subor programu: gzip a kazdy bajt xor kluc (citanie cez XorUnzip).
		/// </summary>
		public static byte[] XorZip(byte[] data, int kluc)
		{
			byte[] ret = GZipZip(data);
			for (int i = 0; i < ret.Length; i++) ret[i] = (byte)(ret[i] ^ kluc);
			return ret;
		}

		/// <summary>
		/// Opak XorZip.
		/// </summary>
		public static byte[] XorUnzip(byte[] data, int kluc)
		{
			byte[] pom = new byte[data.Length];
			for (int i = 0; i < data.Length; i++) pom[i] = (byte)(data[i] ^ kluc);
			return GZipUngzip(pom);
		}

		#endregion

		#region serializacia

		/// <summary>
		/// Objekt ako XML text (UTF-8).
		/// </summary>
		public static string SerializeObject<T>(T o)
		{
			XmlSerializer xs = new XmlSerializer(typeof(T));
			using (MemoryStream ms = new MemoryStream())
			{
				using (System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(ms, new System.Xml.XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
				{
					xs.Serialize(w, o);
				}
				return Encoding.UTF8.GetString(ms.ToArray());
			}
		}

		/// <summary>
		/// Objekt z XML zakodovaneho v base64.
		/// </summary>
		public static T DeSerializeObjectBase64<T>(string base64)
		{
			byte[] data = Convert.FromBase64String(base64);
			XmlSerializer xs = new XmlSerializer(typeof(T));
			using (MemoryStream ms = new MemoryStream(data))
			{
				return (T)xs.Deserialize(ms);
			}
		}

		#endregion

		#region obrazky

		/// <summary>
		/// Obrazok z adresara obrazkov programu; chybajuci je prazdny obrazok 16x16.
		/// </summary>
		public static Bitmap LoadBitmap(string meno)
		{
			string subor = GetIconDir() + Path.DirectorySeparatorChar + meno;
			try
			{
				if (File.Exists(subor))
				{
					using (FileStream fs = new FileStream(subor, FileMode.Open, FileAccess.Read, FileShare.Read))
					{
						return new Bitmap(Image.FromStream(fs));
					}
				}
			}
			catch (Exception ex)
			{
				EvidujRunLog("LoadBitmap " + meno + ": " + ex.Message);
			}
			return new Bitmap(16, 16);
		}

		// nacita obrazok bez zamknutia suboru; chybajuci alebo zly vrati null
		private static Image NacitajObrazok(string subor)
		{
			try
			{
				if (subor == null || subor == "" || !File.Exists(subor)) return null;
				using (FileStream fs = new FileStream(subor, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (Image img = Image.FromStream(fs))
				{
					return new Bitmap(img);
				}
			}
			catch (Exception ex)
			{
				EvidujRunLog("Obrázok " + subor + ": " + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Zmenseny obrazok s vyskou vyska (pomer stran ostava).
		/// </summary>
		public static Image GetThumbnail(Image img, int vyska)
		{
			if (vyska < 1) vyska = 1;
			int sirka = Math.Max(1, (int)Math.Round((double)img.Width * vyska / img.Height));
			Bitmap bmp = new Bitmap(sirka, vyska);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
				g.DrawImage(img, 0, 0, sirka, vyska);
			}
			return bmp;
		}

		/// <summary>
		/// Sivy obrazok (napr. nepristupna ikona); svetlost 0..1 urcuje, nakolko ostane tmavy (1 = povodna sivost).
		/// </summary>
		public static Bitmap ConvertToGrayscale(Bitmap bmp, double svetlost)
		{
			Bitmap ret = new Bitmap(bmp.Width, bmp.Height);
			for (int y = 0; y < bmp.Height; y++)
			{
				for (int x = 0; x < bmp.Width; x++)
				{
					Color c = bmp.GetPixel(x, y);
					int siva = (int)(c.R * 0.299 + c.G * 0.587 + c.B * 0.114);
					siva = 255 - (int)((255 - siva) * svetlost);
					if (siva < 0) siva = 0;
					if (siva > 255) siva = 255;
					ret.SetPixel(x, y, Color.FromArgb(c.A, siva, siva, siva));
				}
			}
			return ret;
		}

		/// <summary>
		/// Fotografia ziaka alebo null.
		/// </summary>
		public static Image LoadStudentImage(int studentID)
		{
			return NacitajObrazok(GetStudentPictureName(studentID));
		}

		/// <summary>
		/// Prvy obrazok zaznamu tabulky alebo null.
		/// </summary>
		public static Image getObrazokTabulkaInit(string tabulka, int id)
		{
			return NacitajObrazok(GetTabulkaPicture(tabulka, id, 0));
		}

		/// <summary>
		/// Tlacidlo s fotkou ukaze zmenseny prvy obrazok zaznamu (alebo nic).
		/// </summary>
		public static void ObrazokTabulkaInit(string tabulka, int id, Button btn)
		{
			Image img = getObrazokTabulkaInit(tabulka, id);
			Image stary = btn.Image;
			if (img == null)
				btn.Image = null;
			else
			{
				int vyska = Math.Max(16, btn.Height - 8);
				btn.Image = GetThumbnail(img, vyska);
				img.Dispose();
			}
			if (stary != null) stary.Dispose();
		}

		/// <summary>
		/// Vyber obrazka k zaznamu: skopiruje zvoleny subor medzi obrazky zaznamu (nahradi prvy) a obnovi tlacidlo.
		/// </summary>
		public static void ObrazokTabulkaVyber(IWin32Window owner, string tabulka, int id, Button btn)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.Filter = "Obrázky (*.jpg;*.jpeg;*.gif;*.bmp;*.png)|*.jpg;*.jpeg;*.jpe;*.gif;*.bmp;*.png|Všetky súbory (*.*)|*.*";
				if (ofd.ShowDialog(owner) != DialogResult.OK) return;
				try
				{
					using (Image test = Image.FromFile(ofd.FileName))
					{
					}
					string dir = GetTabulkaPicturesDir(tabulka, id);
					Directory.CreateDirectory(dir);
					string stary = GetTabulkaPicture(tabulka, id, 0);
					string novy = dir + Path.GetFileName(ofd.FileName);
					if (stary != "" && string.Compare(stary, novy, true) != 0) File.Delete(stary);
					File.Copy(ofd.FileName, novy, true);
					ObrazokTabulkaInit(tabulka, id, btn);
				}
				catch (Exception ex)
				{
					EvidujCrash(ex, "ObrazokTabulkaVyber");
					agenda2.evberaMessageBox.Show(owner, "Obrázok sa nepodarilo uložiť: " + ex.Message, "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Error);
				}
			}
		}

		#endregion

		#region farby

		/// <summary>
		/// Farba do HTML (meno farby alebo #rrggbb).
		/// </summary>
		public static string ColorToHTML(Color c)
		{
			return ColorTranslator.ToHtml(c);
		}

		/// <summary>
		/// Farba vzdy ako #RRGGBB.
		/// </summary>
		public static string ColorToHTML6(Color c)
		{
			return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
		}

		public static Color ColorFromHTML(string s)
		{
			return ColorTranslator.FromHtml(s);
		}

		/// <summary>
		/// Farba z textu: "#rrggbb", "rrggbb", meno farby, "r,g,b" alebo cislo ARGB; prazdny alebo zly text vrati def.
		/// </summary>
		public static Color ColorFromString(string s, Color def)
		{
			if (s == null) return def;
			s = s.Trim();
			if (s == "") return def;
			try
			{
				string[] rgb = s.Split(',', ';');
				if (rgb.Length == 3)
					return Color.FromArgb(int.Parse(rgb[0].Trim()), int.Parse(rgb[1].Trim()), int.Parse(rgb[2].Trim()));
				if (s.Length == 6 && System.Text.RegularExpressions.Regex.IsMatch(s, "^[0-9a-fA-F]{6}$"))
					s = "#" + s;
				if (s.StartsWith("#"))
					return ColorTranslator.FromHtml(s);
				int argb;
				if (int.TryParse(s, out argb))
					return Color.FromArgb(argb);
				Color c = Color.FromName(s);
				if (c.IsKnownColor) return c;
			}
			catch (Exception)
			{
			}
			return def;
		}

		/// <summary>
		/// Farba ulozena v databaze (ako ColorFromString, zla alebo prazdna = biela).
		/// </summary>
		public static Color DecodeColor(string s)
		{
			return ColorFromString(s, Color.White);
		}

		#endregion

		#region ovladace a tlac

		/// <summary>
		/// Najde ovladac podla mena aj vo vnorenych ovladacoch; inak null.
		/// </summary>
		public static Control FindControl(Control.ControlCollection controls, string meno)
		{
			foreach (Control c in controls)
			{
				if (c.Name == meno) return c;
				Control v = FindControl(c.Controls, meno);
				if (v != null) return v;
			}
			return null;
		}

		/// <summary>
		/// Nastavi orientaciu na sirku / na vysku tak, aby platila pre kazdu stranu (aj ked ovladac
		/// tlaciarne pri dotaze na nastavenie strany vrati povodnu).
		/// </summary>
		public static void PatchPrintDocumentLandscape(PrintDocument doc, bool naSirku)
		{
			doc.DefaultPageSettings.Landscape = naSirku;
			doc.QueryPageSettings += delegate(object sender, QueryPageSettingsEventArgs e)
			{
				e.PageSettings.Landscape = naSirku;
			};
		}

		#endregion
	}
}
