using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace MainTools
{
	/// <summary>
	/// Spolocne staticke pomocne funkcie programu: cisla, datumy, texty.
	/// Dalsie casti su v Tools.Adresare.cs (adresare, subory, logy), Tools.Web.cs (web, verzia, registracia),
	/// Tools.ZipObrazky.cs (zip, obrazky, farby) a Tools.Databaza.cs (funkcie nad databazou programu).
	/// </summary>
	public static partial class Tools
	{
		#region cisla

		// desatinna ciarka ako v slovencine, bez oddelovaca tisicov
		private static NumberFormatInfo m_ciarka = null;
		private static NumberFormatInfo Ciarka
		{
			get
			{
				if (m_ciarka == null)
				{
					NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
					nfi.NumberDecimalSeparator = ",";
					nfi.NumberGroupSeparator = "";
					m_ciarka = nfi;
				}
				return m_ciarka;
			}
		}

		/// <summary>
		/// Cele cislo z textu; prazdny alebo necitatelny text vrati 0.
		/// </summary>
		public static int StrToInt(string s)
		{
			return StrToInt(s, 0);
		}

		/// <summary>
		/// Cele cislo z textu (medzery okolo sa ignoruju); prazdny alebo necitatelny text vrati def.
		/// </summary>
		public static int StrToInt(string s, int def)
		{
			if (s == null) return def;
			s = s.Trim();
			int ret;
			if (s.Length > 0 && int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out ret))
				return ret;
			return def;
		}

		/// <summary>
		/// Hodnota z riadku / bunky; null a DBNull vratia def, inak cez text.
		/// </summary>
		public static int StrToInt(object o, int def)
		{
			if (o == null || o == DBNull.Value) return def;
			if (o is int) return (int)o;
			return StrToInt(o.ToString(), def);
		}

		public static int StrToInt(object o)
		{
			return StrToInt(o, 0);
		}

		/// <summary>
		/// Hodnota stlpca na int: int, short, long, decimal, double aj text; null/DBNull a necitatelne = 0.
		/// </summary>
		public static int ToInt(object o)
		{
			if (o == null || o == DBNull.Value) return 0;
			if (o is int) return (int)o;
			if (o is short || o is long || o is byte || o is decimal || o is double || o is float)
				return Convert.ToInt32(o);
			return StrToInt(o.ToString(), 0);
		}

		/// <summary>
		/// Desatinne cislo z textu; berie desatinnu ciarku aj bodku, medzery sa vynechaju.
		/// Necitatelny alebo prazdny text vyhodi FormatException.
		/// </summary>
		public static double ParseDouble(string s)
		{
			if (s == null) throw new FormatException("Prázdne číslo");
			string t = s.Trim().Replace(" ", "").Replace("\u00a0", "").Replace(',', '.');
			double ret;
			if (t.Length == 0 || !double.TryParse(t, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out ret))
				throw new FormatException("Nesprávne číslo: " + s);
			return ret;
		}

		public static double StrToDouble(string s)
		{
			return StrToDouble(s, 0);
		}

		/// <summary>
		/// Ako ParseDouble, ale necitatelny alebo prazdny text vrati def.
		/// </summary>
		public static double StrToDouble(string s, double def)
		{
			if (s == null) return def;
			try
			{
				return ParseDouble(s);
			}
			catch (FormatException)
			{
				return def;
			}
		}

		/// <summary>
		/// Hodnota z riadku / bunky; null a DBNull vratia def, inak cez text.
		/// </summary>
		public static double StrToDouble(object o, double def)
		{
			if (o == null || o == DBNull.Value) return def;
			if (o is double) return (double)o;
			return StrToDouble(o.ToString(), def);
		}

		/// <summary>
		/// Cislo s desatinnou ciarkou, najviac 2 desatinne miesta, bez koncovych nul (10 -> "10", 1.5 -> "1,5").
		/// </summary>
		public static string DoubleToStr(double d)
		{
			return DoubleToStr(d, 2, 0);
		}

		/// <summary>
		/// Cislo s presne tolkymi desatinnymi miestami, napr. (28.5, 2) -> "28,50", (100, 1) -> "100,0".
		/// </summary>
		public static string DoubleToStr(double d, int desatiny)
		{
			return DoubleToStr(d, desatiny, desatiny);
		}

		/// <summary>
		/// Cislo s desatinnou ciarkou zaokruhlene na maxDesatin miest a doplnene nulami aspon na minDesatin
		/// miest, napr. (2.5, 2, 2) -> "2,50", (2.5, 2, 0) -> "2,5", (2, 2, 0) -> "2".
		/// </summary>
		public static string DoubleToStr(double d, int maxDesatin, int minDesatin)
		{
			if (double.IsNaN(d) || double.IsInfinity(d)) return d.ToString(CultureInfo.InvariantCulture);
			if (maxDesatin < 0) maxDesatin = 0;
			if (minDesatin > maxDesatin) minDesatin = maxDesatin;
			if (minDesatin < 0) minDesatin = 0;
			d = Math.Round(d, Math.Min(maxDesatin, 15), MidpointRounding.AwayFromZero);
			string format = "0";
			if (maxDesatin > 0)
				format += "." + new string('0', minDesatin) + new string('#', maxDesatin - minDesatin);
			string ret = d.ToString(format, Ciarka);
			if (ret == "-0" || (ret.StartsWith("-") && ret.Trim('-', '0', ',').Length == 0)) ret = ret.Substring(1); // -0 nechceme
			return ret;
		}

		/// <summary>
		/// Rimske cislo (I, IV, XII, ...) na int; necitatelne vrati 0.
		/// </summary>
		public static int StrRimskyToInt(string s)
		{
			if (s == null) return 0;
			s = s.Trim().ToUpper();
			int ret = 0;
			int predosla = 0;
			for (int i = s.Length - 1; i >= 0; i--)
			{
				int h;
				switch (s[i])
				{
					case 'I': h = 1; break;
					case 'V': h = 5; break;
					case 'X': h = 10; break;
					case 'L': h = 50; break;
					case 'C': h = 100; break;
					case 'D': h = 500; break;
					case 'M': h = 1000; break;
					default: return 0;
				}
				if (h < predosla) ret -= h;
				else
				{
					ret += h;
					predosla = h;
				}
			}
			return ret;
		}

		/// <summary>
		/// Znamka 1 az 5 z textu; zatvorky sa vynechaju, "-" za znamkou pridava pol stupna (2- = 2,5),
		/// "+" ubera pol stupna (2+ = 1,5), "1/2" je medzi (1,5). Necitatelna alebo mimo 1..5 vrati 0.
		/// </summary>
		public static double ParseZnamka1az5(string s)
		{
			if (s == null) return 0;
			s = ZrusZatvorky(s).Trim();
			if (s.Length == 0) return 0;
			double posun = 0;
			if (s.EndsWith("-"))
			{
				posun = 0.5;
				s = s.Substring(0, s.Length - 1).Trim();
			}
			else if (s.EndsWith("+"))
			{
				posun = -0.5;
				s = s.Substring(0, s.Length - 1).Trim();
			}
			double ret;
			int lomka = s.IndexOf('/');
			if (lomka > 0)
			{
				double a = StrToDouble(s.Substring(0, lomka), 0);
				double b = StrToDouble(s.Substring(lomka + 1), 0);
				if (a < 1 || a > 5 || b < 1 || b > 5) return 0;
				ret = (a + b) / 2;
			}
			else
			{
				ret = StrToDouble(s, 0);
			}
			if (ret < 1 || ret > 5) return 0;
			ret += posun;
			if (ret < 1) ret = 1;
			if (ret > 5) ret = 5;
			return ret;
		}

		/// <summary>
		/// Body alebo percenta z textu znamky, zatvorky sa vynechaju. Necitatelny text vyhodi FormatException.
		/// </summary>
		public static double ParseBody(string s)
		{
			s = ZrusZatvorky(s == null ? "" : s).Replace("%", "");
			return ParseDouble(s);
		}

		/// <summary>
		/// Vynecha okruhle zatvorky, "(2)" -> "2"; text iba zo zatvoriek bude prazdny.
		/// </summary>
		public static string ZrusZatvorky(string s)
		{
			if (s == null) return "";
			return s.Replace("(", "").Replace(")", "").Trim();
		}

		/// <summary>
		/// Slovenske ano/nie z hodnoty stlpca (bool, cislo alebo text).
		/// </summary>
		public static string GetBoolSlovensky(object o)
		{
			if (o == null || o == DBNull.Value) return "";
			bool b;
			if (o is bool) b = (bool)o;
			else
			{
				string s = o.ToString().Trim().ToLower();
				if (s == "") return "";
				b = s == "true" || s == "áno" || s == "ano" || (StrToInt(s, 0) != 0);
			}
			return b ? "áno" : "nie";
		}

		/// <summary>
		/// Velkost suboru citatelne: B, kB, MB, GB.
		/// </summary>
		public static string FormatFileSize(long bytes)
		{
			if (bytes < 1024) return bytes + " B";
			double d = bytes / 1024.0;
			if (d < 1024) return DoubleToStr(d, 1) + " kB";
			d /= 1024.0;
			if (d < 1024) return DoubleToStr(d, 1) + " MB";
			d /= 1024.0;
			return DoubleToStr(d, 2) + " GB";
		}

		#endregion

		#region datumy

		/// <summary>
		/// Skolsky rok zacinajuci v roku year, napr. 2010 -> "2010/2011".
		/// </summary>
		public static string GetYearString(int year)
		{
			return year + "/" + (year + 1);
		}

		/// <summary>
		/// Opak GetYearString: "2010/2011" (aj "2010") -> 2010; necitatelne vrati 0.
		/// </summary>
		public static int GetYearFromStr(string s)
		{
			if (s == null) return 0;
			s = s.Trim();
			int i = s.IndexOf('/');
			if (i >= 0) s = s.Substring(0, i);
			return StrToInt(s, 0);
		}

		/// <summary>
		/// Den a mesiac, napr. "3.5."
		/// </summary>
		public static string GetDateDenMesiac(DateTime d)
		{
			return d.Day + "." + d.Month + ".";
		}

		/// <summary>
		/// Mesiac skolskeho roka: 1 = september ... 12 = august.
		/// </summary>
		public static int ShiftMesiac(int i)
		{
			return (i + 7) % 12 + 1;
		}

		/// <summary>
		/// Cas tak, ako ho ulozi databaza: bez milisekund.
		/// </summary>
		public static DateTime DateTimeDB(DateTime d)
		{
			return new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second, d.Kind);
		}

		/// <summary>
		/// Datum ako literal do SQL / DataTable.Select: #MM/dd/yyyy#, cas iba ak nie je polnoc.
		/// </summary>
		public static string DateTimeInQuery(DateTime d)
		{
			if (d.TimeOfDay.Ticks == 0)
				return d.ToString("#MM/dd/yyyy#", CultureInfo.InvariantCulture);
			return d.ToString("#MM/dd/yyyy HH:mm:ss#", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Nazov suboru z casu, napr. "2010_05_03_14_30_00" (cita ho naspat ParseDateTime).
		/// </summary>
		public static string GetDateFileName(DateTime d)
		{
			return d.ToString("yyyy_MM_dd_HH_mm_ss", CultureInfo.InvariantCulture);
		}

		// rok, ktorym ParseDateTime oznacuje necitatelny datum
		public const int NEPLATNY_ROK = 1234;

		/// <summary>
		/// Datum z textu; necitatelny vrati 1.1.1234 (volajuci ho preskakuju).
		/// </summary>
		public static DateTime ParseDateTime(string s)
		{
			return ParseDateTime(s, new DateTime(NEPLATNY_ROK, 1, 1));
		}

		/// <summary>
		/// Datum z textu v tvaroch: "2010_05_03_14_30_00", "2010-05-03 14:30:00", "2010-05-03T14:30:00",
		/// "20100503", "3.5.2010 14:30", "05/03/2010 14:30:00" (mesiac prvy). Necitatelny vrati def.
		/// </summary>
		public static DateTime ParseDateTime(string s, DateTime def)
		{
			if (s == null) return def;
			s = s.Trim();
			if (s.Length == 0) return def;

			MatchCollection mc = Regex.Matches(s, @"\d+");
			List<string> casti = new List<string>();
			foreach (Match m in mc) casti.Add(m.Value);
			if (casti.Count == 0) return def;

			int y, M, d, h = 0, mi = 0, se = 0;
			if (casti.Count == 1 && (casti[0].Length == 8 || casti[0].Length == 14) && casti[0] == s)
			{
				// yyyyMMdd[HHmmss]
				string c = casti[0];
				y = int.Parse(c.Substring(0, 4));
				M = int.Parse(c.Substring(4, 2));
				d = int.Parse(c.Substring(6, 2));
				if (c.Length == 14)
				{
					h = int.Parse(c.Substring(8, 2));
					mi = int.Parse(c.Substring(10, 2));
					se = int.Parse(c.Substring(12, 2));
				}
			}
			else if (casti.Count >= 3 && casti[0].Length <= 9 && casti[1].Length <= 9 && casti[2].Length <= 9)
			{
				if (casti[0].Length == 4)
				{
					y = int.Parse(casti[0]);
					M = int.Parse(casti[1]);
					d = int.Parse(casti[2]);
				}
				else
				{
					int a = int.Parse(casti[0]);
					int b = int.Parse(casti[1]);
					y = int.Parse(casti[2]);
					// oddelovac za prvym cislom: '/' znamena americke poradie mesiac/den
					char odd = s[mc[0].Index + mc[0].Length];
					if (odd == '/')
					{
						M = a;
						d = b;
					}
					else
					{
						d = a;
						M = b;
					}
					if (casti[2].Length <= 2) y += y < 50 ? 2000 : 1900;
				}
				if (casti.Count >= 5)
				{
					h = int.Parse(casti[3]);
					mi = int.Parse(casti[4]);
					if (casti.Count >= 6 && casti[5].Length <= 2) se = int.Parse(casti[5]);
				}
				else if (casti.Count == 4)
					return def;
				// odpoludnia v anglickom zapise
				string mal = s.ToLower();
				if (mal.EndsWith("pm") && h < 12) h += 12;
				if (mal.EndsWith("am") && h == 12) h = 0;
			}
			else
			{
				DateTime dt;
				if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dt))
					return dt;
				return def;
			}

			if (y < 1 || y > 9999 || M < 1 || M > 12 || d < 1 || d > DateTime.DaysInMonth(y, M) || h > 23 || mi > 59 || se > 59)
				return def;
			return new DateTime(y, M, d, h, mi, se);
		}

		/// <summary>
		/// Cas "HH:mm" alebo "HH:mm:ss" pripojeny k datumu den; necitatelny vrati den bez casu.
		/// </summary>
		public static DateTime ParseTime(DateTime den, string s)
		{
			DateTime ret = den.Date;
			if (s == null) return ret;
			string[] casti = s.Trim().Split(':', '.');
			if (casti.Length < 2) return ret;
			int h = StrToInt(casti[0], -1);
			int m = StrToInt(casti[1], -1);
			int se = casti.Length > 2 ? StrToInt(casti[2], 0) : 0;
			if (h < 0 || h > 23 || m < 0 || m > 59 || se < 0 || se > 59) return ret;
			return ret.AddHours(h).AddMinutes(m).AddSeconds(se);
		}

		#endregion

		#region texty

		/// <summary>
		/// Odstrani diakritiku (slovenske, ceske, madarske, nemecke znaky): "Ľubomír Šťastný" -> "Lubomir Stastny".
		/// </summary>
		public static string Oddiakritizuj(string s)
		{
			if (s == null) return null;
			string rozlozene = s.Normalize(NormalizationForm.FormD);
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (char c in rozlozene)
			{
				if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
					sb.Append(c);
			}
			return sb.ToString().Normalize(NormalizationForm.FormC);
		}

		/// <summary>
		/// Rozdeli text podla celeho retazca oddelovac (napr. "{;}"); prazdne casti ostavaju.
		/// </summary>
		public static string[] Split(string s, string oddelovac)
		{
			if (s == null) return new string[0];
			return s.Split(new string[] { oddelovac }, StringSplitOptions.None);
		}

		/// <summary>
		/// Riadok CSV oddeleny bodkociarkou, polia v uvodzovkach.
		/// </summary>
		public static string[] SplitCSVLine(string line)
		{
			return SplitCSVLine(line, ';', true);
		}

		/// <summary>
		/// Riadok CSV: polia oddelene znakom oddelovac; s uvodzovky=true moze byt pole v "..." a moze
		/// obsahovat oddelovac, "" vnutri je jedna uvodzovka.
		/// </summary>
		public static string[] SplitCSVLine(string line, char oddelovac, bool uvodzovky)
		{
			List<string> ret = new List<string>();
			if (line == null) return ret.ToArray();
			line = line.TrimEnd('\r', '\n');
			StringBuilder pole = new StringBuilder();
			bool vUvodzovkach = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (uvodzovky && c == '"')
				{
					if (vUvodzovkach && i + 1 < line.Length && line[i + 1] == '"')
					{
						pole.Append('"');
						i++;
					}
					else
					{
						vUvodzovkach = !vUvodzovkach;
					}
				}
				else if (c == oddelovac && !vUvodzovkach)
				{
					ret.Add(pole.ToString());
					pole.Length = 0;
				}
				else
				{
					pole.Append(c);
				}
			}
			ret.Add(pole.ToString());
			return ret.ToArray();
		}

		/// <summary>
		/// Vynecha XML/HTML znacky a prevedie zakladne entity, "&lt;b&gt;x&lt;/b&gt;" -> "x".
		/// </summary>
		public static string RemoveXMLTags(string s)
		{
			if (s == null) return "";
			string ret = Regex.Replace(s, "<[^>]*>", "");
			ret = ret.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
			return ret.Trim();
		}

		/// <summary>
		/// Vynecha HTML komentare &lt;!-- ... --&gt;.
		/// </summary>
		public static string RemoveHTMLcomment(string s)
		{
			if (s == null) return "";
			return Regex.Replace(s, "<!--.*?-->", "", RegexOptions.Singleline);
		}

		/// <summary>
		/// Levenshteinova vzdialenost dvoch textov (pocet vlozeni, zmazani a zamien).
		/// </summary>
		public static int StringDistance(string a, string b)
		{
			if (a == null) a = "";
			if (b == null) b = "";
			if (a.Length == 0) return b.Length;
			if (b.Length == 0) return a.Length;
			int[] pred = new int[b.Length + 1];
			int[] akt = new int[b.Length + 1];
			for (int j = 0; j <= b.Length; j++) pred[j] = j;
			for (int i = 1; i <= a.Length; i++)
			{
				akt[0] = i;
				for (int j = 1; j <= b.Length; j++)
				{
					int cena = a[i - 1] == b[j - 1] ? 0 : 1;
					akt[j] = Math.Min(Math.Min(akt[j - 1] + 1, pred[j] + 1), pred[j - 1] + cena);
				}
				int[] t = pred;
				pred = akt;
				akt = t;
			}
			return pred[b.Length];
		}

		/// <summary>
		/// Bajty na text v danom kodovani (null bajty = "").
		/// </summary>
		public static string BytesToString(byte[] data, Encoding enc)
		{
			if (data == null) return "";
			return enc.GetString(data);
		}

		/// <summary>
		/// Obycajny text (aj s riadkami) na RTF, ktore vie zobrazit RichTextBox. Uz hotove RTF
		/// kody v texte ({\b ...}) ostavaju, znaky mimo ASCII idu ako \uN?.
		/// </summary>
		public static string StringToRtfString(string s)
		{
			if (s == null) s = "";
			StringBuilder sb = new StringBuilder();
			sb.Append(@"{\rtf1\ansi\ansicpg1250\deff0{\fonttbl{\f0\fnil\fcharset238 Microsoft Sans Serif;}}\viewkind4\uc1\pard\f0\fs17 ");
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\r') continue;
				if (c == '\n') sb.Append("\\par\r\n");
				else if (c == '\t') sb.Append("\\tab ");
				else if (c > 127) sb.Append("\\u" + ((int)(short)c) + "?");
				else sb.Append(c);
			}
			sb.Append("\\par\r\n}");
			return sb.ToString();
		}

		#endregion

		#region jazykove verzie textov

		// pripony jazykovych verzii vlastnosti (MAD = madarcina, ...)
		private static readonly string[] m_jazyky = new string[] { "MAD", "NEM", "ANG", "FRA", "SPA", "UKR", "RUS" };

		/// <summary>
		/// Kod jazyka z pripony vlastnosti, "p_rok_dochadzkyMad" -> "MAD"; bez pripony "".
		/// </summary>
		public static string StripLangGetLang(string prop)
		{
			if (prop == null) return "";
			foreach (string j in m_jazyky)
			{
				if (prop.Length > j.Length && prop.ToUpper().EndsWith(j))
				{
					string pripona = prop.Substring(prop.Length - j.Length);
					// pripona je "Mad" alebo "MAD", nie cast slova
					if (pripona == j || pripona == j.Substring(0, 1) + j.Substring(1).ToLower())
						return j;
				}
			}
			return "";
		}

		/// <summary>
		/// Vlastnost bez jazykovej pripony, "UstnaMAD" -> "Ustna".
		/// </summary>
		public static string StripMad(string prop)
		{
			string jazyk = StripLangGetLang(prop);
			if (jazyk == "") return prop;
			return prop.Substring(0, prop.Length - jazyk.Length);
		}

		// Text moze mat aj preklady: "slovensky|preklad" alebo "slovensky|SPA:texto|NEM:Text".
		// Text zacinajuci "*" sa prelozi slovnikom (GenerickeTlacivo.GetStaticTextPreklad).
		private const char ODDELOVAC_JAZYKOV = '|';

		/// <summary>
		/// Slovenska cast textu s prekladmi.
		/// </summary>
		public static string GetLangText(object o)
		{
			if (o == null || o == DBNull.Value) return "";
			string s = o.ToString();
			if (s.StartsWith("*")) s = s.Substring(1);
			int i = s.IndexOf(ODDELOVAC_JAZYKOV);
			if (i >= 0) s = s.Substring(0, i);
			return s.Trim();
		}

		public static string GetALTLangText(object o)
		{
			return GetALTLangText(o, null);
		}

		/// <summary>
		/// Preklad textu do jazyka (null = prvy preklad); bez prekladu "".
		/// </summary>
		public static string GetALTLangText(object o, string jazyk)
		{
			if (o == null || o == DBNull.Value) return "";
			string s = o.ToString();
			bool slovnik = false;
			if (s.StartsWith("*"))
			{
				slovnik = true;
				s = s.Substring(1);
			}
			string[] casti = s.Split(ODDELOVAC_JAZYKOV);
			string ret = "";
			string prvy = null;
			for (int i = 1; i < casti.Length; i++)
			{
				string c = casti[i];
				int dvojbodka = c.IndexOf(':');
				if (dvojbodka == 3 && Array.IndexOf(m_jazyky, c.Substring(0, 3).ToUpper()) >= 0)
				{
					if (prvy == null) prvy = c.Substring(4);
					if (jazyk != null && c.Substring(0, 3).ToUpper() == jazyk.ToUpper())
					{
						ret = c.Substring(4);
						break;
					}
				}
				else
				{
					if (prvy == null) prvy = c;
					if (jazyk == null || ret == "") ret = c;
				}
			}
			if (ret == "" && jazyk == null && prvy != null) ret = prvy;
			ret = ret.Trim();
			if (ret == "" && slovnik && jazyk != null)
			{
				// slovnikovy preklad slovenskeho textu
				string sk = GetLangText(s);
				if (sk != "")
				{
					string prekl = agenda2.GenerickeTlacivo.GetStaticTextPreklad(sk, jazyk);
					if (prekl != null) ret = prekl;
				}
			}
			return ret;
		}

		/// <summary>
		/// Nazov v cudzom jazyku: zadany alternativny nazov, inak preklad slovnikom.
		/// </summary>
		public static string GetAlternativeNazovAleboSlovnik(string nazov, string nazovALT, string jazyk)
		{
			if (nazovALT != null && nazovALT.Trim() != "")
			{
				string alt = GetALTLangText(nazovALT.Contains(ODDELOVAC_JAZYKOV.ToString()) ? nazovALT : "|" + nazovALT, jazyk);
				if (alt != "") return alt;
			}
			return GetALTLangText("*" + GetLangText(nazov), jazyk);
		}

		/// <summary>
		/// Hodnota jazykovej verzie vlastnosti stlpec (stlpec, stlpecALT, stlpecMad, ...) z riadku.
		/// Ak prop nie je verziou stlpca, vrati "N/A".
		/// </summary>
		public static string GetAltProperty(string stlpec, System.Data.DataRow row, string prop, string jazyk)
		{
			if (!JeVerziaStlpca(stlpec, prop)) return "N/A";
			string hodnota = row.Table.Columns.Contains(stlpec) ? row[stlpec].ToString().Trim() : "";
			string hodnotaALT = row.Table.Columns.Contains(stlpec + "ALT") ? row[stlpec + "ALT"].ToString().Trim() : "";
			return GetAltPropertyHodnota(stlpec, hodnota, hodnotaALT, prop, jazyk);
		}

		/// <summary>
		/// Ako GetAltProperty, hodnota je uz dana (moze obsahovat aj preklady).
		/// </summary>
		public static string GetAltProperty(string stlpec, string hodnota, string prop, string jazyk)
		{
			if (!JeVerziaStlpca(stlpec, prop)) return "N/A";
			return GetAltPropertyHodnota(stlpec, hodnota == null ? "" : hodnota.Trim(), "", prop, jazyk);
		}

		private static bool JeVerziaStlpca(string stlpec, string prop)
		{
			if (prop == null) return false;
			if (prop == stlpec || prop == stlpec + "ALT") return true;
			return StripLangGetLang(prop) != "" && StripMad(prop) == stlpec;
		}

		private static string GetAltPropertyHodnota(string stlpec, string hodnota, string hodnotaALT, string prop, string jazyk)
		{
			string lang = StripLangGetLang(prop);
			bool alt = prop.EndsWith("ALT") || lang != "";
			if (lang != "") jazyk = lang;
			if (!alt) return GetLangText(hodnota);

			string ret = "";
			if (hodnotaALT != "")
				ret = GetALTLangText(hodnotaALT.Contains(ODDELOVAC_JAZYKOV.ToString()) ? hodnotaALT : "|" + hodnotaALT, jazyk);
			if (ret == "")
				ret = GetALTLangText(hodnota, jazyk);
			if (ret == "" && (stlpec != "p_narodeny_miesto" || agenda2.DataFormat.pref_alt_miesto_narodenia_preklad))
				ret = GetALTLangText("*" + GetLangText(hodnota), jazyk);
			if (ret == "") ret = GetLangText(hodnota);
			return ret;
		}

		#endregion
	}
}
