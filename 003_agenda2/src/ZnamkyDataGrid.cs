/*
 * Tracks the grade grid's selected class, subject, subject type and period, and maps period codes
 * ("V1", "V2", "mesiacN", "KL1", "KL2", "P1", "P2") to half-year numbers and date ranges.
 * LoadZnamka finds a student's grades row for a subject and year and picks period columns from
 * m_Kategorie[m_Pohlad,1]. It filters V1/V2 grades by subject type through LoadZnamkaSediTyp, then
 * passes each grade string to LoadZnamkaMesiac, which appends grades comma-separated into DataRow
 * cells keyed by subject, subject_type, subject#event or grouped event column. m_Pohlad,
 * m_udalostiZoskupene and m_ezd must be set before loading; the complement-grade hashtables are
 * filled as a side effect.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;

using Janus.Windows.GridEX;

namespace agenda2
{
	public partial class ZnamkyDataGrid : ZnamkyKruzkyCommon
	{
		/// <summary>
		/// Set once in the constructor; when true outside the report-card view, LoadZnamka skips
		/// the all@chybanie absence summary.
		/// </summary>
		private bool m_bPrint;
		public DataSet m_DSZnamky;
		
		/// <summary>
		/// MaPredmetOdbor delegates to this object, so it must be assigned before that call.
		/// </summary>
		private TriedaPredmet m_TrPr;

		/// <summary>
		/// Resets the selection to subject -1 with an undefined type. The -1 makes the
		/// SelectedPredmet setter clear the name and return before any dataset lookup.
		/// </summary>
		public ZnamkyDataGrid(MainForm aForm,bool print) : base(aForm)
		{
			m_bPrint=print;

			SelectedPredmet=-1;
			SelectedPredmetTyp = xTrPr.PredmetTyp.TypNedefinovany;

		}

		private bool m_bFillInProgress=false;
		/// <summary>
		/// Reports m_bFillInProgress so callers can tell whether the grid is being filled.
		/// </summary>
		public bool FillingDataGrid()
		{
			return m_bFillInProgress;
		}

		/// <summary>
		/// Reads column 1 of the current view row. Rows 0, 2, 5 and 6 hold "V1" and give 1; rows 1,
		/// 3 and 7 give 2; row 4 holds "V", so it shows an error box and returns -1.
		/// </summary>
		public int GetPolrok()
		{
			int polrok=-1;
			if (m_Kategorie[m_Pohlad,1]=="V1")
			{
				polrok=1;
			}
			else if (m_Kategorie[m_Pohlad,1]=="V2")
			{
				polrok=2;			
			}
			else
			{
                evberaMessageBox.Show("Chyba - nie je nastavený pohľad vysvedčenie.", "evbeRa Agenda - Chybové hlásenie");
			}
			return polrok;
		}
		/// <summary>
		/// YearID is the year in which the school year starts: months 9 to 12 fall in YearID and
		/// months 1 to 6 in YearID+1. For example, "mesiac2" with YearID 2020 gives 1 Feb 2021.
		/// "V2" and "KL2" start on the preference end date of "V1". Unknown codes, including "P1"
		/// and "P2", give DateTime.MinValue.
		/// </summary>
		public static DateTime GetObdobieZaciatokDatum(MainForm m_Form, string obdobie, int YearID)
		{
			switch (obdobie)
			{
				case "V1": return new DateTime(YearID,9,1);
				case "V2": return GetObdobieKoniecDatum(m_Form, "V1", YearID);
				case "mesiac9": return new DateTime(YearID,9,1);
				case "mesiac10": return new DateTime(YearID,10,1);
				case "mesiac11": return new DateTime(YearID,11,1);
				case "mesiac12": return new DateTime(YearID,12,1);
				case "mesiac1": return new DateTime(YearID+1,1,1);
				case "mesiac2": return new DateTime(YearID+1,2,1);
				case "mesiac3": return new DateTime(YearID+1,3,1);
				case "mesiac4": return new DateTime(YearID+1,4,1);
				case "mesiac5": return new DateTime(YearID+1,5,1);
				case "mesiac6": return new DateTime(YearID+1,6,1);
				case "KL1": return new DateTime(YearID,9,1);
				case "KL2": return GetObdobieKoniecDatum(m_Form, "V1", YearID);
				default: return DateTime.MinValue;
			}
		}
		/// <summary>
		/// Calls the full overload with all three flags false, so "V2" yields the plain second-half
		/// preference date.
		/// </summary>
		public static DateTime GetObdobieKoniecDatum(MainForm m_Form, string obdobie, int YearID)
		{
			return GetObdobieKoniecDatum(m_Form, obdobie, YearID, false, false, false);
		}

		/// <summary>
		/// A month ends on the first day of the next month; for example, "mesiac12" with 2020 gives
		/// 1 Jan 2021 and "mesiac6" gives 1 Jul. V and KL codes reload preferences through
		/// DataFormat.InitPreferencie before reading a stored date. For "V2" the flags are tested
		/// in order maturanti, zaverecneSkusky, absolventskeSkusky, and the first true one wins.
		/// Unknown codes give DateTime.MaxValue.
		/// </summary>
		public static DateTime GetObdobieKoniecDatum(MainForm m_Form, string obdobie, int YearID, bool maturanti, bool zaverecneSkusky, bool absolventskeSkusky)
		{
			switch (obdobie)
			{
				case "V1": DataFormat.InitPreferencie(m_Form); return DataFormat.pref_datum_polrok_1;
				case "V2": DataFormat.InitPreferencie(m_Form); if (maturanti) return DataFormat.pref_datum_polrok_2_maturanti;
						   else if(zaverecneSkusky) return DataFormat.pref_datum_polrok_2_zaverecne_skusky;
						   else if(absolventskeSkusky) return DataFormat.pref_datum_polrok_2_absolventske_skusky;
                           else return DataFormat.pref_datum_polrok_2;
				case "mesiac9": return new DateTime(YearID,10,1);
				case "mesiac10": return new DateTime(YearID,11,1);
				case "mesiac11": return new DateTime(YearID,12,1);
				case "mesiac12": return new DateTime(YearID+1,1,1);
				case "mesiac1": return new DateTime(YearID+1,2,1);
				case "mesiac2": return new DateTime(YearID+1,3,1);
				case "mesiac3": return new DateTime(YearID+1,4,1);
				case "mesiac4": return new DateTime(YearID+1,5,1);
				case "mesiac5": return new DateTime(YearID+1,6,1);
				case "mesiac6": return new DateTime(YearID+1,7,1);
				case "KL1": DataFormat.InitPreferencie(m_Form); return DataFormat.pref_datum_stvrtrok_1;
				case "KL2": DataFormat.InitPreferencie(m_Form); return DataFormat.pref_datum_stvrtrok_3;
				default: return DateTime.MaxValue;
			}
		}

		/// <summary>
		/// Uses the selected period and the form's current year; a null or unknown period yields
		/// DateTime.MinValue.
		/// </summary>
		public DateTime GetObdobieZaciatokDatum() {
			return GetObdobieZaciatokDatum(m_Form,m_SelectedObdobie,m_Form.m_CurrentYear);
		}
		public DateTime GetObdobieKoniecDatum() {
			return GetObdobieKoniecDatum(m_Form,m_SelectedObdobie,m_Form.m_CurrentYear);
		}

		private bool m_bModified;
		private int m_SelectedTrieda;
		public int m_nTypProspechu;
		private Hashtable m_stlpecSlovneHodnotenie;
		private string m_SelectedObdobie;
		/// <summary>
		/// Kept in step with m_SelectedObdobie by the SelectedObdobie setter; it is 0 for codes
		/// that KtoryJePolrok does not list.
		/// </summary>
		private int m_selectedPolrok;
		public Color m_Color1 = Color.WhiteSmoke,
					m_Color2 = Color.Turquoise,
					m_Color3 = Color.Teal;
		public Color m_ColorAlternateBack = Color.FromArgb(226,230,255);
		public Color m_ColorZakazaneBack = Color.FromArgb(142,151,191);
		public Color m_ColorPriemeryHorizontal = Color.FromArgb(231, 231, 239);
		public Color m_ColorPriemeryVertical = Color.FromArgb(231, 231, 239);
		public Color m_ColorPriemeryFore = Color.FromArgb(121, 121, 143);
		public Color m_ColorUdalostBack = System.Drawing.Color.FromArgb(247, 247, 216);
		public Color m_ColorAlert = Color.FromArgb(255,122,47);
		public Color m_ColorHlavnyPredmetBack = Color.FromArgb(207,255,207);
		public Color m_ColorAlertBackground = Color.FromArgb(239,102,52);
		public Color m_ColorAlertAlternateBackground = Color.FromArgb(239,57,130);
		public Color m_ColorNepocitatPriemerBackground = Color.FromArgb(226, 255, 230);
		public Color m_ColorNepocitatPriemerAlternateBackground = Color.FromArgb(213, 250, 227);
		private bool m_bPriebeznyUzaver;

		/// <summary>
		/// Defaults to true; when false, UkazatAjSpravanie returns false without checking user
		/// rights.
		/// </summary>
		private bool m_triedaCiSkupina = true;
		public bool TriedaCiSkupina
		{
			get { return m_triedaCiSkupina; }
		}

		private bool m_bRocnikStupenStlpec;

		private string m_SelectedOdbor="";
		public void SetOdbor(string odbor)
		{
			this.m_SelectedOdbor=odbor;
		}

		public bool MaPredmetOdbor(int PredmetID,int OdborID)
		{
			return m_TrPr.PredmetMaOdbor(PredmetID,OdborID);
		}



		public string SelectedObdobie 
		{
			get { return m_SelectedObdobie; }
			// Assign through this property rather than the field, so that the cached half-year
			// number is recomputed on every change.
			set { m_SelectedObdobie=value;
				  m_selectedPolrok=KtoryJePolrok(m_SelectedObdobie);}
		}


		/// <summary>
		/// When true, LoadZnamka also loads every month of the period's half year in closing mode,
		/// and LoadZnamkaMesiac stays silent about a missing event column if m_ezd knows that
		/// event.
		/// </summary>
		private bool m_pridajSparovaneUdalostiZaVsetkyMesiace = true;
		private bool m_SparovaneUdalostiZaVsetkyMesiace_IbaPolrok = true;
		public bool PridajSparovaneUdalostiZaVsetkyMesiace
		{
			set { m_pridajSparovaneUdalostiZaVsetkyMesiace = value; }
		}


		//------------------------------------------------------------------------
		public static string[] GetMesiacePrePolrok(int ktory)
		{
			if (ktory == 1)
				return new string[] { "P1", "mesiac9","mesiac10","mesiac11","mesiac12","mesiac1" };
			if (ktory == 2)
				return new string[] { "P2", "mesiac2","mesiac3","mesiac4","mesiac5","mesiac6" };
			return new string[0];
		}
		//------------------------------------------------------------------------
		public static string[] GetMesiacePreRok()
		{
			return new string[] {
				"P1", "mesiac9","mesiac10","mesiac11","mesiac12","mesiac1",
				"P2", "mesiac2","mesiac3","mesiac4","mesiac5","mesiac6" };
		}
		//--------------------------------------------------------------------
		public static int KtoryJePolrok(string obdobie)
		{
			// A null or unlisted code, such as "V" from view row 4, falls to default and returns
			// 0.
			switch (obdobie)
			{
				case "V1":
				case "mesiac9":
				case "mesiac10":
				case "mesiac11":
				case "mesiac12":
				case "mesiac1":
				case "KL1":
				case "polrok1":
				case "P1":
					return 1;
				case "V2":
				case "mesiac2":
				case "mesiac3":
				case "mesiac4":
				case "mesiac5":
				case "mesiac6":
				case "KL2":
				case "polrok2":
				case "P2":
					return 2;
				default:
					return 0;
			}
		}
		//--------------------------------------------------------------------
		public bool MoznoZnamkyMenit()
		{
			// The permission check depends only on the half year of the selected period.
			return frmZnamkyMoznoMenit.ZnamkyMoznoMenit(m_Form,KtoryJePolrok(m_SelectedObdobie));
		}
		//--------------------------------------------------------------------
		public bool MoznoZnamkyMenitMessage()
		{
			if (!MoznoZnamkyMenit())
			{
				int p = KtoryJePolrok(m_SelectedObdobie);
				frmZnamkyMoznoMenit.MessageZnamkyNemoznoMenit(m_Form,p);
				return false;
			}

			if (!m_Form.m_DataManag.MoznoZnamkyMenitTriede(SelectedTrieda))
			{
				frmZnamkyMoznoMenit.MessageZnamkyNemoznoMenitTriede(m_Form);
				return false;
			}

			return true;
		}

		public static string[] GetMesiacePrePolrok(string ktory)
		{
	 		// For example, "V1" maps to 1 and returns the P1 list; "V" maps to 0 and returns an
	 		// empty array.
	 		return GetMesiacePrePolrok(KtoryJePolrok(ktory));
		}

		public static string MinulyMesiac(string teraz)
		{
			// "mesiac1" steps back to "mesiac12" across the year boundary. "mesiac9" has no
			// predecessor and, like unknown codes, returns "".
			switch (teraz)
			{
				case "mesiac9": return "";
				case "mesiac10": return "mesiac9";
				case "mesiac11": return "mesiac10";
				case "mesiac12": return "mesiac11";
				case "mesiac1": return "mesiac12";
				case "mesiac2": return "mesiac1";
				case "mesiac3": return "mesiac2";
				case "mesiac4": return "mesiac3";
				case "mesiac5": return "mesiac4";
				case "mesiac6": return "mesiac5";
				default: return "";
			}
		}
		//--------------------------------------------------------------------
		public const string PriebezneZadavanieNepovoleneMsg = "Zadávanie priebežných známok v evbeRaAgende nie je povolené\nNa priebežné hodnotenie použite prosím oveľa bohatšiu ponuku v internetovej žiackej knižke na Vašej školskej Cymeza www stránke.";

		/// <summary>
		/// When null, LoadZnamkaMesiac skips both date filtering and the event-existence check.
		/// </summary>
		private CymezaZnamkyData m_ezd;
		/// <summary>
		/// Entry 0 of zm is the main grade and entries from 1 on are event grades. In normal mode,
		/// entry 0 goes to column "PredmetID" or "PredmetID_type" and events go to
		/// "PredmetID#UdalostID". In closing mode (vysvedcenieUzatvaranie), entry 0 goes to
		/// "all@PredmetID#0" and events go to the grouped column from m_udalostiZoskupene. A value
		/// already in a cell gets the new one appended: "1" plus "2" gives "1,2".
		/// </summary>
		private void LoadZnamkaMesiac(ZnamkaMesiac zm,int PredmetID, xTrPr.PredmetTyp TypID,
			DataRow newRow1,bool ajUdalosti,bool vysvedcenieUzatvaranie, bool ibaPodlaDatumuDoMesiaca)
		{
			// Keeps only grades that have a nonzero ID and a date in m_ezd whose month matches the
			// view code "mesiac"+month. If nothing survives, the row is left untouched.
			if (ibaPodlaDatumuDoMesiaca && m_ezd != null)
            { 
				ZnamkaMesiac zmm = new ZnamkaMesiac("");
				for (int i=0;i<zm.PocetUdalosti;i++)
                    for (int ii=0;ii<zm.PocetZnamok(i);ii++)
                    { 
						int znID = zm.ZnamkaID(i,ii); 
                        if (znID !=0)
                        { 
                            DateTime dt = m_ezd.GetZnamkaDatum(znID);
                            if (dt != DateTime.MinValue)
                            { 
                                if (m_Kategorie[m_Pohlad,1] == "mesiac"+dt.Month)
                                    zmm.PridajZnamku(zm.UdalostID(i),zm.Znamka(i, ii),znID);
                            }
                        } 
					}
				zm = zmm;		
				if (zmm.PocetUdalosti==0)
					return;
            }            
			for (int i=zm.PocetUdalosti,j=0;j < i;j++)
			{
                string p = zm.Znamka(j);
                string s;
				int u;
                string kl;
                string v;
                // Entry 0 carries the main grade for the period.
                if (j==0)
				{
					if (vysvedcenieUzatvaranie)
					{
						// In closing mode an empty grade is not written, so an existing cell stays
						// unchanged.
						s="all@"+PredmetID+"#0";
						if (p!="")
							if (newRow1[s].ToString()=="")
							newRow1[s]=p;
							else
							newRow1[s]=newRow1[s]+","+p;
					}
					else
					{
						kl=PredmetID.ToString();
						// Adds the type's integer value as a suffix unless the type is undefined
						// or the subject ID is 1. A missing column is skipped without a message.
						if (TypID != xTrPr.PredmetTyp.TypNedefinovany && PredmetID != 1)
							kl = kl+"_"+(int)TypID;
						if(newRow1.Table.Columns.Contains(kl))
						{
							if (newRow1[kl].ToString()=="")
								newRow1[kl]=p;
							else
								newRow1[kl]=newRow1[kl]+","+p;
						}
					}
					// Without events, only the main grade is loaded.
					if (!ajUdalosti) break;
				}
				else
				{
					u=zm.UdalostID(j);
					if (!vysvedcenieUzatvaranie)
					{
						s=PredmetID.ToString()+"#"+u;
						// A missing event column is reported unless the paired-month option is on
						// and m_ezd knows the event; in that case the grade is dropped silently.
						if (!newRow1.Table.Columns.Contains(s))
                        {
                            if ( ! (m_pridajSparovaneUdalostiZaVsetkyMesiace && m_ezd != null && m_ezd.ExistujeZnamkyUdalost(u)))
                            {
                                evberaMessageBox.Show(m_Form, "Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "evbeRa Agenda - Chybové hlásenie");
                            }
                        }
						else
						{
							if (newRow1[s].ToString()=="")
								newRow1[s]=p;
							else
								newRow1[s]=newRow1[s]+","+p;
						}
					}
					else
					{
                        v = null;
						// Needs m_udalostiZoskupene to be non-null. An event with no mapping
						// leaves v null, which triggers the error message only for a non-empty
						// grade.
						if (m_udalostiZoskupene.ContainsKey(u))
							v=m_udalostiZoskupene[u].Index;
						if (p!="")
						{
							if (v==null || !newRow1.Table.Columns.Contains(v))
							{
                                evberaMessageBox.Show(m_Form, "Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "evbeRa Agenda - Chybové hlásenie");
                            }
							else
							{
								if (newRow1[v].ToString()=="")
									newRow1[v]=p;
								else
									newRow1[v]=newRow1[v]+","+p;
							}
						}
					}
				}
			}
		}
		//--------------------------------------------------------------------
		private bool LoadZnamkaSediTyp(string typZoZnamky,xTrPr.PredmetTyp TypIDZoStlpca)
		{
			bool ziskatZnamku=true;
			if (typZoZnamky != "")
			{
				if (typZoZnamky=="2" && TypIDZoStlpca != xTrPr.PredmetTyp.TypVolitelny) 
					ziskatZnamku=false;
				if (typZoZnamky=="3" && TypIDZoStlpca != xTrPr.PredmetTyp.TypNepovinny) 
					ziskatZnamku=false;
				if (typZoZnamky=="1" && TypIDZoStlpca != xTrPr.PredmetTyp.TypPovinny) 
					ziskatZnamku=false;
			}
			return ziskatZnamku;
		}

		//--------------------------------------------------------------------
		private void LoadZnamka(int studentID,int Kopia,int PredmetID, xTrPr.PredmetTyp TypID, DataRow newRow1, bool ajUdalosti)
		{
            // The grades row is looked up under the ID that RedirectPredmetID returns, while grid
            // columns keep the requested PredmetID.
            int PredmetIDZnamky = RedirectPredmetID(PredmetID,studentID,m_Form.m_CurrentYear,Kopia);
			MainDataSet.ZnamkyRow znamkyRow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(PredmetIDZnamky,studentID,m_Form.m_CurrentYear);

			if (znamkyRow!=null)
			{
				// ak je pohlad polrok v1 nebude typ v2
				String Kategoria=m_Kategorie[m_Pohlad,1];
				string[] Kategorie = new string[] { Kategoria };

                // In the all-subjects view a month category also loads its half-year code; for
                // example, "mesiac3" yields {"mesiac3", "P2"}.
                if (IsVsetkyPredmety() && Kategoria.StartsWith("mesiac"))
                {
                    Kategorie = new string[] { Kategoria, "P" + KtoryJePolrok(Kategoria) };
                }


                foreach (string Kat in Kategorie)
                {
                    if (znamkyRow[Kat] != DBNull.Value)
                    {
                        string znTyp = "";
                        // Only V1 and V2 have type columns (Typ1 and Typ2); other categories skip
                        // the type check.
                        if (Kat == "V1") znTyp = "Typ1";
                        if (Kat == "V2") znTyp = "Typ2";
                        bool ziskatZnamku = true;
                        if (znTyp != "")
                        {
                            ziskatZnamku = LoadZnamkaSediTyp(znamkyRow[znTyp].ToString(), TypID);
                        }

                        if (ziskatZnamku)
                        {
                            // Events are never loaded in the report-card view. The date filter is
                            // applied only for categories starting with "P".
                            LoadZnamkaMesiac(ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, znamkyRow, Kat), PredmetID, TypID,
                                newRow1, ajUdalosti && !IsPohladVysvedcenie(), false, Kat.StartsWith("P"));
                        }
                    }
                    else
                    {
                        string kl = PredmetID.ToString();
                        if (TypID != xTrPr.PredmetTyp.TypNedefinovany && PredmetID != Const.PREDMET_SPRAVANIE_ID) 
							kl = kl+"_"+(int)TypID;
						// A null grade converts a DBNull cell into "" but keeps any text already
						// in the cell.
						if (newRow1.Table.Columns.Contains(kl))
							if (newRow1[kl].ToString()=="")
								newRow1[kl]="";
                    }

                    // For example, Kat "V1" loads P1 and mesiac9 through mesiac1, each only when
                    // its value is non-empty; Kat "V" yields no months.
                    if (m_pridajSparovaneUdalostiZaVsetkyMesiace && !IsVsetkyPredmety())
                    {
                        string[] mesiace = GetMesiacePrePolrok(Kat);
                        for (int i = 0; i < mesiace.Length; i++)
                            if (znamkyRow[mesiace[i]].ToString() != "")
                                LoadZnamkaMesiac(ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, znamkyRow, mesiace[i]), PredmetID, TypID,
                                    newRow1, true, true, Kat.StartsWith("P"));
                    }

                    //----doplnok k znamke
                    if (m_znamkyDoplnokUvadzat)
                    {
                        // For V1 or V2, the complement is the other half's grade; it is stored
                        // with the current grade under the key "student_subject_type", for example
                        // "5_12_1", and the type is omitted for the behavior subject.
                        string KatDoplnok = null;
                        if (Kat == "V1")
                            KatDoplnok = "V2";
                        else if (Kat == "V2")
                            KatDoplnok = "V1";

                        if (KatDoplnok != null)
                        {
                            string doplnokKonk = znamkyRow[KatDoplnok].ToString();
                            if (doplnokKonk != "")
                            {
                                ZnamkaMesiac zm = new ZnamkaMesiac(doplnokKonk);
                                string znKat = zm.Znamka(0);
                                // If the other half has no main grade, neither table is updated
                                // for this key, so any earlier entry stays.
                                if (znKat != "")
                                {
                                    string kluc = string.Concat(studentID, "_", PredmetID);
                                    if (PredmetID != Const.PREDMET_SPRAVANIE_ID)
                                        kluc += "_" + ((int)TypID).ToString();

                                    string znTypStlpca = "", znTypDoplnok = "";
                                    if (Kat == "V1")
                                    {
                                        znTypStlpca = "Typ1";
                                        znTypDoplnok = "Typ2";
                                    }
                                    else if (Kat == "V2")
                                    {
                                        znTypStlpca = "Typ2";
                                        znTypDoplnok = "Typ1";
                                    }


                                    // Each stored grade is blanked when its own half's type code
                                    // does not match the column type.
                                    if (!LoadZnamkaSediTyp(znamkyRow[znTypDoplnok].ToString(), TypID))
                                        znKat = "";
                                    m_znamkyDoplnokPolrok[kluc] = znKat;

                                    ZnamkaMesiac zm2 = new ZnamkaMesiac(znamkyRow[Kat].ToString());
                                    string znKat2 = zm2.Znamka(0);

                                    if (!LoadZnamkaSediTyp(znamkyRow[znTypStlpca].ToString(), TypID))
                                        znKat2 = "";
                                    m_znamkyDoplnokTeraz[kluc] = znKat2;
                                }
                            }
                        }
													     
                    }
                }

			}
			else
			{

				// With no grades row, the subject cell is set to "" if that column exists.
				string kl = PredmetID.ToString();
                if (TypID != xTrPr.PredmetTyp.TypNedefinovany && PredmetID != Const.PREDMET_SPRAVANIE_ID)
					kl = kl+"_"+(int)TypID;

				if (newRow1.Table.Columns.Contains(kl))
					newRow1[kl]="";
                
			}
			// Absence data is loaded only in a single-subject view that is not the behavior
			// subject.
			if (!IsVsetkyPredmety() && SelectedPredmet != Const.PREDMET_SPRAVANIE_ID)
			{
				if (!IsPohladVysvedcenie())
				{
					// The record is keyed on the start date of the selected period with type
					// Absencia, and the row must have the chybanie_o and chybanie_n columns.
					MainDataSet.DochadzkaRow drow = m_Form.GetDataSet().
						Dochadzka.FindByDatumPredmetIDStudentIDTypYearID(GetObdobieZaciatokDatum(m_Form,m_SelectedObdobie,m_Form.m_CurrentYear),
                        PredmetID,studentID,(int)DochadzkaTab.TypZaznamu.Absencia,m_Form.m_CurrentYear);
					if (drow!=null)
					{
						newRow1["chybanie_o"]=drow["Ospr"].ToString();
						newRow1["chybanie_n"]=drow["Neosp"].ToString();
					}
				}

				if (IsPohladVysvedcenie() || !m_bPrint)
				{
					// The summary is built for SelectedPredmet rather than the PredmetID argument.
					ChybanieZiaka z = new ChybanieZiaka(
						m_Form,studentID,SelectedPredmet);
					newRow1["all@chybanie"]=z.GetSumar();
				}
			}	
		}

		#region SlovneHodnotenie
		private Hashtable m_stlpceNezaradeneNezobrazovat;
		#endregion
		#region ZnamkyKruzky 

		private Hashtable m_ZaujmovKruzokInyPolrok;
		#endregion
		#region Doplnok
		/// <summary>
		/// Both tables use the "student_subject_type" key built in LoadZnamka, and they are filled
		/// only when m_znamkyDoplnokUvadzat is true.
		/// </summary>
		public Hashtable m_znamkyDoplnokPolrok;
		public Hashtable m_znamkyDoplnokTeraz;
		public bool m_znamkyDoplnokUvadzat;
		public bool m_znamkyVysvedcenieUpozornenia;
		public Font m_znamkyDoplnokFont;

		#endregion
		#region Student
		public Hashtable m_studentVypocitanyProspech;
		public Hashtable m_studentVypocitanyPriemer;
		public Dictionary<string, TypProspechuZiakRok> m_studentKopia2typProspechu;
		private Hashtable m_student2rocnik;
		private Hashtable m_student2zus_stupen;
		private Hashtable m_studentHlavnyPredmet;
		#endregion
		#region Udalosti
		/// <summary>
		/// Maps an event ID to its grouped grid column; closing mode in LoadZnamkaMesiac reads it
		/// through Index.
		/// </summary>
		private Dictionary<int, ZnamkyDataGridStlpecUdalost> m_udalostiZoskupene;
		Dictionary<int, ZnamkyUdalost> m_udalostiVsetky;
		private List<ZnamkyDataGridStlpecUdalost> m_udalosti;
		private Dictionary<string, ZnamkyDataGridStlpecUdalost> m_udalostiStlpce;
		private Dictionary<int, bool> m_savingZnamkyPrazdneUdalosti;
		private int m_itemUdalostMenu_UdalostID;
		private int m_itemUdalostMenu_col;
		private int m_VcelickaMenu_StudentID;
		#endregion


        //--------------------------------------------------------------------
        public int SelectedTrieda
        {
            get { return m_SelectedTrieda; }
            set { m_SelectedTrieda = value; }
        }

        //--------------------------------------------------------------------
        private int m_selectedPredmetID;
        /// <summary>
        /// The setter resolves a display name: -1 gives "", 1 gives a fixed name, and any other ID
        /// gives the trimmed p_meno from the non-print dataset, or "??? " plus the ID when no row
        /// is found.
        /// </summary>
        public int SelectedPredmet
        {
            get { return m_selectedPredmetID; }
            set { m_selectedPredmetID = value;
                  m_selectedPredmetMeno = "";
                  if (m_selectedPredmetID == -1) return;
                  if (m_selectedPredmetID == 1) { m_selectedPredmetMeno = "Správanie"; return; }
                  MainDataSet.PredmetRow row = m_Form.GetNonPrintDataSet().Predmet.FindByPredmetID(m_selectedPredmetID);
                  if (row != null)
                      m_selectedPredmetMeno = row["p_meno"].ToString().Trim();
                  else
                      m_selectedPredmetMeno = "??? "+m_selectedPredmetID; 
            }
        }

        private string m_selectedPredmetMeno;
        private xTrPr.PredmetTyp m_selectedPredmetTypID;
        public xTrPr.PredmetTyp SelectedPredmetTyp
        {
            get { return m_selectedPredmetTypID; }
            set { m_selectedPredmetTypID = value; }
        }


        //--------------------------------------------------------------------
		public int m_Pohlad;
		/// <summary>
		/// Column 0 is a short code, column 1 is the period code read by GetPolrok and LoadZnamka,
		/// and column 2 is the display text. Row 4 has "V", for which KtoryJePolrok returns 0 and
		/// GetPolrok shows an error.
		/// </summary>
		public static readonly string[,] m_Kategorie = new String[,] { 
            {"1" ,"V1", "Hodnotenie za 1. rok"}				// 0
            ,{"2" ,"V2", "Hodnotenie za 2. rok"}				// 1
            ,{"m" ,"V1", "Hodnotenie za mesiace jesenného polroka"}		// 2
            ,{"m" ,"V2", "Hodnotenie za mesiace jarného polroka"}		// 3
            ,{"m" ,"V", "Hodnotenie za celý rok"}				// 4
            ,{"m" ,"V1", "Hodnotenie za 1. polrok"}				// 5 
            ,{"m" ,"V1", "Výsledky zo štvrtročného hodnotenia 1. stvrtroka"}	// 6
            ,{"m" ,"V2", "Výsledky zo štvrtročného hodnotenia 3. stvrtroka"}	// 7
            };

		private int m_pocetZnamkovychStlpcov;
		public int PocetZnamkovychStlpcov
		{
			get { return m_pocetZnamkovychStlpcov; }
		}
		/// <summary>
		/// True only for the six listed type codes.
		/// </summary>
		public static bool MaTypProspechuSlovneHodnotenie(int typProspechu)
		{
			return (typProspechu==16 || typProspechu==17
				|| typProspechu==14 || typProspechu==12
				|| typProspechu==21 || typProspechu==20);
		}
		/// <summary>
		/// False only for the seven listed type codes; every other value, including unknown ones,
		/// returns true.
		/// </summary>
		public static bool MaTypProspechuSpravanie(int typProspechu)
		{
            return !(typProspechu == 3 || typProspechu == 15
                || typProspechu == 10 || typProspechu==18
                || typProspechu == 9  || typProspechu==22
                || typProspechu == 23);
		}
		/// <summary>
		/// Three gates in order: the type must allow behavior, TriedaCiSkupina must be true, and
		/// the user must have read rights on the behavior subject for the selected class.
		/// </summary>
		public bool UkazatAjSpravanie()
		{
			bool ukazatAjSpravanie = MaTypProspechuSpravanie(m_nTypProspechu);
			if (!ukazatAjSpravanie) return ukazatAjSpravanie;
			
			if (!TriedaCiSkupina)
				return false;

			ukazatAjSpravanie = UserRights.IsRead(
				m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(SelectedTrieda, Const.PREDMET_SPRAVANIE_ID));
			return ukazatAjSpravanie;
		}


		/// <summary>
		/// All three grid options start enabled.
		/// </summary>
		bool m_bViemStudentPriemer = true, m_bPoradiePriemer = true, m_bVcelickyStlpec = true;

		#region Triggery grid eventov pre mouse over priemer etc.
		private Hashtable tooltipPriemerRiadokString = new Hashtable();
		private Hashtable tooltipPriemerStlpecString = new Hashtable();
		#endregion
	}
}
