/*
 * Loads an XML print-form definition, sorts its print elements into page-and-position order and,
 * when any element reports itself generic, groups them into tagged sections that each run to the
 * next section's start. Settings must be assigned through the Settings property before Kompiluj,
 * because the setter applies parameters found in the form and Kompiluj reads m_settings
 * throughout. Kompiluj switches sections on or off, expands elements, redistributes freed height
 * per page, copies footers, drops empty pages and writes the elements back into the same
 * XmlDocument before reloading it. GetRedirektFileXML and GetRedirektPrintReport pick and load a
 * year-specific replacement form, and a lazily loaded static CSV table serves per-language labels
 * to GetJazyky and GetStaticTextPreklad.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Text;

using MainTools;

namespace agenda2
{
	/// <summary>
	/// Per-form state shared between the constructor and Kompiluj: the parsed document, one Section
	/// node per page, the sorted elements and the sections built from them, all mutated in place by
	/// Kompiluj.
	/// </summary>
	public class GenerickeTlacivo : DokumentVysvedceniePredpis
	{
		static public bool AnonymousHack = false;

		public const string UNI_SUFFIX = "uni";

		/// <summary>
		/// Stripped from both ends of every conversion-table key, at load time and at lookup time,
		/// so labels such as "Vysvedčenie:" and "vysvedčenie" meet on the same key.
		/// </summary>
		static public Char[] m_trimChars = { ':', ';', '\n', '\r', ' ', '\t' };
		/// <summary>
		/// Lower-cased key from the ID or SK column mapped to the whole CSV row; null until
		/// InitKonverznaTabulka runs, and its being non-null is the only "already loaded" check.
		/// </summary>
		static Hashtable m_konverznaTabulka = null;
		/// <summary>
		/// Language code to column index in a table row; filled with defaults and then overwritten
		/// by the header line of the file.
		/// </summary>
		static Hashtable m_lang2index = null;
		/// <summary>
		/// Column indices used as keys when rows are stored; the defaults 0 and 1 hold unless the
		/// header names ID or SK/SVK elsewhere.
		/// </summary>
		static int langIndexID = 0;
		static int langIndexSK = 1;

		/// <summary>
		/// Set in the constructor when any element's JeGenericky returns true; only then are
		/// sections built and elements written back into the XML by Kompiluj.
		/// </summary>
		private bool m_jeGenericke;
		/// <summary>
		/// Height of a page in form coordinates: the fallback end of the last section, the initial
		/// bottom of each page's free area, and the reference for the near-bottom test in Kompiluj.
		/// </summary>
		private float m_vyskaStrany = 2970;

		/// <summary>
		/// Replaced by the text of ReportSet/BaseObject when the form has one.
		/// </summary>
		public string m_baseTable = "Student";
		private XmlDocument m_xmlDoc;
		private GenerickeTlacivoSettings m_settings;

		/// <summary>
		/// All elements of all pages, sorted by page, then Top, then Left; null when the form has
		/// no page Section.
		/// </summary>
		private List<PrintElement> m_objektyZoSuboru;
		/// <summary>
		/// Page Section nodes in document order; page number n is stored at index n - 1.
		/// </summary>
		private List<XmlNode> m_strany;
		/// <summary>
		/// Sections in the same order as m_objektyZoSuboru; built only for generic forms, otherwise
		/// null.
		/// </summary>
		private List<PrintElementSekcia> m_sekcieZoSuboru;

		public Dictionary<string, bool> m_obsahujeLangKey;
		public int m_rowIDpreCustomizaciu;

		#region Tlaciva specific

		/// <summary>
		/// Reset to 0 at the start of every Kompiluj, before elements are expanded.
		/// </summary>
		public int m_predmetNadRamecDoteraz;
		public int m_nazovSkolyPocetRiadkov;

		public Dictionary<string, int> m_groupFontSizePrevodnik;

		/// <summary>
		/// Set when a form's "AP:Maturitné predmety" element carries the column parameter, whatever
		/// its value, even if the value is neither "on" nor "off".
		/// </summary>
		public bool m_bFixedStlpecPraktickaCast;
		public bool m_bFixedStlpecJazykSkusky;

		#endregion

		#region Konstruktor

		/// <summary>
		/// Parse failures are swallowed: m_xmlDoc stays null and every list stays null, so
		/// JeGenericke returns false and Sekcie returns null.
		/// </summary>
		public GenerickeTlacivo(string xmlStr)
		{
			try
			{
				this.m_xmlDoc = PrintReport.ParseXML(xmlStr);
			}
			catch
			{
			}

			if (this.m_xmlDoc != null)
			{
				XmlElement rootNode = this.m_xmlDoc.DocumentElement;
				if (rootNode != null)
				{
					XmlNode xnReportSet = XMLTools.GetSubNode(rootNode, "ReportSet");
					if (xnReportSet != null)
					{
						XmlNode xnBaseObject = XMLTools.GetSubNode(xnReportSet, "BaseObject");
						if (xnBaseObject != null)
						{
							this.m_baseTable = xnBaseObject.InnerText;
						}

						this.m_strany = new List<XmlNode>();
						// Pages are numbered from 1, and only DetailSection children that contain
						// a Section are counted.
						int pocetStran = 0;

						foreach (XmlNode idv in xnReportSet.ChildNodes)
						{
							if (idv.Name == "DetailSection")
							{
								XmlNode section = XMLTools.GetSubNode(idv, "Section");
								if (section != null)
								{
									pocetStran++;
									this.m_strany.Add(section);

									if (this.m_objektyZoSuboru == null)
									{
										this.m_objektyZoSuboru = new List<PrintElement>();
									}

									foreach (XmlNode pe in section.ChildNodes)
									{
										if (pe.Name == "PrintElement")
										{
											PrintElement pre = new PrintElement(pe);
											// The page number stamped here is what sorting,
											// parameter matching and the per-page arrays in
											// Kompiluj all index by.
											pre.m_strana = pocetStran;
											this.m_objektyZoSuboru.Add(pre);

											if (pre.JeGenericky(this) == true)
											{
												this.m_jeGenericke = true;
											}
										}
									}
								}
							}
						}

						if (this.m_objektyZoSuboru != null)
						{
							// Exchange sort into reading order: page, then Top, then Left; for two
							// elements on one page with Top 100 and Left 50 and 20, the one at
							// Left 20 comes first. Section grouping below depends on this order,
							// because each element joins the last Section element before it.
							for (int i = 0; i < this.m_objektyZoSuboru.Count - 1; i++)
							{
								for (int j = i + 1; j < this.m_objektyZoSuboru.Count; j++)
								{
									bool vymen = false;
									if (this.m_objektyZoSuboru[i].m_strana > this.m_objektyZoSuboru[j].m_strana)
									{
										vymen = true;
									}
									else if (this.m_objektyZoSuboru[i].m_strana == this.m_objektyZoSuboru[j].m_strana)
									{
										if (this.m_objektyZoSuboru[i].rect.Top > this.m_objektyZoSuboru[j].rect.Top)
										{
											vymen = true;
										}
										else if (this.m_objektyZoSuboru[i].rect.Top == this.m_objektyZoSuboru[j].rect.Top)
										{
											if (this.m_objektyZoSuboru[i].rect.Left > this.m_objektyZoSuboru[j].rect.Left)
											{
												vymen = true;
											}
										}
									}

									if (vymen == true)
									{
										PrintElement temp = this.m_objektyZoSuboru[i];
										this.m_objektyZoSuboru[i] = this.m_objektyZoSuboru[j];
										this.m_objektyZoSuboru[j] = temp;
									}
								}
							}

							if (this.m_jeGenericke == true)
							{
								// vyskladajme si sekcie

								this.m_sekcieZoSuboru = new List<PrintElementSekcia>();
								// Parameters collected from every generic element so far; each
								// later generic element starts from a copy of them, so it inherits
								// labels found inside earlier ones unless it overrides a key.
								Dictionary<string, PrintElement> parametreZPredchadzajucej = null;

								foreach (PrintElement pre in this.m_objektyZoSuboru)
								{
									if (pre.Type == "Section")
									{
										// A Section element opens a new section and closes the
										// previous one at the new section's start.
										PrintElementSekcia pres = new PrintElementSekcia(this, pre);

										if (this.m_sekcieZoSuboru.Count > 0)
										{
											PrintElementSekcia posledna = this.m_sekcieZoSuboru[this.m_sekcieZoSuboru.Count - 1];

											posledna.koniec = pres.zaciatok;

											// staru vysku a aj novu vysku nastavujem na posledna.koniec
											// ale teraz sa len doplnuje neskor pri generickom tlaceni sa
											// menia povodne Vysky a Konce vzhladom na zmensovanie stran
											// (doprepocitava sa cislo povodnyKoniec)
											posledna.povodnyKoniec = posledna.koniec;
										}

										this.m_sekcieZoSuboru.Add(pres);
									}
									else
									{
										// Elements that come before the first Section element get
										// no section, so Kompiluj never cuts them off through a
										// disabled section.
										if (this.m_sekcieZoSuboru.Count > 0)
										{
											PrintElementSekcia posledna = this.m_sekcieZoSuboru[this.m_sekcieZoSuboru.Count - 1];
											posledna.m_elementy.Add(pre);
											pre.m_sekcia = posledna;

											// The end follows the bottom of the last element in
											// sorted order, not the lowest bottom: an element
											// spanning 100 to 300 followed by one spanning 150 to
											// 200 leaves the end at 200. A following Section
											// element replaces it with its own start.
											posledna.koniec = pre.rect.Bottom;
										}

										if (pre.JeGenericky(this) == true)
										{
											// skopirujem hash table parametrov z predchadzajucej variabilnej sekcie
											Dictionary<string, PrintElement> parametre = null;

											if (parametreZPredchadzajucej != null)
											{
												parametre = new Dictionary<string, PrintElement>();
												foreach (string key in parametreZPredchadzajucej.Keys)
												{
													parametre[key] = parametreZPredchadzajucej[key];
												}
											}

											// Every element on the same page whose rectangle lies
											// inside this generic element and has a non-empty val
											// becomes a parameter keyed by that val; a later
											// element with the same val replaces an earlier one.
											foreach (PrintElement pre1 in this.m_objektyZoSuboru)
											{
												if (pre.m_strana == pre1.m_strana && pre.rect.Contains(pre1.rect) == true && pre1.val != null && pre1.val != "")
												{
													// pridavaj do hash table len parametre (nie cele texty)
													if (parametre == null)
													{
														parametre = new Dictionary<string, PrintElement>();
													}
													parametre[pre1.val] = pre1;

													// tato hash table sa pouzije pre dalsie variabilne sekcie
													if (parametreZPredchadzajucej == null)
													{
														parametreZPredchadzajucej = new Dictionary<string, PrintElement>();
													}
													parametreZPredchadzajucej[pre1.val] = pre1;
												}
											}

											if (parametre.Count > 0)
											{
												pre.m_parametre = parametre;
											}
										}
									}
								}

								// The last section has no following Section to close it, so an end
								// still at 0 becomes the page height and its original end is
								// copied from that.
								if (this.m_sekcieZoSuboru.Count > 0)
								{
									PrintElementSekcia posledna = this.m_sekcieZoSuboru[this.m_sekcieZoSuboru.Count - 1];

									if (posledna.koniec == 0)
									{
										posledna.koniec = this.m_vyskaStrany;
									}

									if (posledna.povodnyKoniec == 0)
									{
										posledna.povodnyKoniec = posledna.koniec;
									}
								}
							}
						}
					}
				}
			}
		}

		#region Redirekt

		/// <summary>
		/// Returns a form file name shaped
		/// asc_&lt;yy&gt;_uips[_&lt;lang&gt;]_&lt;dokumentID&gt;[uni].xml, or null to keep the
		/// current form. gts is read without a null check, so callers must pass settings.
		/// </summary>
		public string GetRedirektFileXML(PrintReport report, GenerickeTlacivoSettings gts)
		{
			// The "evidencia" tab is never redirected; the comparison ignores case.
			if (report != null && report.Tab != null && report.Tab.ToLower() == "evidencia")
			{
				return null;
			}

			bool redirekt = false;
			int yearID = 0;
			string dokumentID = null;

			// mam vysvedcenia, ale nemam report => jedna sa o generovanie vysvedcenia pomocou gts
			if (gts.m_predpisID != null && gts.m_predpisYearID != null && gts.m_predpisYearID.Length == 4
				&& gts.m_dokumentID != null && gts.m_dokumentID != "")
			{
				// The year must be exactly four characters; text that does not parse gives 0,
				// which fails the 2012 test.
				yearID = Tools.StrToInt(gts.m_predpisYearID, 0);
				if (yearID >= 2012 && gts.m_typTlaciva == "Vysvedčenie" && gts.m_bDodrzatPoctyRiadkovPredmetov == true)
				{
					dokumentID = gts.m_dokumentID;
					redirekt = true;
				}
			}

			// alebo ak mam zvoleny XML subor
			if (report != null && report.DokumentID != null && report.DokumentID != "")
			{
				// A report with a DokumentID replaces the document id from settings; if its file
				// name does not match the pattern below, the year and the redirect flag from the
				// settings branch are kept.
				dokumentID = report.DokumentID;

				string file = report.OfficialCurrentOrOriginalFilename;
				// Accepts names like "asc_13_...": chars 4–5 hold a two-digit year and char 6 must
				// be '_'. "13" becomes 2000 + 13 - 1 = 2012. The flag is set even when the digits
				// do not parse, but yearID 0 then fails the 2012 test below.
				if (file.StartsWith("asc_") && file.Length > 9 && file[6] == '_')
				{
					yearID = Tools.StrToInt(file.Substring(4, 2), 0);
					if (yearID > 0)
					{
						yearID = 2000 + yearID - 1; // dvojcifernu reprezentaciu prevediem na stvorcifernu => napr. 13 -> 2012
					}
					redirekt = true;
				}
			}

            // ak su splnene vsetky podmienky, postupujem k redirektu
            if (redirekt == true && yearID >= 2012 && dokumentID != null)
			{
                // The year is shifted forward by one and cut to two digits, so 2012 gives
                // "asc_13_uips"; with LangALT "MAD", id "5" and subjects off this grows to
                // "asc_13_uips_mad_5uni.xml".
                string XML_FILE_FROM_YEAR = "asc_" + ((yearID + 1) % 100).ToString() + "_uips";
                if (gts.LangALT != null && gts.LangALT != "")
				{
					XML_FILE_FROM_YEAR = XML_FILE_FROM_YEAR + "_" + gts.LangALT.ToLower();
				}
				XML_FILE_FROM_YEAR = XML_FILE_FROM_YEAR + "_" + dokumentID;

				// Without subjects the "uni" suffix is appended directly after the document id,
				// before the extension.
				if (gts.m_ajPredmety != true)
				{
					XML_FILE_FROM_YEAR += UNI_SUFFIX;
				}

				XML_FILE_FROM_YEAR += ".xml";

				// ak redirektuje na predpis s rovnakym nazvom ako doteraz nastaveny
				// tak len nastavim, aby to nerobilo
				if (report != null && XML_FILE_FROM_YEAR == report.OriginalFile)
				{
					return null;
				}
				else
				{
					// ak tlacim podklady a v nastaveniach mam zapnute aby to tlacilo na cisty papier, tak nepouzijem generickeho predpisu
					if (report != null && report.Tab != null && report.Tab.ToLower() == "vysved" && gts.LangALT == "MAD" && DataFormat.pref_tlacit_cisty_papier == true)
					{
						return null;
					}

					// ak by sa malo toto tlacit generickym predpisom
					// tak do openreportu prehodim tlac s generickym predpisom

					return XML_FILE_FROM_YEAR;
				}
			}

			return null;
		}

		/// <summary>
		/// Looks for the file in &lt;report dir&gt;\&lt;lower-cased Tab&gt;\&lt;fileXml&gt;;
		/// returns null when it does not exist or when LoadReport returns null. report.Tab must be
		/// set.
		/// </summary>
		public PrintReport GetRedirektPrintReport(PrintReport report, string fileXml)
		{
			string odkial1 = MainTools.Tools.GetRepDir();
			odkial1 += @"\";
			odkial1 += report.Tab.ToLower();
			odkial1 = odkial1 + @"\" + fileXml;

			PrintReport newReport = null;

			if (File.Exists(odkial1) == true)
			{
				newReport = PrintReport.LoadReport(new FileInfo(odkial1));

				// takto sa inicializuju datove polia ako ich existuje viac na jednom mieste
				// ak napr. v novom tlacive bude chybat nejaky nazov, tak ho bude ziskavat
				// z tlaciva, ale dotknu sa aj polia, ktore sa push-uju z tlaciv niektorych
				// predmetov (napr. sl4 cw1)
				if (newReport != null)
				{
					newReport.Podklady = null;    // reinitializuj
				}
			}

			return newReport;
		}

		#endregion

		public XmlDocument XmlDoc
		{
			get
			{
				return this.m_xmlDoc;
			}
		}

		/// <summary>
		/// Null until Settings has been assigned.
		/// </summary>
		public string[] Langs
		{
			get
			{
				if (this.m_settings == null)
				{
					return null;
				}

				return this.m_settings.m_langs;
			}
		}

		#endregion

		public List<PrintElementSekcia> Sekcie
		{
			get
			{
				return this.m_sekcieZoSuboru;
			}
		}

		/// <summary>
		/// Page numbers run from 1 to the page count; 0 or a number above the count gives null.
		/// </summary>
		public XmlNode GetStranaSection(int ktoraStrana)
        {
            if (this.m_strany == null || this.m_strany.Count < ktoraStrana || ktoraStrana == 0)
            {
                return null;
            }

            return this.m_strany[ktoraStrana - 1];
        }

		#region Pouzi povinne nastavenia with tlaciva

        /// <summary>
        /// Lets the form override user settings: the last "AP:Predmety" element decides whether two
        /// half-years are handled, and "AP:Maturitné predmety" elements can force the
        /// practical-part and language-exam columns. With a report, the language selection falls
        /// back to the first allowed one. The settings object passed in is changed directly.
        /// </summary>
        public void PouziPovinneNastaveniaZTlaciva(GenerickeTlacivoSettings settings, PrintReport report)
        {
			#region Pouzi parametre

			if (this.m_sekcieZoSuboru != null)
			{
				foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
				{
					foreach (PrintElement pre in pres.m_elementy)
					{
						if (pre.val != null && pre.val.Contains("AP:Maturitné predmety") == true)
						{
							Dictionary<string, string> parametre = pre.GetParametre();
							// The parameter's presence marks the column as fixed by the form; only
							// "on" or "off" (any case) changes the setting, any other value leaves
							// it as it was.
							if (parametre.ContainsKey("STLPEC_PRAKTICKA_CAST") == true)
							{
								this.m_bFixedStlpecPraktickaCast = true;

								if (parametre["STLPEC_PRAKTICKA_CAST"].ToLower() == "off")
								{
									settings.m_bPraktickaCast = false;
								}
								else if (parametre["STLPEC_PRAKTICKA_CAST"].ToLower() == "on")
								{
									settings.m_bPraktickaCast = true;
								}
							}
							if (parametre.ContainsKey("STLPEC_JAZYK_SKUSKY") == true)
							{
								this.m_bFixedStlpecJazykSkusky = true;
								if (parametre["STLPEC_JAZYK_SKUSKY"].ToLower() == "off")
								{
									settings.m_bJazykSkusky = false;
								}
								else if (parametre["STLPEC_JAZYK_SKUSKY"].ToLower() == "on")
								{
									settings.m_bJazykSkusky = true;
								}
							}
						}

						if (pre.val != null && pre.val.Contains("AP:Predmety") == true)
						{
							Dictionary<string, string> parametre = pre.GetParametre();

							// Only the presence of JEDEN_POLROK matters, not its value; a form
							// with no "AP:Predmety" element leaves m_zvladaDvaPolroky untouched.
							if (parametre.ContainsKey("JEDEN_POLROK") == true)
							{
								settings.m_zvladaDvaPolroky = false;
							}
							else
							{
								settings.m_zvladaDvaPolroky = true;
							}
						}
					}
				}
			}

			#endregion

			#region Vyber jazyk

			// povolenym jazykom vyberiem prvy mozny, ak uzivatelom vybrany jazyk tu nie je medzi nimi
			if (report != null && settings != null)
			{
				string selectedLangs = settings.GetLangsString();
				// The first allowed entry is split on '+', so an entry "SK+MAD" yields the
				// languages {"SK", "MAD"}.
				if (report.JePovolenyJazyk(selectedLangs, false) == false && report.PovoleneJazyky != null && report.PovoleneJazyky.Length > 0)
				{
					selectedLangs = report.PovoleneJazyky[0];
					settings.m_langs = selectedLangs.Split('+');
				}
			}

			#endregion
		}

		#endregion

		#region Get/Set funkcie

		public GenerickeTlacivoSettings Settings
		{
			get
			{
				return this.m_settings;
			}
			// Assigning settings applies the form's mandatory parameters at once, without a
			// report, so the language fallback step is skipped here.
			set
			{
				this.m_settings = value;

				this.PouziPovinneNastaveniaZTlaciva(this.m_settings, null);
			}
		}

		#endregion

		public bool JeGenericke()
		{
			return this.m_jeGenericke;
		}

		/// <summary>
		/// Maps each required "potl" key to its 1-based position among all preprinted subjects,
		/// skipped ones included: for [svp1, potl1, potl2] both required, potl1 → 2 and potl2 → 3.
		/// A repeated key makes Add throw. Empty when there is no list or subjects are off.
		/// </summary>
		public Dictionary<string, int> GetPredtlacenePredmety()
		{
			Dictionary<string, int> dict = new Dictionary<string, int>();

			if (this.m_settings.m_predtlacenePredmety != null && this.m_settings.m_ajPredmety == true)
			{
				int pocitadlo = 0;
				foreach (PredtlacenyPredmet pp in this.m_settings.m_predtlacenePredmety)
				{
					pocitadlo++;

					if (pp.TypPredmetu == xTrPr.PredmetTyp.TypPovinny && pp.PotlKey.StartsWith("potl") == true)
					{
						dict.Add(pp.PotlKey, pocitadlo);
					}
				}
			}

			return dict;
		}

        public int GetPovinnyPredmetCount()
        {
            return 0;
        }

		/// <summary>
		/// Number of preprinted subject rows in the settings, or 0 when there is no list; Settings
		/// must be assigned.
		/// </summary>
		public int KolkoPredmetovSaZmesti()
		{
			if (this.m_settings.m_predtlacenePredmety != null)
			{
				return this.m_settings.m_predtlacenePredmety.Count;
			}

			return 0;
		}

		/// <summary>
		/// With the state-school division every result is false, even when optional subjects exist.
		/// </summary>
		public bool ExistujeSekciaVolitelnePredmety()
		{
			List<PredtlacenyPredmet> predmetyNadRamec = this.m_settings.GetPredtlacenePredmety(xTrPr.PredmetTyp.TypVolitelny);

			// SSK - vsetky predmety sa budu tlacit ako neprospechove, resp. na potvrdeniach
			// nebude volitelny a priemer
			if (this.m_settings.ClenenieStatnySkolsky == true)
			{
				return false;
			}

			return predmetyNadRamec != null && predmetyNadRamec.Count > 0;
		}

		public bool ExistujeSekciaNepovinnePredmety()
		{
			List<PredtlacenyPredmet> predmetyNadRamec = this.m_settings.GetPredtlacenePredmety(xTrPr.PredmetTyp.TypNepovinny);

			return predmetyNadRamec != null && predmetyNadRamec.Count > 0;
		}

		/// <summary>
		/// True only when the settings have neither optional nor non-compulsory preprinted
		/// subjects.
		/// </summary>
		public bool MedziPredmetyNadRamecDatAjNepovinne()
		{
			if (this.ExistujeSekciaNepovinnePredmety() == false && this.ExistujeSekciaVolitelnePredmety() == false)
			{
				return true; // v karte sa nepovinne nachadzaju na primarnej strane
			}

			return false;
		}

		public bool PoznaVysvedcenieVzdelavacieOblasti()
		{
			return this.m_settings.m_bVzdelavacieOblasti;
		}

		/// <summary>
		/// Counts "vo_" entries until the first other entry that follows at least one of them, then
		/// returns that count plus one; entries before the first "vo_" are skipped. [potl1, vo_a,
		/// vo_b, svp1] gives 3. Returns 0 when no entry follows the "vo_" run.
		/// </summary>
		public int GetNajmensieCisloVzdOblasti()
		{
			int najmensieCislo = 0;

			if (this.m_settings.m_predtlacenePredmety != null)
			{
				int predchadzajuceCislo = 0;

				foreach (PredtlacenyPredmet pp in this.m_settings.m_predtlacenePredmety)
				{
					if (pp.PotlKey.StartsWith("vo_"))
					{
						predchadzajuceCislo++;
					}
					else
					{
						if (predchadzajuceCislo > 0)
						{
							najmensieCislo = predchadzajuceCislo + 1;
							break;
						}
					}
				}
			}

			return najmensieCislo;
		}

		/// <summary>
		/// Numbers the entries that are not "potl" (all entries when subjects are off) and returns
		/// the number of the first "svp" among them, or 0. With subjects on, [potl1, vo_a, svp1]
		/// gives 2.
		/// </summary>
		public int GetNajmensieCisloSkolskyVzdProg()
		{
			int najmensieCislo = 0;

			if (this.m_settings.m_predtlacenePredmety != null)
			{
				int predchadzajuceCislo = 0;

				foreach (PredtlacenyPredmet pp in this.m_settings.m_predtlacenePredmety)
				{
					if (this.m_settings.m_ajPredmety == false || pp.PotlKey.StartsWith("potl") == false)
					{
						predchadzajuceCislo++;

						if (pp.PotlKey.StartsWith("svp") == true)
						{
							najmensieCislo = predchadzajuceCislo;
							break;
						}
					}
				}
			}

			return najmensieCislo;
		}

		/// <summary>
		/// Counted entries are keyed "PredmetNadRamec&lt;n&gt;" in the same numbering as
		/// GetNajmensieCisloSkolskyVzdProg, "potl" entries by their own key: with subjects on,
		/// [potl1, x] yields keys "potl1" and "PredmetNadRamec1". Empty unless educational areas
		/// are on.
		/// </summary>
		public Dictionary<string, string> GetPredmet2VzdOblast()
		{
			Dictionary<string, string> dict = new Dictionary<string, string>();

			if (this.m_settings.m_predtlacenePredmety != null && this.m_settings.m_bVzdelavacieOblasti == true)
			{
				int pocitadlo = 0;

				foreach (PredtlacenyPredmet pp in this.m_settings.m_predtlacenePredmety)
				{
					if (this.m_settings.m_ajPredmety == false || pp.PotlKey.StartsWith("potl") == false)
					{
						pocitadlo++;
						dict["PredmetNadRamec" + pocitadlo] = pp.VzdOblast;
					}
					else
					{
						dict[pp.PotlKey] = pp.VzdOblast;
					}
				}
			}

			return dict;
		}

		#region XML Tlacive

		/// <summary>
		/// Lays out the generic form and returns what PrintReport.LoadFromXML makes of the changed
		/// document. Sections, elements and XML nodes are changed in place, and nothing here
		/// switches a section back on, so a second call starts from the first call's result.
		/// </summary>
		public string Kompiluj(MainForm m_Form)
		{
			// toto by v praxi nemalo nastat, ale po spravnosti keby je ged 
			// a NIE su vybrane ani APKatalogy ani APPredmety tak nech to zacne
			// po novom (teda s novym algoritmom) vychadzat
			if (this.Settings != null && this.Settings.m_bDodrzatPoctyRiadkovPredmetov == false && this.Settings.m_ajPredmety == false)
			{
				this.Settings.m_ajPredmety = true;
			}

			#region Sekcie

			this.m_predmetNadRamecDoteraz = 0;

			if (this.m_sekcieZoSuboru != null)
			{
				PrintElementSekcia patickaSection = null;

				foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
				{
					if (pres.Tag != null)
					{
						#region Zapni / vypni jednotlive sekcie

						// A section marked "never" is always off; otherwise it is off when it is
						// not "always" and the settings list its tag as false.
						bool zapniSa = true;

						if (pres.m_bVzdy == false && this.m_settings.m_sekciaStav.ContainsKey(pres.Tag) == true && this.m_settings.m_sekciaStav[pres.Tag] == false)
						{
							zapniSa = false;
						}
						else if (pres.m_bNikdy == true)
						{
							zapniSa = false;
						}


						// A grade extract without the second half-year drops the "doložka" and
						// "zuš postup" sections whatever the earlier decision.
						if (this.m_settings.m_typTlaciva == "Výpis známok" && this.m_settings.Polrok2 == false)
						{
							if (pres.Tag.ToLower() == "doložka" || pres.Tag.ToLower() == "zuš postup")
							{
								zapniSa = false;
							}
						}

						if (zapniSa == false)
						{
							pres.m_bZapnuta = false;
						}
						else
						{
							pres.vyslednaVyska = pres.PovodnaVyska;
						}

						// If several enabled sections carry the "pata" tag, the last one becomes
						// the footer template copied onto other pages.
						if (pres.m_bZapnuta && pres.Tag.ToLower() == "pata")
						{
							patickaSection = pres;
						}

						#endregion
					}
				}


				// Elements of disabled sections are cut off and left out. For the rest, an element
				// goes into cloneVSADZ as it is only when Rozmen returns false; elements outside
				// any section always reach Rozmen.
				List<PrintElement> cloneVSADZ = new List<PrintElement>();
				foreach (PrintElement pre in this.m_objektyZoSuboru)
				{
					// kopiruj len tie objety, ktore su povolene (prave platia alebo neplatia)
					if (pre.m_sekcia != null && pre.m_sekcia.m_bZapnuta == false)
					{
						pre.OdstrihniSa();
						continue;
					}

					if (pre.Rozmen(m_Form, this, cloneVSADZ) == false)
					{
						cloneVSADZ.Add(pre);
					}
				}


				PrintElementSekcia posledna = null;

				#region Vynechaj zbytocne medzery

				// Of two enabled gap sections in a row only the first stays on: medzera, medzera,
				// text, medzera leaves the first, third and fourth on.
				for (int i = 0; i < this.m_sekcieZoSuboru.Count; i++)
				{
					PrintElementSekcia current = this.m_sekcieZoSuboru[i];

					if (current.m_bZapnuta == true && current.Tag != null)
					{
						if (current.Tag != null && current.Tag.ToLower() == "medzera" && posledna != null && posledna.Tag.ToLower() == "medzera")
						{
							current.m_bZapnuta = false;
						}
						else
						{
							posledna = current;
						}
					}
				}

				#endregion

				foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
				{
					if (pres.Tag != null && pres.m_bZapnuta == true)
					{
						pres.vyslednaVyska = pres.PovodnaVyska; // vratim jej povodnu vysku, na vypocitanu vysku sa pouziju empty bloky a aj roztahovanie medzier
					}
				}

				#region 1. krok = vypocitaj zobrazene vysky na stranach aj s ohladom na zmensovanie sa

				#region 1.a - naplnim poli

				// Indexed by page number, so index 0 is unused. zmensenie holds freed height per
				// page, zacPrazdnosti the smallest section start and konPrazdnosti the largest
				// original section end.
				float[] zmensenie = new float[this.m_strany.Count + 1];
				float[] zacPrazdnosti = new float[this.m_strany.Count + 1];
				float[] konPrazdnosti = new float[this.m_strany.Count + 1];

				for (int i = 0; i < zacPrazdnosti.Length; i++)
				{
					zmensenie[i] = 0;
					zacPrazdnosti[i] = 0;
					konPrazdnosti[i] = this.m_vyskaStrany;
				}

				foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
				{
					if (pres.Tag != null)
					{
						// nastav zacPrazdnosti
						if (pres.zaciatok > 0)
						{
							// Keeps the smallest positive start among the page's sections.
							if (zacPrazdnosti[pres.m_strana] == 0 || zacPrazdnosti[pres.m_strana] > pres.zaciatok)
							{
								zacPrazdnosti[pres.m_strana] = pres.zaciatok;
							}
						}

						// nastav konPrazdnosti
						if (pres.povodnyKoniec > 0)
						{
							// The value is replaced while it still equals the page height, so the
							// first end seen wins even if smaller; after that only larger ends do.
							// With ends 1000 and 2500 the result is 2500.
							if (konPrazdnosti[pres.m_strana] == 0 || konPrazdnosti[pres.m_strana] == this.m_vyskaStrany || konPrazdnosti[pres.m_strana] < pres.povodnyKoniec)
							{
								konPrazdnosti[pres.m_strana] = pres.povodnyKoniec;
							}
						}

						// nastav zmensenia
						if (pres.m_bZapnuta == false)
						{
							// The original height of every disabled section counts as space freed
							// on its page.
							zmensenie[pres.m_strana] += pres.PovodnaVyska;
						}
					}
				}

				#endregion

				#region 1.b - ak sa nestiha posledna sekcia na strane, prehod ju v celosti na druhu stranu

				// ak sa nestiha na strane, ale da sa go to v celosti prehodit na druhu stranu, tak to tak urob
				for (int i = 0; i < this.m_sekcieZoSuboru.Count; i++)
				{
					PrintElementSekcia pres = this.m_sekcieZoSuboru[i];

					// An enabled section that ends within 60 units of the page bottom moves one
					// page down when a later page exists, and that page's freed space shrinks by
					// the section's height, possibly below zero.
					if (pres.m_bZapnuta == true && pres.koniec > this.m_vyskaStrany - 60 && pres.m_strana + 1 <= this.m_strany.Count)
					{
						pres.m_strana = pres.m_strana + 1;

						zmensenie[pres.m_strana] -= pres.PovodnaVyska;
					}
				}

				#endregion

				for (int p = 1; p <= this.m_strany.Count; p++)
				{
					#region Pokus o presun sekcie na hornu stranu

					// Pulls later-page sections up onto page p in list order while p's freed space
					// covers their height; the first one that does not fit, or is pinned to its
					// page, stops the pull. With 300 free and heights 120 then 200, only the first
					// moves, leaving 180.
					if (p < this.m_strany.Count)
					{
						foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
						{
							if (pres.Tag != null && pres.m_bZapnuta == true && pres.m_strana > p)
							{
								if (zmensenie[p] < pres.vyslednaVyska || pres.m_bFixPage == true)
								{
									break;
								}

								// ak by sa celkom vysla na hornu stranu
								zmensenie[p] -= pres.vyslednaVyska;
								zmensenie[pres.m_strana] += pres.vyslednaVyska;

								pres.m_strana = p;
							}
						}
					}

					#endregion

					// Hands the freed space to growable sections in up to 10 rounds; each round
					// gives every one an equal share, capped at the smallest growth any of them
					// allows. With 90 free and room of 20, 50 and 100, each grows 20 and 30
					// remains for the next round.
					if (zmensenie[p] > 0)
					{
						for (int cx = 0; cx < 10; cx++)
						{
							List<PrintElementSekcia> zaroven = new List<PrintElementSekcia>();
							float kolkoPomenit = 10000;

							#region Spocitaj, kolko sa da roztahovat

							foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
							{
								if (pres.Tag != null && pres.m_bZapnuta == true && pres.m_strana == p)
								{
									float velkost = pres.OKolkoSaDaZvacsit();
									if (velkost > 0)
									{
										zaroven.Add(pres);
										kolkoPomenit = Math.Min(kolkoPomenit, velkost);
									}
								}
							}

							#endregion

							if (zaroven.Count == 0)
							{
								break;
							}

							float rata = zmensenie[p] / zaroven.Count;
							if (rata > kolkoPomenit)
							{
								rata = kolkoPomenit;
							}

							foreach (PrintElementSekcia pres in zaroven)
							{
								pres.vyslednaVyska += rata;
								zmensenie[p] -= rata;
							}

							if (zmensenie[p] < 0.1)
							{
								break;
							}
						}
					}

					#region Spocitaj statistiku pre upravu vysky riadkom a upravu medzier

					// Collects for page p the total height and count of gap sections, the fixed
					// content height (filler sections count only their min) and the rows and
					// height of sections that equalize rows.
					float vyskaRiadkov = 0;
					int pocetRiadkov = 0;

					// patickove medzery sa nespocitavaju, ozaj je to len rata medzi niektorymi sekciami
					float medzery = 0;
					int pocetMedzier = 0;

					float prazdnosti = 0;

					foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
					{
						if (pres.Tag != null && pres.m_bZapnuta == true && pres.m_strana == p)
						{
							if (pres.Tag.ToLower() == "medzera")
							{
								medzery += pres.vyslednaVyska;
								pocetMedzier++;
							}
							else
							{
								if (pres.Tag.ToLower() == "empty" || pres.Tag.ToLower() == "prazdno" || pres.Tag.ToLower() == "stred")
								{
									if (pres.min > 0)
									{
										prazdnosti += pres.min;
									}
								}
								else
								{
									prazdnosti += pres.vyslednaVyska;
								}

								if (pres.m_pocetRiadkov > 0 && pres.EkvalizovatRiadky() == true)
								{
									pocetRiadkov += pres.m_pocetRiadkov;
									vyskaRiadkov += pres.vyslednaVyska;
								}
							}
						}
					}

					#endregion

					#region Uprav vysku riadkov tak, aby boli vsetky rovnake

					if (pocetRiadkov > 0)
					{
						// Every row-equalizing section gets the average row height, keeping the
						// total: 3 rows in 60 and 2 rows in 60 give 120 / 5 = 24, so the sections
						// become 72 and 48.
						float avgVyskaRiadka = vyskaRiadkov / pocetRiadkov;

						foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
						{
							if (pres.Tag != null && pres.m_bZapnuta == true && pres.m_strana == p && pres.m_pocetRiadkov > 0 && pres.EkvalizovatRiadky() == true)
							{
								float tempVyska = pres.vyslednaVyska / pres.m_pocetRiadkov;

								if (tempVyska == avgVyskaRiadka)
								{
									continue;
								}

								float novyDelta = avgVyskaRiadka * pres.m_pocetRiadkov - pres.vyslednaVyska;
								pres.vyslednaVyska += novyDelta;
							}
						}
					}

					#endregion

					#region Ak nejaka medzera nedosiahla dany min, tak doplnim aj na ostatne

					if (pocetMedzier > 0)
					{
						// Gaps shrink to the room left between the page's first start and last end
						// after fixed content, never below 0, then are raised to 10 each and
						// shared evenly: span 2000, content 1900 and three gaps totalling 150 give
						// 100, so each gap becomes 33.3.
						float prazdnostAVolnosti = konPrazdnosti[p] - zacPrazdnosti[p] - prazdnosti;

						if (prazdnostAVolnosti < medzery)
						{
							if (prazdnostAVolnosti > 0)
							{
								medzery = prazdnostAVolnosti;
							}
							else
							{
								medzery = 0;
							}
						}

						float minMedzera = 10;

						if (medzery < pocetMedzier * minMedzera)
						{
							medzery = pocetMedzier * minMedzera;
						}

						float deltaMedzera = medzery / pocetMedzier;

						foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
						{
							if (pres.Tag != null && pres.m_bZapnuta == true && pres.m_strana == p && pres.Tag.ToLower() == "medzera")
							{
								pres.vyslednaVyska = deltaMedzera;
							}
						}
					}

					#endregion

					#region Aplikuj empty bloky

					// Stacks the enabled sections of page p one under another from the page's
					// first start, setting each one's final start.
					float vyskaPred = 0;
					int poslednyBlok = -1;
					float topZaciatok = 0;
					int hackCounter = 0;

					foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
					{
						if (pres.Tag != null && pres.m_strana == p)
						{
							// The running top is set from the first section on the page.
							if (topZaciatok == 0)
							{
								topZaciatok = zacPrazdnosti[p];
							}

							if (pres.m_bZapnuta == true)
							{
								// Only the first enabled filler section on the page, and only if
								// it is not the last in the list, is shrunk; vyskaPred records its
								// final height for the upward pass below.
								if (poslednyBlok == -1 && pres.Tag != null)
								{
									if (pres.Tag.ToLower() == "empty" || pres.Tag.ToLower() == "prazdno" || pres.Tag.ToLower() == "stred")
									{
										if (this.m_sekcieZoSuboru.Count > hackCounter + 1)
										{
											poslednyBlok = hackCounter;

											// The next section in the list is used whatever its
											// page or state; with the top at 500, the next start
											// at 700, no min and a block height of 300, the block
											// shrinks to 200.
											float zaciatokBuduce = this.m_sekcieZoSuboru[hackCounter + 1].zaciatok;
											float rozdiel = zaciatokBuduce - topZaciatok;
											if (pres.min > 0)
											{
												rozdiel = Math.Max(rozdiel, pres.min);
											}
											if (rozdiel <= pres.vyslednaVyska)
											{
												pres.vyslednaVyska = rozdiel;
											}

											vyskaPred = pres.vyslednaVyska;

											if (pres.min > 0)
											{
												vyskaPred = Math.Max(pres.min, vyskaPred);
											}
										}
									}
								}

								pres.vyslednyZaciatok = topZaciatok;
								topZaciatok += pres.vyslednaVyska;
							}
						}

						hackCounter++;
					}

					#region uprava novych zaciatkov pred empty blokom a za patickou sekciou

					// Walks back from the list end to just after the filler block and lifts each
					// enabled section on page p by the largest of: how far it landed below its
					// original start, and its overlap with the next section, each capped at
					// vyskaPred. The lift never decreases, so a section pushed from 1000 to 1080
					// lifts itself and every earlier one down to the block by 80.
					if (vyskaPred > 0 && poslednyBlok >= 0)
					{
						float poslovneZnizenie = 0;

						// pred empty blokom
						for (int hackCounterBack = this.m_sekcieZoSuboru.Count - 1; hackCounterBack >= 0; hackCounterBack--)
						{
							if (hackCounterBack <= poslednyBlok)
							{
								break;
							}

							PrintElementSekcia pres = this.m_sekcieZoSuboru[hackCounterBack];

							if (pres.Tag != null && pres.m_strana == p && pres.m_bZapnuta == true)
							{
								if (pres.vyslednyZaciatok > pres.povodnyZaciatok)
								{
									float delatSK = pres.vyslednyZaciatok - pres.povodnyZaciatok;
									delatSK = Math.Min(delatSK, vyskaPred);
									poslovneZnizenie = Math.Max(poslovneZnizenie, delatSK);
								}

								#region ak by sa na 2. strane natlacilo o 1 riadok hore, tak by prebyval 1. riadok preto align to bottom

								if (hackCounterBack < this.m_sekcieZoSuboru.Count - 1)
								{
									PrintElementSekcia dalsia = this.m_sekcieZoSuboru[hackCounterBack + 1];

									if (pres.vyslednyZaciatok + pres.vyslednaVyska > dalsia.vyslednyZaciatok)
									{
										float delatSK = pres.vyslednyZaciatok + pres.vyslednaVyska - dalsia.vyslednyZaciatok;

										delatSK = Math.Min(delatSK, vyskaPred);

										poslovneZnizenie = Math.Max(poslovneZnizenie, delatSK);
									}
								}

								#endregion

								if (poslovneZnizenie > 0)
								{
									pres.vyslednyZaciatok -= poslovneZnizenie;
								}
							}
						}
					}

					#endregion

					#endregion
				}

				#endregion

				#region 2. krok = spusti update vysky strany

				// Marks the pages that still have an enabled section; index 0 is unused.
				bool[] maToBytNaStrane = new bool[this.m_strany.Count + 1];

				for (int i = 0; i < maToBytNaStrane.Length; i++)
				{
					maToBytNaStrane[i] = false;
				}

				foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
				{
					if (pres.Tag != null && pres.m_bZapnuta == true)
					{
						pres.PrepocitajVysku(this);

						// A section numbered past the last page is not marked, which keeps the
						// index inside the array.
						if (maToBytNaStrane.Length > pres.m_strana)
						{
							maToBytNaStrane[pres.m_strana] = true;
						}
					}
				}

				#region Osetrenie ci je potrebna nejaka strana

				for (int i = 1; i < maToBytNaStrane.Length; i++)
				{
					// A page with no enabled section that lies above the minimal page count loses
					// its whole DetailSection node: with a minimum of 1 and two pages, an empty
					// page 2 is removed. m_strany still refers to that node afterwards.
					if (maToBytNaStrane[i] == false && this.Settings.m_minimalnyPocetStranTlaciva < i)
					{
						XmlNode pageSection = this.m_strany[i - 1];
						XmlNode detailSection = pageSection.ParentNode;
						detailSection.ParentNode.RemoveChild(detailSection);
					}

					// A used page that has no footer section gets a copy of the footer template,
					// inserted after the last section on that page.
					if (maToBytNaStrane[i] == true && patickaSection != null)
					{
						bool patickaUzExistuje = false;

						foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
						{
							if (pres.m_strana == i && pres.Tag != null && pres.Tag.ToLower() == "pata")
							{
								patickaUzExistuje = true;
								break;
							}
						}

						PrintElementSekcia template = null;
						int insertPosition = 0;

						int hackCounter = 0;

						foreach (PrintElementSekcia pres in this.m_sekcieZoSuboru)
						{
							if (pres.m_strana == i)
							{
								template = pres;
								insertPosition = hackCounter;
							}

							hackCounter++;
						}

						if (patickaUzExistuje == false && template != null)
						{
							PrintElementSekcia newSection = new PrintElementSekcia(patickaSection);
							newSection.m_strana = i;

							// The copied elements move by the gap between the start of the page's
							// last section and the start of the copy: 2400 against 2700 gives
							// -300, moving them 300 up.
							float delta = template.vyslednyZaciatok - newSection.vyslednyZaciatok;

							foreach (PrintElement pre in patickaSection.m_elementy)
							{
								PrintElement newObjekt = pre.MakeCopy();
								newObjekt.val = pre.val; // kedze val je private a z MAKe sa to nekopiruje
								newObjekt.rect.Offset(0, delta);


								newObjekt.m_sekcia = newSection;
								// Each copied element is passed to ZaradDoObjektov with the target
								// page's Section node and the output list.
								newObjekt.ZaradDoObjektov(this.m_strany[i - 1], cloneVSADZ, newObjekt);
							}

							this.Sekcie.Insert(insertPosition + 1, newSection);
						}
					}
				}

				#endregion

				#region cloneVSADZ => aplikuj do xmlka

				// Only generic forms write their expanded elements back into the XML.
				if (this.m_jeGenericke == true)
				{
					foreach (PrintElement pre in cloneVSADZ)
					{
						pre.UpdateXML(this.m_xmlDoc);
					}
				}

				#endregion

				#region Zmaz sekcie na nepouzitych stranach

				// On pages still in use, Section-typed PrintElement nodes are collected first and
				// removed afterwards, because removing nodes while enumerating ChildNodes would
				// disturb the enumeration.
				for (int i = 1; i < maToBytNaStrane.Length; i++)
				{
					if (maToBytNaStrane[i] == true)
					{
						XmlNode xnx = this.m_strany[i - 1];
						if (xnx != null)
						{
							List<XmlNode> mozeVymazat = new List<XmlNode>();

							foreach (XmlNode xnxyz in xnx.ChildNodes)
							{
								if (xnxyz.Name == "PrintElement" && xnxyz.Attributes["Type"] != null && xnxyz.Attributes["Type"].Value == "Section")
								{
									mozeVymazat.Add(xnxyz);
								}
							}

							foreach (XmlNode xnxyz in mozeVymazat)
							{
								xnxyz.ParentNode.RemoveChild(xnxyz);
							}
						}
					}
				}

				#endregion

				#endregion
			}

			#endregion

			return PrintReport.LoadFromXML(this.m_xmlDoc);
		}

		#endregion

		#region Import XML => tu pojde do vlastnej kniznice

		/// <summary>
		/// Loads the table on first use, then returns the shared instance.
		/// </summary>
		static public Hashtable GetKonverznaTabulka()
		{
			GenerickeTlacivo.InitKonverznaTabulka();

			return GenerickeTlacivo.m_konverznaTabulka;
		}

		/// <summary>
		/// Default columns: ID 0, SK 1, then each further language two columns on, from MAD 3 to
		/// RSN 21; GetJazyky reads a language's column together with the next one. The table is
		/// created before the file is read, so a failed load is not retried and stays empty or
		/// partial.
		/// </summary>
		static public void InitKonverznaTabulka()
		{
			if (m_konverznaTabulka != null)
			{
				return;
			}

			m_lang2index = new Hashtable();
			langIndexID = 0;
			m_lang2index.Add("ID", langIndexID);

			int startAt = langIndexSK;
			m_lang2index.Add("SK", startAt);
			m_lang2index.Add("MAD", 2 + startAt);
			m_lang2index.Add("SPA", 4 + startAt);
			m_lang2index.Add("FRA", 6 + startAt);
			m_lang2index.Add("ANG", 8 + startAt);
			m_lang2index.Add("TAL", 10 + startAt);
			m_lang2index.Add("NEM", 12 + startAt);
			m_lang2index.Add("UKR", 14 + startAt);
			m_lang2index.Add("RUS", 16 + startAt);
			m_lang2index.Add("BUL", 18 + startAt);
			m_lang2index.Add("RSN", 20 + startAt);

			m_konverznaTabulka = new Hashtable();

			try
			{
				string file = MainTools.Tools.GetCiselnikyFile("aps.txt");

				byte[] bytes = MainTools.Tools.ReadPFile(file, 90); // 90 days sa kazdych 3 mesiace autoobnovi aby nestahoval lang subory znova a znova
				if (bytes != null)
				{
					string content = System.Text.Encoding.UTF8.GetString(bytes);

					string[] lines = content.Split('\n');

					int index = 0;

					foreach (string irow in lines)
					{
						index++;

						// A line that cannot be split shows a message and is skipped; a line with
						// fewer than two fields is skipped silently but still counted, so only the
						// very first line can be the header.
						string[] values = MainTools.Tools.SplitCSVLine(irow, ',', true);
						if (values == null)
						{
							evberaMessageBox.Show("Chybný riadok: " + irow, "Agenda - Chybové hlásenie");
							continue;
						}

						if (values.Length < 2)
						{
							continue;
						}

						if (index == 1)
						{
							for (int i = 0; i < values.Length; i++)
							{
								string lang = values[i].ToUpper();
								if (lang == "")
								{
									continue;
								}

								// Header aliases SVK, HU and ESP map to SK, MAD and SPA; header
								// entries override the defaults, unknown codes are added, and
								// empty cells are skipped.
								if (lang == "SVK")
								{
									lang = "SK";
								}
								else if (lang == "HU")
								{
									lang = "MAD";
								}
								else if (lang == "ESP")
								{
									lang = "SPA";
								}

								m_lang2index[lang] = i;

								if (lang == "SK")
								{
									langIndexSK = i;
								}
								else if (lang == "ID")
								{
									langIndexID = i;
								}
							}
						}
						else
						{
							string key;

							#region Nacitanie podla ID

							// Each row is stored under both its ID cell and its SK cell; the first
							// row with a given key wins. A row too short for either index throws,
							// which ends loading in the catch below with earlier rows kept.
							key = values[langIndexID];
							key = key.Trim(m_trimChars).ToLower();
							if (key != "" && m_konverznaTabulka.ContainsKey(key) == false)
							{
								m_konverznaTabulka.Add(key, values);
							}

							#endregion

							#region Nacitanie podla SK

							key = values[langIndexSK];
							key = key.Trim(m_trimChars).ToLower();
							if (key != "" && m_konverznaTabulka.ContainsKey(key) == false)
							{
								m_konverznaTabulka.Add(key, values);
							}

							#endregion
						}
					}
				}
			}
			catch (Exception exc)
			{
				// Any failure while loading is recorded and the table keeps the rows read so far.
				MainTools.Tools.EvidujCrash(exc);
			}
		}

		/// <summary>
		/// Unknown codes give 0, which every caller treats as "no column". The index map exists
		/// only after InitKonverznaTabulka has run.
		/// </summary>
		static public int GetLangIndex(string lang)
		{
			if (m_lang2index.ContainsKey(lang) == true)
			{
				return (int)m_lang2index[lang];
			}
			return 0;
		}

		/// <summary>
		/// Returns one [column, next column] pair per selected language from the table row for the
		/// key, null when the key is missing or the row empty, and an empty list when no language
		/// has text. Settings must be assigned, because both Langs and m_typTlaciva are read.
		/// </summary>
		public List<string[]> GetJazyky(string key)
		{
			Hashtable tabulka = GenerickeTlacivo.GetKonverznaTabulka();

			key = key.Trim(m_trimChars).ToLower();
			// Generic document names are replaced by the form's own type, so the row follows the
			// form being printed.
			if (key == "vysvedčenie" || key == "výpis známok")
			{
				key = this.m_settings.m_typTlaciva.ToLower();
			}

			if (key == "odpis vysvedčenia")
			{
				key = "vysvedčenie";
			}

			// Half-year labels follow the half-year flags: a certificate for the first half-year
			// only becomes "polročné", and one for both half-years becomes "", a key never stored
			// because empty keys are skipped on load, so the result is null.
			if (key == "polročné" ||
				key == "koncoročné" ||
				key == "za i. polrok" ||
				key == "za ii. polrok")
			{
				if (this.m_settings.m_typTlaciva.ToLower() == "vysvedčenie" || this.m_settings.m_typTlaciva.ToLower() == "odpis vysvedčenia")
				{
					if (this.m_settings.Polrok1 == true)
					{
						if (this.m_settings.Polrok2 == false)
						{
							key = "polročné";
						}
						else
						{
							key = "";
						}
					}
					else
					{
						key = "koncoročné";
					}
				}
				else if (this.m_settings.m_typTlaciva.ToLower() == "výpis známok")
				{
					if (this.m_settings.Polrok1 == true)
					{
						if (this.m_settings.Polrok2 == false)
						{
							key = "za i. polrok";
						}
						else
						{
							key = "za oba polroky";
						}
					}
					else
					{
						key = "za ii. polrok";
					}
				}
			}

			if (tabulka.ContainsKey(key) == false)
			{
				return null;
			}

			string[] definicie = (string[])tabulka[key];
			if (definicie.Length == 0)
			{
				return null;
			}

			List<string[]> uspesne = new List<string[]>();
			int kolkoJazykov = this.Langs.Length;

			for (int pp = 0; pp < kolkoJazykov; pp++)
			{
				int index = GetLangIndex(this.Langs[pp]);

				// With a single selected language, a missing or empty column falls back to the SK
				// column.
				if (definicie.Length <= index || definicie[index] == "")
				{
					if (index > 0 && kolkoJazykov == 1)
					{
						index = langIndexSK;
					}
				}

				if (index <= 0)
				{
					continue;
				}

				if (definicie.Length > index)
				{
					// A pair is kept when either of its two columns has text; the second entry
					// stays null when the row ends at the language's column.
					if (definicie[index] != "" || definicie.Length > index + 1 && definicie[index + 1] != "")
					{
						string[] razdva = new string[2];
						razdva[0] = definicie[index];
						if (definicie.Length > index + 1)
						{
							razdva[1] = definicie[index + 1];
						}

						uspesne.Add(razdva);
					}
				}
			}

			return uspesne;
		}

		/// <summary>
		/// Single-column lookup without fallback: null for an unknown key, an unknown language or
		/// an empty cell.
		/// </summary>
		static public string GetStaticTextPreklad(string key, string lang)
		{
			Hashtable tabulka = GenerickeTlacivo.GetKonverznaTabulka();

			key = key.Trim(m_trimChars).ToLower();
			if (tabulka.ContainsKey(key) == false)
			{
				return null;
			}

			string[] definicie = (string[])tabulka[key];
			int index = GetLangIndex(lang);
			if (index <= 0)
			{
				return null;
			}

			if (definicie.Length <= index || definicie[index] == "")
			{
				return null;
			}

			return definicie[index];
		}

		#endregion
	}
}
