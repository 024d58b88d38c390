/*
 * Lays out report tables from MainDataSet either on preview pages or as ExportInfo text. The
 * tables are one per Triedy row for the Ziaci, Predmet and Priebezne modes, one Dochadzka table
 * per Triedy row, and one cross table of Triedy by Predmety. PrintStart fills the report tables,
 * resets the cursor fields and calls the PrintStart* method of the mode. That method stores the
 * matching export in exportFunc and opens a preview whose PrintPage handler draws one page per
 * call. Each mode has a single PrintOrExport* method: with PrintPageEventArgs it draws, and with a
 * null one it appends rows to a StringBuilder. FitTextToRectangle shrinks, rewraps or rotates cell
 * text.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Microsoft.Win32;

namespace agenda2
{
	/// <summary>
	/// The constructor copies every option into fields, so the page and export methods read only
	/// those fields, the cursor fields and the data reached through m_Form. A later change to the
	/// controlKlasifikacia does not reach a run already started.
	/// </summary>
	public class PrintKlasifikacia : MyPrintDocument, MyExportableDocument
	{
        /// <summary>
        /// Marker kept in prev_i. In the Triedy layout it is stored there after the last Triedy row
        /// when m_ajRocnik is set. PrintOrExportPageTriedy then prints the rocnik rows and puts
        /// "ročníkov" instead of "tried" in the title.
        /// </summary>
        private const int TRIEDA_ROCNIK = 12345678; // pomocna konstanta pre typy

        /// <summary>
        /// m_Form is taken from m_report.m_Form, so the uses of m_Form and of m_report.m_Form reach
        /// the same form. m_report is also the owner of the preview dialog opened by
        /// PrintStartHelper.
        /// </summary>
        private frmChooseReport m_report;
        private MainForm m_Form;

        /// <summary>
        /// FillZnamkyDataSet fills this from a ZnamkyDataGrid for the current Triedy row. Its
        /// "tZnamky" table gives both the rows and the column names from which m_cols is built in
        /// the Ziaci and Predmet modes, and it is replaced for each accepted row.
        /// </summary>
        private DataSet m_DSZnamky;

        // aktualny stav tlace

        private int m_iStudent;
        /// <summary>
        /// Index of the next Triedy entry for GetNextTrieda to examine. It also moves past skipped
        /// entries, and the page methods set it back to 0 after the last entry, so a second preview
        /// pass or an export starts at the first row again.
        /// </summary>
        private int m_iTrieda;
        /// <summary>
        /// Index of the Triedy entry GetNextTrieda last accepted. GetStudentRows, the Priebezne
        /// column list and the per-student Dochadzka page read the current row through it.
        /// </summary>
        private int m_iCurrentTrieda;
        /// <summary>
        /// Text of the accepted row's "Meno" column, used in the page titles.
        /// </summary>
        private string m_iTriedaStr;
        private string m_sObdobie;
        /// <summary>
        /// Selected Predmet, or -1 for all. When it is set, GetNextTrieda skips Triedy rows without
        /// it, PrintStart loads its name for the title, and the Priemer and PoradiePriemer columns
        /// get wider.
        /// </summary>
        private int m_PredmetID;
        /// <summary>
        /// Type of m_PredmetID in the current Triedy row. GetNextTrieda refreshes it and
        /// FillZnamkyDataSet hands it to ZnamkyDataGrid; it keeps its last value when m_PredmetID
        /// is -1.
        /// </summary>
        private xTrPr.PredmetTyp m_PredmetTypID;
        /// <summary>
        /// Odbor filter as text, empty for none. Every use either passes it to int.Parse or
        /// compares it with an ID's ToString, so a non-empty value must be a plain whole number.
        /// </summary>
        private string m_odbor;
        private int m_TriedaID;
        /// <summary>
        /// PrintKlasifikaciaColumn entries for the table being laid out: header, source column,
        /// width, font and alignment. FillZnamkyDataSet rebuilds the list per Triedy row and
        /// PrintOrExportPagePriebezne rebuilds it per page. Entries with width -1 get their width
        /// when the first rows of a table are laid out.
        /// </summary>
        private ArrayList m_cols;

        // aktualne nastavenie klasifikacie

        private controlKlasifikacia.EnumKlasifikacia m_klasifikacia;
        /// <summary>
        /// m_ajPoctyZiakovVTriedach is read from the control's AjPoctyZnamokVTriedach property. In
        /// the Triedy layout it appends student counts to the row names and graded counts to the
        /// cells.
        /// </summary>
        private bool m_ajPoctyZiakovVTriedach;
        private bool m_ajUcitelovNaPredmet;
        private bool m_ajHodnoteniaIneMesiace;
        private bool m_podlaKatalogovehoCisla;
        private string m_infoNaOkraj;
        private bool m_sumarnaDochadzka;
        private bool m_ibaSkratkyPredmetov;
        private bool m_predmetyAbecedne;
        private bool m_ajRocnik;
        private controlKlasifikacia.EnumPriebezne m_priebezneDetail;
        private bool m_priebezneAjUzavretaZnamka;

        /// <summary>
        /// PrintStart clears this, and PrintStartHelper creates a new document with the mode's
        /// PrintPage handler attached.
        /// </summary>
        private PrintDocument printDoc;

        /// <summary>
        /// The frmChooseReport gives the MainForm and owns the preview dialog; everything else is
        /// read from the controlKlasifikacia right away.
        /// </summary>
        public PrintKlasifikacia(frmChooseReport report, controlKlasifikacia Klasifikacia)
        {
            m_report = report;
            m_Form = m_report.m_Form;
            m_klasifikacia = Klasifikacia.Klasifikacia;
            m_ajPoctyZiakovVTriedach = Klasifikacia.AjPoctyZnamokVTriedach;
            m_ajUcitelovNaPredmet = Klasifikacia.AjUcitelovNaPredmet;
            m_ajHodnoteniaIneMesiace = Klasifikacia.AjHodnoteniaIneMesiace;
            m_podlaKatalogovehoCisla = Klasifikacia.podlaKatalogovehoCisla;
            m_infoNaOkraj = Klasifikacia.InfoOkraj;
            // The DochadzkaPredmetTriedy mode reuses the Triedy layout, and this flag alone
            // switches PrintOrExportPageTriedy from Priemer values to Dochadzka sums.
            m_sumarnaDochadzka = Klasifikacia.Klasifikacia == controlKlasifikacia.EnumKlasifikacia.DochadzkaPredmetTriedy;
            m_ibaSkratkyPredmetov = Klasifikacia.IbaSkratkyPredmetov;
            m_predmetyAbecedne = Klasifikacia.PredmetyAbecedne;
            // The rocnik page is only offered in Triedy mode. In DochadzkaPredmetTriedy mode it
            // stays off even when the control's rocnik option is on.
            m_ajRocnik = Klasifikacia.rocnik && Klasifikacia.Klasifikacia == controlKlasifikacia.EnumKlasifikacia.Triedy;
            m_priebezneDetail = Klasifikacia.PriebezneDetail;
            m_priebezneAjUzavretaZnamka = Klasifikacia.PriebezneAjUzavretaZnamka;
            m_PredmetID = Klasifikacia.PredmetID;
            m_odbor = Klasifikacia.Odbor;
            m_sObdobie = Klasifikacia.Obdobie;
            // Each run writes its period, mode, Predmet and odbor to the run log.
            MainTools.Tools.EvidujRunLog("PrintKlasifikacia: " + m_sObdobie + "," + Klasifikacia.Klasifikacia + "," + m_PredmetID + "," + m_odbor);
        }

        /// <summary>
        /// Predmet name for the "Predmet:" part of the title. PrintStart fills it only when
        /// m_PredmetID is not -1; while it is empty, that part is left out.
        /// </summary>
        private string m_sPredmet = "";

        /// <summary>
        /// Fills m_DSZnamky for one Triedy row and derives m_cols from it. ZnamkyDataGrid gets the
        /// period, Predmet, type and odbor. When it has no Znamky columns the method returns false
        /// and leaves m_DSZnamky and m_cols as they were, so GetNextTrieda skips the row. Otherwise
        /// m_iStudent is reset, event columns move behind their Predmet column, and each remaining
        /// name becomes a column entry.
        /// </summary>
        private bool FillZnamkyDataSet(int triedaID)
		{
			ZnamkyDataGrid grid = new ZnamkyDataGrid(m_report.m_Form, true);
			grid.SelectedTrieda = triedaID;
            grid.SelectedObdobie = m_sObdobie;
            grid.SelectedPredmet = m_PredmetID;
            grid.SelectedPredmetTyp = m_PredmetTypID;

            grid.SetOdbor(m_odbor);

            // With m_ajHodnoteniaIneMesiace set, the grid also adds event columns from other
            // months; the reordering below places them beside their Predmet column.
            grid.PridajSparovaneUdalostiZaVsetkyMesiace = m_ajHodnoteniaIneMesiace;

			grid.FillDataGrid();

            // The fields below are only touched after this test, so a rejected row leaves the
            // previously accepted row's data in place.
            if (grid.PocetZnamkovychStlpcov == 0)
                return false;

            m_DSZnamky = grid.m_DSZnamky;

            // A new table starts at its first row. The page methods also recompute the flexible
            // widths only while m_iStudent is 0.
            m_iStudent = 0;

			// FillPredmet runs before the GetPredmetSkratka lookups in the default case below.
			m_report.m_Form.m_DataManag.FillPredmet();

            // Both fonts are shared by every column built in this call; only StudentName uses the
            // bold one.
            Font normalFont = new Font("Arial", 9);
            Font boldFont = new Font("Arial", 9, FontStyle.Bold);

            // zoradenie stlpcov znamok tak, aby sa hned za znamkou priemerneho predmetu umiestnili znamky udalosti
            // priradene tomuto predmetu

            int koliko = m_DSZnamky.Tables["tZnamky"].Columns.Count;
            // znames starts in table order and is rearranged in place. Trace with [StudentName,
            // 12, 7, 12#3]: at index 3 the prefix "12" is found at index 1. Index 2 moves one
            // place right, giving [StudentName, 12, 7, 7]. Then 12#3 is written at index 2, giving
            // [StudentName, 12, 12#3, 7].
            string[] znames = new string[koliko];
			for (int col = 0; col < koliko; col++)
			{
				znames[col] = m_DSZnamky.Tables["tZnamky"].Columns[col].ColumnName;
                int pos = znames[col].IndexOf('#');
                
                // A "#" after the first character marks a column that belongs to the column named
                // by the text before it. A pos of 0 or -1 leaves the column where it is.
                if (pos > 0)
                {
                    // je to stlpec sparovany k udalosti

                    string pred = znames[col].Substring(0, pos);
                    // najdem stlpec, kde je predmet
                    for (int c = 0; c < col; c++)
                    {
                        // Only earlier positions are searched, so an event column whose base
                        // column comes later stays in place. Several event columns of one base are
                        // each put directly behind it, so [12, 12#1, 12#2] ends as [12, 12#2,
                        // 12#1].
                        if (znames[c] == pred)
                        {
                            // tento stlpec sa nachadza na pozicii c, treba posunut sucasny stlpec na poziciu c+1,
                            // a este o jedno dalej vsetky stlpce od c+1 po col-1
                            string nazVymen = znames[col];
                            for (int c2 = col; c2 > c+1; c2--)
                            {
                                znames[c2] = znames[c2 - 1];
                            }
                            znames[c + 1] = nazVymen;
                            // The shift only moves entries up to col, so the names after col are
                            // untouched and the outer loop still visits each of them.
                            break;
                        }
                    }
                }
            }
            
			// m_cols gets entries in the reordered sequence, so both printed and exported columns
			// follow znames.
			m_cols = new ArrayList();
            // aktualizovanie suradnic vsetkych definovanych objektov
            
            for (int col = 0; col < koliko; col++)
            {
                string aColName = znames[col];
                
                // The helper names listed first get no column. Known names get a fixed width, and
                // "1" and every other name get -1, meaning they share the width left over. The
                // last argument is the alignment, which the page methods map as -1 near, 0 centred
                // and 1 far.
                switch (aColName)
                {
                    case "p_zaujmovkruzok":
                    case "p_vysvedeniedolozka":
                    case "StudentID":
                    case "OdborID":
                    case "Kopia":
                    case "RocnikStupen":
                        break;
                    case "StudentName":
                        m_cols.Add(new PrintKlasifikaciaColumn("Meno", aColName, 150, boldFont, -1));
                        break;
                    case "StudentPor":
                        m_cols.Add(new PrintKlasifikaciaColumn("Číslo", aColName, 40, normalFont, 1));
						break;
					case "p_prospech":
                        m_cols.Add(new PrintKlasifikaciaColumn("Prospech", aColName, 40, normalFont, 0));
						break;
					case "p_ospravedlnene":
                        m_cols.Add(new PrintKlasifikaciaColumn("Ospr.", aColName, 50, normalFont, 0));
						break;
					case "p_neospravedlnene":
                        m_cols.Add(new PrintKlasifikaciaColumn("NeOspr.", aColName, 30, normalFont, 0));
						break;
					case "p_ospravedlnene_teoria":
                        m_cols.Add(new PrintKlasifikaciaColumn("Ospr.\nteória", aColName, 50, normalFont, 0));
						break;
					case "p_neospravedlnene_teoria":
                        m_cols.Add(new PrintKlasifikaciaColumn("NeOspr.\nteória", aColName, 30, normalFont, 0));
						break;
					case "p_ospravedlnene_prax":
                        m_cols.Add(new PrintKlasifikaciaColumn("Ospr.\nprax", aColName, 50, normalFont, 0));
						break;
					case "p_neospravedlnene_prax":
                        m_cols.Add(new PrintKlasifikaciaColumn("NeOspr.\nprax", aColName, 30, normalFont, 0));
						break;
					case "Priemer":
                        // Both Priemer and PoradiePriemer grow from 30 to 50 when one Predmet is
                        // selected; the two conditions are written the opposite way round but give
                        // the same widths.
                        m_cols.Add(new PrintKlasifikaciaColumn("Priemer", aColName, m_PredmetID != -1 ? 50 : 30, normalFont, 0));
						break;
					case "PoradiePriemer":
                        m_cols.Add(new PrintKlasifikaciaColumn("Poradie", aColName, m_PredmetID == -1 ? 30 : 50, normalFont, 1));
						break;
					case "PriebeznyUzaver":
                        m_cols.Add(new PrintKlasifikaciaColumn("Priebežne\nuzatvorená\nznámka", aColName, 30, normalFont, 0));
						break;
                    case "chybanie_o":
                        m_cols.Add(new PrintKlasifikaciaColumn("Vymeškané\nhodiny\nOsprav.", aColName, 50, normalFont, 0));
						break;
                    case "chybanie_n":
                        m_cols.Add(new PrintKlasifikaciaColumn("Vymeškané\nhodiny\nNeospr.", aColName, 50, normalFont, 0));
						break;
                    case "chybanie":
                        m_cols.Add(new PrintKlasifikaciaColumn("Vymeškané\nhodiny", aColName, 50, normalFont, 0));
						break;
                    case "all@chybanie":
                        m_cols.Add(new PrintKlasifikaciaColumn("Vymeškané\nhodiny spolu", aColName, 50, normalFont, 0));
						break;
                    case "1":
                        // The column named "1" becomes the "Spr" column with flexible width.
                        m_cols.Add(new PrintKlasifikaciaColumn("Spr", aColName, -1, normalFont, 0));
                        break;
                        
                    default:

                        {
                            // Any other name is read as a Znamky column. An "all@" prefix is
                            // dropped, the text before the first "_" or "#" is parsed as a
                            // PredmetID, and its skratka becomes the header. For "all@15_2#4" the
                            // PredmetID is 15, and the text after the "#" gives event ID 4.
                            string colName = aColName;

                            string nazovZnamky = colName;

                            // Any exception inside this block is swallowed, for example int.Parse
                            // on a non-numeric name or reading from a missing event row. The
                            // header then keeps whatever nazovZnamky held at that moment, usually
                            // the raw column name.
                            try
                            {
                                string checkNazov = colName;

                                if (checkNazov.StartsWith("all@"))
                                    checkNazov = checkNazov.Substring("all@".Length);

                                int pos = checkNazov.IndexOfAny(new char[] { '_', '#' });
                                if (pos > 0) 
                                    checkNazov = checkNazov.Substring(0, pos);

                                int predmetID = int.Parse(checkNazov);
                                string skratka = m_report.m_Form.m_DataManag.GetPredmetSkratka(predmetID);                                    
                                
                                pos = nazovZnamky.IndexOf('#');
                                if (pos >= 0) 
                                {
                                    int udalostID = int.Parse(nazovZnamky.Substring(pos+1));
                                    // Event ID 0 holds the Znamky that belong to no event and gets
                                    // the fixed header "Nezaradené".
                                    if (udalostID == 0)
                                    {
                                        nazovZnamky = "Nezaradené";
                                    }
                                    else
                                    {
                                        MainDataSet.ZnamkyUdalostRow udalostRow = m_report.m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalostID);
                                        nazovZnamky = udalostRow["p_meno"].ToString();                                        
                                        // With one Predmet selected, the event name is shown
                                        // alone. Otherwise the header is skratka, "-" and the
                                        // event name, so events of different Predmety remain
                                        // distinguishable.
                                        if (m_PredmetID <= 0)
                                        {
                                            // pri priemere sa nazov udalosti nepoklada za skratku predmetu
                                            nazovZnamky = skratka + "-" + nazovZnamky;
                                        }
                                    }
                                }
                                else
                                {
                                    // stlpec predmetov
                                    nazovZnamky = skratka;
                                }
                            }
                            catch
                            {
                            }

                            // ina znamka                        
                            m_cols.Add(new PrintKlasifikaciaColumn(nazovZnamky, aColName, -1, normalFont, 0));
                        }
                        break;
                }                
            }

            // Returning true tells GetNextTrieda that m_DSZnamky and m_cols now describe the row
            // it is accepting.
            return true;
		}

		/// <summary>
		/// Starts one print run. It reads the preferences and fills the report tables between one
		/// SafeOpenConnection and SafeCloseConnection pair, adding Dochadzka, Vysvedcenie and extra
		/// Student data only for the modes that read them. It then resets the cursors, loads Triedy
		/// and calls the PrintStart* method of the mode, which stays in the modal preview until it
		/// closes.
		/// </summary>
		public void PrintStart()
		{	
			// Preferences load first because the pref_ flags read here and in the page methods
			// live in DataFormat.
			DataFormat.InitPreferencie(m_Form);

			printDoc = null;

            // The value returned here goes back to SafeCloseConnection, so every table fill must
            // stay between these two calls.
            bool formConnRetval = m_Form.m_DataManag.SafeOpenConnection();

			m_report.m_Form.m_DataProp.FillReportTable("Trieda", true);
			m_report.m_Form.m_DataProp.FillReportTable("Znamky", false);
			m_report.m_Form.m_DataProp.FillReportTable("ZnamkyUdalost", false);
			m_report.m_Form.m_DataProp.FillReportTable("Predmet", false);
			m_report.m_Form.m_DataProp.FillReportTable("Student", false);
			m_report.m_Form.m_DataProp.FillReportTable("StudentPredmet", false);
			m_report.m_Form.m_DataProp.FillReportTable("Odbor", false);

            // Dochadzka is loaded only for the two modes built from it: DochadzkaPredmetTriedy
            // (m_sumarnaDochadzka) and DochadzkaPredmetZiaci.
            if (m_sumarnaDochadzka || (m_klasifikacia == controlKlasifikacia.EnumKlasifikacia.DochadzkaPredmetZiaci))
            {
                m_report.m_Form.m_DataProp.FillReportTable("Dochadzka", false);
            }

            if ((m_klasifikacia == controlKlasifikacia.EnumKlasifikacia.DochadzkaPredmetZiaci) ||
                (m_klasifikacia == controlKlasifikacia.EnumKlasifikacia.Triedy))
            {
                // Vysvedcenie rows are loaded only when a vysvedcenie period is chosen and at
                // least one of the two zapocitat_neklasifikovanych preferences is off.
                if (!DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych ||
                    !DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka)
                {
                    if (ZnamkyDataGrid.IsPohladVysvedcenie(m_sObdobie))
                    {
                        m_Form.m_DataManag.FillVysvedcenie();
                    }
                }
            }

            if ((m_klasifikacia == controlKlasifikacia.EnumKlasifikacia.DochadzkaPredmetZiaci) ||
                (m_klasifikacia == controlKlasifikacia.EnumKlasifikacia.Priebezne))
            {
                // The two modes that select their students straight from the Student table get
                // FillStudentWithExtra.
                m_Form.m_DataManag.FillStudentWithExtra();
            }

            m_Form.m_DataManag.SafeCloseConnection(formConnRetval);

			// The Triedy and page cursors restart here. m_iStudent is reset later, by
			// FillZnamkyDataSet, or by GetNextTrieda in Priebezne mode.
			m_iTrieda = 0;
			m_iCurrentTrieda = 0;
			m_iStrana = 0;

			if (m_PredmetID != -1)
				m_sPredmet = m_report.m_Form.m_DataManag.GetPredmetName(m_PredmetID);

			// Triedy is fixed for the whole run; every cursor and page method indexes into it.
			Triedy = m_Form.m_DataManag.GetTriedyZoznam(false);

			// A mode without a case here opens no preview and leaves exportFunc unchanged.
			switch(m_klasifikacia)
			{
				case controlKlasifikacia.EnumKlasifikacia.Ziaci:
					PrintStartZiaci();
					break;
				case controlKlasifikacia.EnumKlasifikacia.Priebezne:
					PrintStartPriebezne();
					break;
				case controlKlasifikacia.EnumKlasifikacia.DochadzkaPredmetZiaci:
					PrintStartDochadzkaPredmetZiaci();
					break;
				case controlKlasifikacia.EnumKlasifikacia.Triedy:
				case controlKlasifikacia.EnumKlasifikacia.DochadzkaPredmetTriedy:
					PrintStartTriedy();
					break;
				case controlKlasifikacia.EnumKlasifikacia.Predmet:
					PrintStartPredmet();
					break;
			}
		}

        /// <summary>
        /// Builds the PrintDocument with margins of 50 at top and bottom and 75 at left and right,
        /// in landscape, with the mode's PrintPage handler. ShowDialog is modal, so PrintStart
        /// returns only after the preview closes. The preview calls the handler for each page until
        /// HasMorePages is false.
        /// </summary>
        private void PrintStartHelper(string documentName, PrintPageEventHandler eventHandler)
        {
            MyPrintPreviewDialog printDialog = new MyPrintPreviewDialog(m_Form, this);
            printDoc = new PrintDocument();
            printDoc.DocumentName = documentName;
            printDoc.DefaultPageSettings.Margins.Top = 50;
            printDoc.DefaultPageSettings.Margins.Bottom = 50;
            printDoc.DefaultPageSettings.Margins.Left = 75;
            printDoc.DefaultPageSettings.Margins.Right = 75;
            MainTools.Tools.PatchPrintDocumentLandscape(printDoc, true);
            // With pref_korigovat_tlac the document is given a StandardPrintController instead of
            // the one it would use by default.
            if (DataFormat.pref_korigovat_tlac)
                printDoc.PrintController = new System.Drawing.Printing.StandardPrintController();
            printDoc.PrintPage += eventHandler;
            printDialog.Document = printDoc;
            printDialog.ShowDialog(m_report);
        }

        /// <summary>
        /// Shape of the Export* methods: each writes its tables into the StringBuilder through the
        /// ExportInfo helpers.
        /// </summary>
        delegate void ExportFuncDelegate(StringBuilder sb, ExportInfo ei);
        /// <summary>
        /// Each PrintStart* method sets this to the export of the same mode. Export returns an
        /// empty string while it is still null.
        /// </summary>
        ExportFuncDelegate exportFunc = null;

        /// <summary>
        /// Priprava tlace klasifikacie zo triedy podla ziakov a zadefinovaneho obdobia
        /// </summary>
        private void PrintStartZiaci()
        {
            // The Ziaci and Predmet modes share their page and export methods; only the document
            // name differs here.
            exportFunc = new ExportFuncDelegate(ExportPageKlasifikacia);
            PrintStartHelper("Klasifikácia žiakov", PrintPageKlasifikacia);
        }

        /// <summary>
        /// Priprava tlace priebeznej klasifikacie zo triedy podla zoznamu ziakov a zadefinovaneho obdobia
        /// </summary>
        private void PrintStartPriebezne()
        {
            // Priebezne mode builds its student list from the Student table, and on each page its
            // columns from the Triedy row's Predmety, instead of from ZnamkyDataGrid.
            exportFunc = new ExportFuncDelegate(ExportPagePriebezne);
            PrintStartHelper("Priebežná klasifikácia žiakov", PrintPagePriebezne);
        }

        private int YearID;
        /// <summary>
        /// prev_i is a cursor shared by two layouts. In DochadzkaPredmetZiaci it is the first
        /// student row still to print for the current Triedy row. In the Triedy layout it is the
        /// first Triedy index of the next page, or TRIEDA_ROCNIK. 0 means a fresh start.
        /// </summary>
        private int prev_i = 0;

        public void PrintStartDochadzkaPredmetZiaci()
        {
            YearID = m_report.m_Form.m_CurrentYear;
            // prev_i must be 0 before the first page; otherwise that page would continue a row
            // instead of fetching the first Triedy row.
            prev_i = 0;
            exportFunc = new ExportFuncDelegate(ExportPageDochadzkaPredmetZiaci);
            PrintStartHelper("Dochádzka po predmetoch", PrintPageDochadzkaPredmetZiaci);
        }

        /// <summary>
        /// Predmety that form the table columns. PrintStartTriedy builds all of them across Triedy
        /// once; the per-student Dochadzka page rebuilds the current row's Predmety on every page.
        /// </summary>
        MainDataSet.PredmetRow[] Predmety;

        public void PrintStartTriedy()
		{
            // Passing null gives the union over all Triedy rows, so every row of the cross table
            // shares one column set. Cells of Predmety a row lacks are crossed out.
            Predmety = PredmetyPoradie(null);

            YearID = m_report.m_Form.m_CurrentYear;
            prev_i = 0;
            exportFunc = new ExportFuncDelegate(ExportPageTriedy);
            // The DochadzkaPredmetTriedy mode also comes here; m_sumarnaDochadzka selects the
            // document name and the cell content.
            PrintStartHelper(m_sumarnaDochadzka ? "Dochádzka po predmetoch" : "Klasifikácia tried", PrintPageTriedy);
		}

        private void PrintStartPredmet()
        {
            exportFunc = new ExportFuncDelegate(ExportPageKlasifikacia);
            PrintStartHelper("Klasifikácia predmetu", PrintPageKlasifikacia);            
        }

        /// <summary>
        /// PrintStart loads this once from GetTriedyZoznam(false); m_iTrieda, m_iCurrentTrieda and
        /// prev_i all index into it.
        /// </summary>
        private MainDataSet.TriedaRow[] Triedy;

        /// <summary>
        /// Results of DochadzkaPredmetuVTriede, keyed by "PredmetID#TriedaID". The date range and
        /// the odbor are not part of the key, and a null result is stored and returned like any
        /// other.
        /// </summary>
        Hashtable dochPredmetTriedaCache = new Hashtable();

        /// <summary>
        /// Advances m_iTrieda to the next usable Triedy row and makes it current. A row is skipped
        /// when the selected Predmet is undefined in it, when FillZnamkyDataSet finds no Znamky
        /// columns (Ziaci and Predmet modes), or when an odbor filter leaves no row with a positive
        /// StudentID. It returns false once the list is used up; otherwise m_iTriedaStr and
        /// m_TriedaID describe the accepted row.
        /// </summary>
        private bool GetNextTrieda()
        {
            MainDataSet.TriedaRow triedaRow;

            while (true)
            {
                if (Triedy.Length <= m_iTrieda)
                    return false;

                triedaRow = Triedy[m_iTrieda];
                m_iCurrentTrieda = m_iTrieda;
                // m_iTrieda moves on before any test, so a rejected row is not examined again in
                // this pass.
                m_iTrieda++;

                if (m_PredmetID != -1)
                {
                    // This local string holds the row's encoded Predmet list and hides the
                    // Predmety field within this block.
                    string Predmety = triedaRow["p_Predmety"].ToString();
                    TriedaPredmet tp = new TriedaPredmet(m_report.m_Form);
                    tp.InitFromString(Predmety);

                    // The type found here reaches ZnamkyDataGrid through m_PredmetTypID, so it has
                    // to be set before FillZnamkyDataSet runs below.
                    m_PredmetTypID = tp.GetPredmetTyp(m_PredmetID);
                    if (m_PredmetTypID == xTrPr.PredmetTyp.TypNedefinovany)
                        continue;
                }

                bool retval = true;
                // The per-student Dochadzka mode needs no Znamky grid. Priebezne needs none
                // either, but it resets its student cursor here, because in the other modes
                // FillZnamkyDataSet does that.
                if (m_klasifikacia == controlKlasifikacia.EnumKlasifikacia.DochadzkaPredmetZiaci)
                    retval = true;
                else
                if (m_klasifikacia == controlKlasifikacia.EnumKlasifikacia.Priebezne)
                {
                    retval = true;
                    m_iStudent = 0;
                }
				else
                    retval = FillZnamkyDataSet(triedaRow.TriedaID);

                if (!retval)
                    continue;

                // With an odbor filter, a row with no matching student is skipped. GetStudentCount
                // reads the Student table in Priebezne mode and m_DSZnamky otherwise.
                if (m_odbor != "")
                {
                    if (GetStudentCount() == 0)
                        continue;
                }

                break;
            }

            // Only an accepted row sets the title name and TriedaID. After a false return, both
            // keep the values of the last accepted row.
            m_iTriedaStr = triedaRow["Meno"].ToString();
            m_TriedaID = triedaRow.TriedaID;
            return true;
        }

        /// <summary>
        /// True when no Triedy index remains after the current one. It looks at the index only, so
        /// it is false even when GetNextTrieda would skip every remaining row.
        /// </summary>
        private bool IsTriedaLast()
        {
            if (Triedy.Length <= m_iTrieda)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the rows to lay out for the current Triedy row. In Priebezne mode these are
        /// Student rows of its TriedaID, sorted by name or catalog number, limited to m_odbor, with
        /// rows FiltrujOdidenehoZiaka rejects removed. In every other mode they are all rows of
        /// m_DSZnamky's "tZnamky" table in table order, summary rows included.
        /// </summary>
        private DataRow[] GetStudentRows()
        {
            if (m_klasifikacia == controlKlasifikacia.EnumKlasifikacia.Priebezne)
            {
                // podla zoznamu ziakov

                MainDataSet.TriedaRow triedaRow = Triedy[m_iCurrentTrieda];
                string sortOption = "p_priezvisko,p_meno,p_cislo_katalogu";

                // ak je definovane zotriedenie podla katalogoveho cisla
                if (m_podlaKatalogovehoCisla)
                    sortOption = "p_cislo_katalogu,p_priezvisko,p_meno";

                // The sort string puts the catalog number first when m_podlaKatalogovehoCisla is
                // set; otherwise rows sort by surname, name, then catalog number.
                MainDataSet.StudentRow[] srows = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID=" + triedaRow.TriedaID, sortOption);

                // ak je zadany odbor, vyhodnotit odbor z potenciala (cez odboronu triedu)
                ArrayList sa = new ArrayList();
                int odbor;
                foreach (MainDataSet.StudentRow sr in srows)
                {
                    if (m_odbor != "")
                    {
                        odbor = 0;
                        if (!sr.IsOdborIDNull())
                            odbor = sr.OdborID;
                        // A student without an OdborID takes the Triedy row's odbor. When neither
                        // has one the value stays 0, which matches only an m_odbor of "0".
                        if (odbor == 0 && triedaRow != null && !triedaRow.IsOdborIDNull())
                            odbor = triedaRow.OdborID;

                        // The comparison is on text, so an m_odbor of "7" matches OdborID 7, but
                        // "07" or " 7" would not.
                        if (odbor.ToString() != m_odbor)
                            continue;
                    }

                    if (m_Form.FiltrujOdidenehoZiaka(sr, m_sObdobie, PrerusenieParameter.ZOZNAM_ZIAKOV))
                        continue;

                    sa.Add(sr);
                }

                // The kept rows are copied into a plain DataRow array, so both branches return the
                // same type.
                DataRow[] drows = new DataRow[sa.Count];
                for (int i = 0; i < drows.Length; i++)
                {
                    drows[i] = (DataRow)sa[i];
                }

                return drows;
            }
            else
            {
                // podla stlpcov
                DataRowCollection rows = m_DSZnamky.Tables["tZnamky"].Rows;

                // prekopirovat do pola
                DataRow[] drows = new DataRow[rows.Count];
                for (int i = 0; i < drows.Length; i++)
                {
                    drows[i] = rows[i];
                }

                return drows;
            }
        }

        /// <summary>
        /// Counts rows with StudentID above 0, so summary rows with IDs such as -1 or -4 are not
        /// counted. The cast needs a non-null int StudentID in every row.
        /// </summary>
        private int GetStudentCount()
        {
            int count = 0;
            foreach (DataRow dr in GetStudentRows())
            {
                int studentID = (int)dr["StudentID"];
                if (studentID > 0)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Short form with wrap off: text that is too wide is only shrunk, never rewrapped.
        /// </summary>
        public static void FitTextToRectangle(Graphics g, string text, Font font, Brush brush, RectangleF rect, StringFormat format)
        {
            FitTextToRectangle(g, text, font, brush, rect, format, false);
        }

        /* zmensuje pismo tak, aby sa to zmestilo do obdlznika (kvoli rotacii absolutne obdlzniky...)
         * wrap == true znamena ze sa bude zalamovat text na 2.. riadky, pri false sa pismo (velke) bude zmensovat
         * len na jeden riadok */
        public static void FitTextToRectangle(Graphics g, string text, Font font, Brush brush, RectangleF rect, StringFormat format, bool wrap)
        {
            // Text with DirectionVertical is drawn about the rect's centre, turned by 180 degrees
            // so it reads upward. If the text, measured flat and wrapped at three times the rect
            // height, is taller than the rect is wide, a single 70% font is used; there is no
            // further shrinking. Other formats go to the full overload with debug off.
            if ((format.FormatFlags & StringFormatFlags.DirectionVertical) == StringFormatFlags.DirectionVertical)
            {
                g.TranslateTransform(
                    rect.X + rect.Width /2,
                    rect.Y + rect.Height /2);
                g.RotateTransform(180);
                try
                {
                    bool allocedFont = false;
                    // The measured height is how thick the turned text lies across the cell, which
                    // is why it is compared with rect.Width.
                    if (g.MeasureString(text, font, (int)(rect.Height * 3)).Height > rect.Width)
                    {
                        Font oldFont = font;
                        Font newFont = new Font(oldFont.Name, oldFont.Size * 0.7f, oldFont.Style);
                        font = newFont;
                        allocedFont = true;
                    }
                    g.DrawString(text, font, Brushes.Black, new RectangleF(-rect.Width / 2, -rect.Height / 2, rect.Width, rect.Height), format);
                    // Only the font created here is disposed; the caller's font stays usable.
                    if (allocedFont)
                        font.Dispose();
                }
                catch (Exception ex)
                {
                    MainTools.Tools.EvidujRunLog(ex.ToString());
                    MainTools.Tools.EvidujRunLog("FTTR: vertical: " + text);
                }
                // ResetTransform goes back to the identity matrix, so any transform the caller had
                // set on g is dropped as well. The rotated branch of the next overload does the
                // same.
                g.ResetTransform();
            }
            else
            {
                FitTextToRectangle(g, text, font, brush, rect, format, wrap, false);
            }
        }

        /// <summary>
        /// Draws text fitted into rect. A tall, narrow rect first turns the drawing by -90 degrees.
        /// The text is measured against a layout ten times the rect width. On overflow, up to 20
        /// rounds follow; each first tries a rewrap at ",", " " or ";" (only with wrap) and
        /// otherwise scales the font by 0.9. After 20 rounds a 9pt font is near 1.1pt (9 × 0.9^20)
        /// and is drawn whether it fits or not.
        /// </summary>
        public static void FitTextToRectangle(Graphics g, string text, Font font, Brush brush, RectangleF rect, StringFormat format, bool wrap, bool debug)
        {
            if (rect.Width > 0 //ak je rect sirka nenulova
                && (rect.Width * 2 < rect.Height) // a ak je vyska mnohokratne vacsia nez sirka
                && text.Length > 2) // a ak je text viac nez 2 pismena
            {
                g.TranslateTransform(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                g.RotateTransform(-90);
                RectangleF ownRect = new RectangleF(-rect.Height / 2, -rect.Width / 2, rect.Height, rect.Width);
                // After the swap the rect is at least twice as wide as it is high, so the
                // recursive call cannot turn again. Example: a 20 by 60 rect becomes a 60 by 20
                // rect centred on the origin, and the text runs from bottom to top.
                FitTextToRectangle(g, text, font, brush, ownRect, format, wrap, debug);
                g.ResetTransform();
                return;
            }

            try
            {
                SizeF oldSize = rect.Size;
                bool hasCRLFs = text.Contains("\n");
                // A width ten times the rect lets MeasureString report the text's natural width
                // instead of wrapping at the cell edge. The height is widened only for text that
                // contains line breaks.
                SizeF stringSize = new SizeF(oldSize.Width*10, hasCRLFs ? oldSize.Height*10 : oldSize.Height);
                SizeF fontSize = g.MeasureString(text, font, stringSize, format);
                // For single-line text without wrap, the height test uses one line height of the
                // font, so only width forces shrinking unless the font is taller than the cell.
                if (!hasCRLFs && !wrap)
                    fontSize.Height = font.GetHeight();

                /*** wrap of carriage returns ***/
                string[] crSplit = null;
                // crSplit is built only when wrapping is allowed; otherwise it stays null and the
                // rounds below only shrink the font.
                if (wrap)
                    crSplit = text.Trim().Split(new char[] {'\n'});

                // Rewrapping and shrinking run only when the first measurement overflows; text
                // that fits is drawn by the else branch in the caller's font.
                if (fontSize.Width > oldSize.Width || fontSize.Height > oldSize.Height)
                {
                    bool allocedFont = false;
                    for (int k = 0; k < 20; k++)
                    {
                        if (wrap && font.GetHeight() > 0 && crSplit != null)
                        {
                            // The number of whole lines of the current font that fit the rect; a
                            // height of 40 with a line height of 13 gives 3. It is recomputed each
                            // round, so a smaller font allows more lines.
                            int allowedLines = (int)(oldSize.Height / font.GetHeight());
                            /* zistili, ze pocet vstupnych riadkov je mensi nez mozny pocet riadkov v rectangli */
                            if (crSplit.Length < allowedLines)
                            {
                                StringBuilder formedString = new StringBuilder();
                                /* kolkokrat moze prist CR v celkovom vystupnom vysledne */
                                int possibleCrs = allowedLines - crSplit.Length;

                                bool success = true;

                                ArrayList workingList = new ArrayList();
                                for (int k2 = 0; k2 < crSplit.Length; k2++)
                                    workingList.Add(crSplit[k2].Trim());
                                // Each pass takes the first pending line. A line that is too wide
                                // is cut at its last break point that fits, and the rest goes back
                                // to the front, where it can be cut again while breaks remain.
                                while (workingList.Count > 0)
                                {
                                    string working = (string)workingList[0];
                                    workingList.RemoveAt(0);

                                    SizeF currentFontSize = g.MeasureString(working, font, stringSize, format);
                                    if (currentFontSize.Width > oldSize.Width)
                                    {
                                        /* riadok sa nezmesti a uz nie je mozne pridat dalsi riadok */
                                        if (possibleCrs <= 0 || working.Length < 2)
                                        {
                                            success = false;
                                            break;
                                        }

                                        /* najdi miesto, kde sa da riadok zalomit */
                                        int lastPos = 0;
                                        // ctr marks a cut directly after a ",", " " or ";". The
                                        // scan keeps the longest prefix that still fits and stops
                                        // at the first one that is too wide. For "aa, bb, cc" it
                                        // tries "aa,", "aa, ", "aa, bb," and so on.
                                        for (int ctr = 1; ctr < working.Length; ctr++)
                                        {
                                            if (working[ctr - 1] == ',' || working[ctr - 1] == ' ' || working[ctr - 1] == ';')
                                            {
                                                string subWorking = working.Substring(0, ctr);
                                                SizeF currentSize = g.MeasureString(subWorking, font, stringSize, format);

                                                if (currentSize.Width > oldSize.Width)
                                                    break;
                                                else
                                                    lastPos = ctr;
                                            }
                                        }

                                        // No break point fits (lastPos stays 0), so this rewrap
                                        // fails and the round goes on to shrink the font.
                                        if (lastPos == 0)
                                        {
                                            success = false;
                                            break;
                                        }

                                        // Trim drops the spaces left at both ends of the cut.
                                        workingList.Insert(0, working.Substring(lastPos).Trim());
                                        working = working.Substring(0, lastPos).Trim();

                                        possibleCrs--;
                                    }

                                    if (formedString.Length > 0)
                                        formedString.Append("\n");

                                    formedString.Append(working);
                                }

                                // A successful rewrap ends the rounds with the current font, which
                                // may have been shrunk in earlier rounds, and the new text is
                                // drawn without being measured again.
                                if (success)
                                {
                                    text = formedString.ToString();
                                    break;
                                }
                            }
                        }

                        // Each round creates a font at 90% of the previous one. The previous font
                        // is disposed only from the second round on, so the caller's font from
                        // round 0 is never disposed here; the last font created is disposed after
                        // drawing.
                        Font oldFont = font;
                        Font newFont = new Font(oldFont.Name, oldFont.Size * 0.9f, oldFont.Style);
                        allocedFont = true;
                        if (k > 0)
                            oldFont.Dispose();
                        font = newFont;
                        fontSize = g.MeasureString(text, font, stringSize, format);
                        if (!hasCRLFs && !wrap)
                            fontSize.Height = font.GetHeight();

                        // With debug set, the round, the width and the font size that fitted are
                        // written to the log.
                        if (fontSize.Width <= oldSize.Width && fontSize.Height <= oldSize.Height)
                        {
                            if (debug)
                                MainTools.Tools.WriteLog("Fit i: " + k + " w: " + fontSize.Width + " f: " + font.Size);
                            break;
						}
					}
                    // Drawing happens here after a successful rewrap, after a font that fits, or
                    // after all 20 rounds, always with the caller's brush.
                    g.DrawString(text, font, brush, rect, format);
                    if (allocedFont)
                        font.Dispose();
                }
                else
                {
                    g.DrawString(text, font, brush, rect, format);
				}
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their type, message, the text, the rect size and the
                // font size, and are not rethrown. If the failure came before drawing, the cell
                // stays empty.
                MainTools.Tools.EvidujRunLog(ex.GetType().ToString() + "; " + ex.Message);
                MainTools.Tools.EvidujRunLog("FTTR: '" + text + "', " + rect.Width + "x" + rect.Height + ", " + font.Size);
            }
        }

        /// <summary>
        /// Priebezne export: each call handles one Triedy row with no height limit. The call for
        /// the last row resets the cursors and returns false, which ends the loop.
        /// </summary>
        private void ExportPagePriebezne(StringBuilder sb, ExportInfo ei)
        {
            while (PrintOrExportPagePriebezne(null, sb, ei)) { }
        }

        /// <summary>
        /// Preview handler. The return value is ignored because HasMorePages already tells the
        /// preview whether to call again.
        /// </summary>
        private void PrintPagePriebezne(object sender, PrintPageEventArgs ev)
        {
            PrintOrExportPagePriebezne(ev, null, null);
        }

        /// <summary>
        /// One page, or one exported table, per Triedy row in Priebezne mode. The loop picks the
        /// row, skipping pages before a printer FromPage. Then come the title, columns from the
        /// row's Predmety, widths, header and one row per student. Each Predmet cell merges the
        /// ZnamkaMesiac data of every mesiac of the period and shows its text, its mean, or both,
        /// per m_priebezneDetail. Students who do not fit are not carried to a later page.
        /// </summary>
        private bool PrintOrExportPagePriebezne(PrintPageEventArgs ev, StringBuilder sb, ExportInfo ei)
        {
            float marginLeft;
            float marginRight;
            float marginTop;
            float marginBottom;
            int aktualnaStrana;

            while (true)
            {
                // m_iStrana numbers the pages and also counts Triedy rows passed over while
                // skipping before a printer range.
                m_iStrana++;

                marginLeft = ev != null ? ev.MarginBounds.Left : 0;
                marginRight = ev != null ? ev.MarginBounds.Right : 0;
                // The top 40 units below the margin are kept for the title, drawn at half of
                // marginTop. Exports set all four margins to 0 because nothing is drawn.
                marginTop = ev != null ? ev.MarginBounds.Top + 40 : 0;
                marginBottom = (ev != null ? ev.MarginBounds.Bottom : 0);

                // hlavicka stranky

                if (!GetNextTrieda())
                {
                    // All Triedy rows are done. The cursors return to 0, so a later print or
                    // export starts with the first row.
                    if (ev != null)
                        ev.HasMorePages = false;
                    m_iTrieda = 0;
                    m_iStrana = 0;

                    return false;
                }

                aktualnaStrana = m_iStrana;

                // The last row resets the cursors at once, and the next call then starts again
                // from the first row.
                if (IsTriedaLast())
                {
                    if (ev != null)
                        ev.HasMorePages = false;
                    m_iTrieda = 0;
                    m_iStrana = 0;
                }
                else if (ev != null)
                    ev.HasMorePages = true;

                // Page filtering applies only to prints with PrintRange.SomePages. Exports and
                // full prints leave the loop at once and use the row just taken.
                if (ev == null ||
                    ev.PageSettings == null || ev.PageSettings.PrinterSettings == null ||
                    ev.PageSettings.PrinterSettings.PrintRange != System.Drawing.Printing.PrintRange.SomePages)
                    break;

                // A FromPage larger than ToPage turns the filter off. Example with FromPage 3 and
                // ToPage 4: pages 1 and 2 use up their Triedy rows without drawing, page 3 is
                // drawn with HasMorePages as set above, and page 4 is drawn with HasMorePages
                // false.
                if (ev.PageSettings.PrinterSettings.FromPage <= ev.PageSettings.PrinterSettings.ToPage)
                {
                    // stranky pred zadanym rozsahom sa preskocia
                    if (ev.PageSettings.PrinterSettings.FromPage > aktualnaStrana)
                        continue;

                    if (ev.PageSettings.PrinterSettings.ToPage == aktualnaStrana)
                        ev.HasMorePages = false;
                    else if (ev.PageSettings.PrinterSettings.ToPage < aktualnaStrana)
                        return false;
                }

                break;
            }

            StringFormat titleFormat = new StringFormat();
            titleFormat.LineAlignment = StringAlignment.Near;
            titleFormat.Alignment = StringAlignment.Center;
            RectangleF titleRect = new RectangleF(0, 0, 0, 0);
            if (ev != null)
                titleRect = new RectangleF(marginLeft, marginTop / 2, ev.MarginBounds.Width, 30);

            // The title joins the Triedy name, the optional odbor text, and the period text with
            // its year from GetObdobieString.
            string title = "Priebežné hodnotenie - trieda: " + m_iTriedaStr;
            if (m_odbor != "")
            {
                title += "   Odbor: " + m_Form.m_DataFormat.GetOdborZameranieString(int.Parse(m_odbor));
            }

            title += "   Obdobie: " + GetObdobieString();

            Font titleFont = new Font("Arial", 20, FontStyle.Bold);
            if (ev != null)
                FitTextToRectangle(
                    ev.Graphics,
                    title,
                    titleFont,
                    Brushes.Black,
                    titleRect,
                    titleFormat);
            else if (sb != null)
                ei.AppendRiadok(sb, title);

            float yPos = marginTop;
            DataRow[] studentRows = GetStudentRows();
            int originalStudentStudentRowsLength = studentRows.Length;
            Font font = new Font("Arial", 8, FontStyle.Regular);
            Font colorFont = new Font("Arial", 12, FontStyle.Bold);
            // The row height splits the height below the title among the rows plus 2.5 (1.5 for
            // the header and one spare), limited to the range 2 to 29. Example: marginTop 90,
            // marginBottom 800 and 30 rows give 710 / 32.5, about 21.8. In exports both margins
            // are 0, so the height falls to 2.
            float cellHeight = (marginBottom - marginTop) / (originalStudentStudentRowsLength + 2.5f);
            if (cellHeight > 29)
                cellHeight = 29;
            if (cellHeight < 2)
                cellHeight = 2;

            // The columns are rebuilt on every page from the current Triedy row: catalog number,
            // name, an optional "Spr" column and one column per Predmet. Predmet columns are named
            // "Predmet_<PredmetID>_<type number>", and the row loop splits that name on "_" to
            // recover the ID.
            m_cols = new ArrayList();
            m_cols.Add(new PrintKlasifikaciaColumn("Číslo", "p_cislo_katalogu", 40, font, 1));
            m_cols.Add(new PrintKlasifikaciaColumn("Meno", "p_priezvisko_meno", 150, font, -1));

            MainDataSet.TriedaRow aktualnaTrieda = Triedy[m_iCurrentTrieda];
            if (aktualnaTrieda != null)
            {
                // "Spr" is added only when MaTypProspechuSpravanie accepts the row's prospech
                // type. Its name has no type part, which the split below tolerates.
                if (ZnamkyDataGrid.MaTypProspechuSpravanie(m_Form.m_DataManag.GetTypProspechu(aktualnaTrieda)))
                    m_cols.Add(new PrintKlasifikaciaColumn("Spr", "Predmet_" + Const.PREDMET_SPRAVANIE_ID.ToString(), -1, font, 0));

                TriedaPredmet tp = TriedaPredmet.InitFromTrieda(m_Form, aktualnaTrieda);

                for (int i = 0; i < tp.GetCount(); i++)
                {
                    xTrPr tpi = tp.Get(i);
                    m_cols.Add(new PrintKlasifikaciaColumn(tpi.Skratka, "Predmet_" + tpi.PredmetID.ToString() + "_" + ((int)tpi.TypID).ToString(), -1, font, 0));
                }
            }

            // Fixed columns keep their width, and the flexible ones (originalWidth -1) share the
            // rest equally. Example: with 1000 between the margins, fixed widths of 40 and 150 and
            // 9 flexible columns, each flexible column gets (1000 - 190) / 9 = 90.
            if (m_iStudent == 0)
            {
                int countSirkaNaste = 0;
                float knownSirka = 0;
                for (int col = 0; col < m_cols.Count; col++)
                {
                    PrintKlasifikaciaColumn pcc = (PrintKlasifikaciaColumn)m_cols[col];

                    if (pcc.originalWidth == -1)
                        countSirkaNaste++;
                    else
                        knownSirka += pcc.width;
                }
                
                // With no flexible column the divisor becomes 1, which avoids a division by zero;
                // the result is then never assigned.
                if (countSirkaNaste <= 0)
                    countSirkaNaste = 1;

                float sirkaNaste = (marginRight -marginLeft - knownSirka)/countSirkaNaste;
                for (int col = 0; col < m_cols.Count; col++)
                {
                    PrintKlasifikaciaColumn pcc = (PrintKlasifikaciaColumn)m_cols[col];
                    
                    if (pcc.originalWidth == -1)
                    {
                        pcc.width = sirkaNaste;
                    }
                }
            }

            if (sb != null)
            {
                ei.AppendTabulkaZaciatok(sb);
                if (ei.ExportovatHlavicku)
                    ei.AppendRiadokZaciatok(sb);
            }

            float yPosVert = marginTop;
            float xPosHoriz = 0;
            // The loop runs one step past the last column so that the table's right edge is also
            // drawn.
            for (int col = 0; col <= m_cols.Count; col++)
            {
                float xPosHorizAbsolutne = marginLeft + xPosHoriz;
                if (ev != null)
                    ev.Graphics.DrawLine(Pens.Black, (int)xPosHorizAbsolutne, (int)marginTop, (int)xPosHorizAbsolutne, (int)marginBottom);

                if (col == m_cols.Count)
                    break;

                PrintKlasifikaciaColumn pcc = (PrintKlasifikaciaColumn)m_cols[col];

                if (ev != null)
                {
                    StringFormat format = new StringFormat();
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = pcc.align == -1 ? StringAlignment.Near : pcc.align == 0 ? StringAlignment.Center : StringAlignment.Far;
                    RectangleF myRect = new RectangleF(xPosHorizAbsolutne, marginTop, pcc.width, cellHeight * 1.5f);
                    FitTextToRectangle(ev.Graphics, pcc.nazov, pcc.font, Brushes.Black, myRect, format);
                }
                else if (sb != null && ei.ExportovatHlavicku)
                    ei.AppendBunka(sb, pcc.nazov);

                xPosHoriz += pcc.width;
            }

            if (ev != null)
            {
                // Three full-width lines are drawn: the top of the header, the bottom of the
                // header 1.5 rows lower, and the table bottom at marginBottom. Each row then adds
                // only its own lower line.
                ev.Graphics.DrawLine(Pens.Black, (float)(int)marginLeft, (float)(int)yPosVert, (int)marginLeft + ev.MarginBounds.Width, (float)(int)yPosVert);
                yPosVert = marginTop + cellHeight * 1.5f;
                ev.Graphics.DrawLine(Pens.Black, (float)(int)marginLeft, (float)(int)yPosVert, (int)marginLeft + ev.MarginBounds.Width, (float)(int)yPosVert);
                yPosVert = marginBottom;
                ev.Graphics.DrawLine(Pens.Black, (float)(int)marginLeft, (float)(int)yPosVert, (int)marginLeft + ev.MarginBounds.Width, (float)(int)yPosVert);
                yPos += 1.5f * cellHeight;
            }
            else if (sb != null && ei.ExportovatHlavicku)
                ei.AppendRiadokKoniec(sb);

            bool vypisPoUpravenom = false;
            // Rows are laid out while a whole row still fits above marginBottom, with 0.01 allowed
            // for float rounding; exports ignore the height. Each student takes one row however
            // many lines its cells wrap to.
            while ((ev == null || yPos + cellHeight <= marginBottom + 0.01) && m_iStudent < originalStudentStudentRowsLength)
            {
                DataRow aktualnyStudent = studentRows[m_iStudent];

                float yPosHoriz = cellHeight;
                int studentID = (int)aktualnyStudent["StudentID"];
                // A StudentID of -1 gets no lower line.
                if (studentID != -1)
                {
                    yPosVert = yPos + cellHeight;
                    if (ev != null)
                        ev.Graphics.DrawLine(Pens.Black, (float)(int)marginLeft, (float)(int)yPosVert, (int)marginLeft + ev.MarginBounds.Width, (float)(int)yPosVert);
                }

                if (sb != null)
                    ei.AppendRiadokZaciatok(sb);

                xPosHoriz = 0;
                for (int col = 0; col < m_cols.Count; col++)
                {
                    float xPosHorizAbsolutne = marginLeft + xPosHoriz;
                    PrintKlasifikaciaColumn pcc = (PrintKlasifikaciaColumn)m_cols[col];
                    xPosHoriz += pcc.width;

                    StringFormat format = new StringFormat();
                    format.LineAlignment = StringAlignment.Far;
                    format.Alignment = pcc.align == -1 ? StringAlignment.Near : pcc.align == 0 ? StringAlignment.Center : StringAlignment.Far;
                    RectangleF myRect = new RectangleF(xPosHorizAbsolutne, yPos, pcc.width, yPosHoriz);

                    string studentValue;

                    string colorValue = null;

                    if (pcc.colName == "p_priezvisko_meno")
                    {
                        studentValue = aktualnyStudent["p_priezvisko"].ToString() + " " + aktualnyStudent["p_meno"].ToString();
                    }
                    else
                    if (pcc.colName.StartsWith("Predmet_"))
                    {
                        // farebneKoduje[1] holds the PredmetID part of the column name; the type
                        // part is not read here.
                        string[] farebneKoduje = pcc.colName.Split(new char[] { '_' });

                        int predmetID = MainTools.Tools.StrToInt(farebneKoduje[1]);

                        // Without a Znamky row for this Predmet, student and YearID, the cell
                        // stays empty and no further lookups run.
                        MainDataSet.ZnamkyRow znRow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(predmetID, studentID, (int)aktualnyStudent["YearID"]);

                        if (znRow == null)
                            studentValue = "";
                        else
                        {
                            ArrayList mesiaceObdobia = new ArrayList();

                            ZnamkaMesiac zm = null;
                            // A single "mesiac" period reads only that mesiac.
                            if (m_sObdobie.StartsWith("mesiac"))
                            {
                                mesiaceObdobia.Add(m_sObdobie);

                                zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, studentID, predmetID, m_sObdobie, (int)aktualnyStudent["YearID"]);
                            }
                            else
                            {
                                zm = new ZnamkaMesiac("");

                                int prvyMesiac = 0;
                                int poslednyMesiac = 0;
                                // Mesiac ranges: V1 runs 9 to 1, KL1 9 to 11, V2 2 to 6 and KL2 2
                                // to 4, wrapping from 12 to 1. Any other period leaves both at 0,
                                // so only "mesiac0" is read and the loop stops at once.
                                if (m_sObdobie == "V1" || m_sObdobie == "KL1")
                                {
                                    prvyMesiac = 9;
                                    poslednyMesiac = m_sObdobie == "V1" ? 1 : 11;
                                }
                                else
                                    if (m_sObdobie == "V2" || m_sObdobie == "KL2")
                                    {
                                        prvyMesiac = 2;
                                        poslednyMesiac = m_sObdobie == "V2" ? 6 : 4;
                                    }

                                int actMesiac = prvyMesiac;

                                // At most 12 mesiac values are read even if poslednyMesiac is
                                // never met. For V1 the values are mesiac9, mesiac10, mesiac11,
                                // mesiac12 and mesiac1, five in all, merged into zm.
                                for (int mesiacIter = 0; mesiacIter < 12; mesiacIter++)
                                {
                                    string aktualnyMesiac = "mesiac" + actMesiac.ToString();

                                    mesiaceObdobia.Add(aktualnyMesiac);

                                    ZnamkaMesiac tmp = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, studentID, predmetID, aktualnyMesiac, (int)aktualnyStudent["YearID"]);

                                    zm.PridajZnamky(tmp);

                                    if (actMesiac == poslednyMesiac)
                                        break;

                                    actMesiac++;
                                    if (actMesiac > 12)
                                        actMesiac = 1;
                                }

                                // With m_priebezneAjUzavretaZnamka, the ZnamkaMesiac stored for
                                // the whole period is read too. Its first value, trimmed, is drawn
                                // large in light gray behind the cell text; a null result draws
                                // nothing.
                                if (m_priebezneAjUzavretaZnamka)
                                {
                                    ZnamkaMesiac uzatvorenaZnamka = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, studentID, predmetID, m_sObdobie, (int)aktualnyStudent["YearID"]);
                                    if (uzatvorenaZnamka != null)
                                        colorValue = uzatvorenaZnamka.Znamka(0).Trim();
                                }
                            }

                            studentValue = "";
                            // The Znamky and ZnamkyPriemery settings show the merged data as
                            // UrobPeknyString text.
                            if (m_priebezneDetail == controlKlasifikacia.EnumPriebezne.Znamky ||
                                m_priebezneDetail == controlKlasifikacia.EnumPriebezne.ZnamkyPriemery)
                                studentValue = zm.UrobPeknyString(m_Form);

                            // The mean is computed over the same mesiac list. It is shown only
                            // when above 0, gets "%" when PriemerZiakPredmet reports no prospech
                            // value, and is not repeated when the cell text already equals it.
                            if (m_priebezneDetail == controlKlasifikacia.EnumPriebezne.Priemery ||
                                m_priebezneDetail == controlKlasifikacia.EnumPriebezne.ZnamkyPriemery)
                            {
                                // priemer za obdobie

                                string[] type = new string[mesiaceObdobia.Count];
                                for (int tmpCtr = 0; tmpCtr < type.Length; tmpCtr++)
                                    type[tmpCtr] = (string)mesiaceObdobia[tmpCtr];

                                bool jeProspech;
                                double priemerPredmetuZiaka = MailKontakt.PriemerZiakPredmet(m_Form, znRow, type, out jeProspech);

                                if (priemerPredmetuZiaka > 0)
                                {
                                    string priemPredmetu = MainTools.Tools.DoubleToStr(priemerPredmetuZiaka, 2, 0);
                                    if (!jeProspech)
                                        priemPredmetu += "%";

                                    if (studentValue != priemPredmetu)
                                    {
                                        if (studentValue != "")
                                            studentValue += "\n";

                                        studentValue += priemPredmetu;
                                    }
                                }
                            }
                        }
                    }
                    else
                        studentValue = aktualnyStudent[pcc.colName].ToString();                                            

                    // The cells are centred vertically, replacing the Far alignment set above.
                    format.LineAlignment = StringAlignment.Center;

                    bool rotovat = false;
                    if (vypisPoUpravenom)
                    {
                        if (pcc.colName.Equals("StudentName"))
                        {
                            rotovat = true;
                            vypisPoUpravenom = false;
                        }
                    }

                    if (ev != null)
                    {
                        // The gray value is drawn first, aligned right and bottom, so the black
                        // text lands on top of it.
                        if (colorValue != null && colorValue != "")
                        {
                            StringFormat formatRight = new StringFormat();
                            formatRight.Alignment = StringAlignment.Far;
                            formatRight.LineAlignment = StringAlignment.Far;
                            FitTextToRectangle(ev.Graphics, colorValue, colorFont, Brushes.LightGray, myRect, formatRight, false, rotovat);
                        }

                        // The cell text may wrap to several lines (wrap true), using the rewrap
                        // rules of FitTextToRectangle.
                        if (studentValue != "")
                            FitTextToRectangle(ev.Graphics, studentValue, font, Brushes.Black, myRect, format, true, rotovat);
                    }
                    else if (sb != null)
                    {
                        // Exports put the period value after a colon, as "text: value".
                        if (colorValue != null && colorValue != "" && studentValue != null)
                            studentValue = studentValue + ": " + colorValue;
                        ei.AppendBunka(sb, studentValue);
                    }
                }

                if (sb != null)
                    ei.AppendRiadokKoniec(sb);

                m_iStudent++;
                yPos += cellHeight;
            }

            if (sb != null)
            {
                ei.AppendTabulkaKoniec(sb);
            }

            // The three fonts made for this page are disposed. The column entries share the 8pt
            // font, and they are rebuilt with a new font on the next page.
            font.Dispose();
            colorFont.Dispose();
            titleFont.Dispose();

            VytlacInfoNaOkraj(ev);

            // Some students did not fit. The next call moves on to the next Triedy row, so the
            // rest are not printed and a message appears for each such page.
            if (m_iStudent < originalStudentStudentRowsLength)
            {
                evberaMessageBox.Show("Nezmestili sa študenti", "evbeRa Agenda - Oznam");
            }

            // The preview relies on HasMorePages. Exports loop while m_iTrieda is not 0, that is
            // until the last row has reset it; with three Triedy rows, the third call resets it
            // and returns false.
            if (ev != null)
                return ev.HasMorePages;

            return m_iTrieda > 0;
        }

        /// <summary>
        /// Export for the Ziaci and Predmet modes: one call per Triedy row until the cursors reset.
        /// </summary>
        private void ExportPageKlasifikacia(StringBuilder sb, ExportInfo ei)
        {
            while (PrintOrExportPageKlasifikacia(null, sb, ei)) ;
        }

        private void PrintPageKlasifikacia(object sender, PrintPageEventArgs ev)
        {
            PrintOrExportPageKlasifikacia(ev, null, null);
        }

        /// <summary>
        /// One page, or one exported table, per Triedy row from m_DSZnamky. It draws the title, an
        /// optional list of Ucitel rows allowed to change Znamky, the header from m_cols, then the
        /// "tZnamky" rows by name or catalog number. Negative StudentIDs mark summary rows: -4 is
        /// skipped and -1 is formatted as means. Running sums over the rows feed the summary cells
        /// and, for vysvedcenie periods, a statistics block under the table.
        /// </summary>
        private bool PrintOrExportPageKlasifikacia(PrintPageEventArgs ev, StringBuilder sb, ExportInfo ei)
        {
            float marginLeft;
            float marginRight;
            float marginTop;
            float marginBottom;
            int aktualnaStrana;

            while (true)
            {
                m_iStrana++;

                marginLeft = ev != null ? ev.MarginBounds.Left : 0;
                marginRight = ev != null ? ev.MarginBounds.Right : 0;
                marginTop = ev != null ? ev.MarginBounds.Top + 40 : 0;
                marginBottom = (ev != null ? ev.MarginBounds.Bottom : 0);

                // hlavicka stranky

                aktualnaStrana = m_iStrana;
                // In these modes GetNextTrieda has already refilled m_DSZnamky and m_cols for the
                // row it accepts.
                if (!GetNextTrieda())
                {
                    if (ev != null)
                        ev.HasMorePages = false;
                    m_iTrieda = 0;
                    m_iStrana = 0;

                    return false;
                }

                if (IsTriedaLast())
                {
                    if (ev != null)
                        ev.HasMorePages = false;
                    m_iTrieda = 0;
                    m_iStrana = 0;
                }
                else if (ev != null)
                    ev.HasMorePages = true;

                if (ev == null ||
                    ev.PageSettings == null || ev.PageSettings.PrinterSettings == null ||
                    ev.PageSettings.PrinterSettings.PrintRange != System.Drawing.Printing.PrintRange.SomePages)
                    break;

                if (ev.PageSettings.PrinterSettings.FromPage <= ev.PageSettings.PrinterSettings.ToPage)
                {
                    // stranky pred zadanym rozsahom sa preskocia
                    if (ev.PageSettings.PrinterSettings.FromPage > aktualnaStrana)
                        continue;

                    if (ev.PageSettings.PrinterSettings.ToPage == aktualnaStrana)
                        ev.HasMorePages = false;
                    else if (ev.PageSettings.PrinterSettings.ToPage < aktualnaStrana)
                        return false;
                }

                break;
            }

            // A vysvedcenie period shortens the table by 40 at the bottom and puts the statistics
            // block there.
            bool pohladVysvedcenie = ZnamkyDataGrid.IsPohladVysvedcenie(m_sObdobie);

            StringFormat titleFormat = new StringFormat();
            titleFormat.LineAlignment = StringAlignment.Near;
            titleFormat.Alignment = StringAlignment.Center;
            RectangleF titleRect = new RectangleF(0, 0, 0, 0);
            if (ev != null)
                titleRect = new RectangleF(marginLeft, marginTop / 2, ev.MarginBounds.Width, 30);
            string title = "Trieda: " + m_iTriedaStr;
            if (m_odbor != "")
            {
                title += "   Odbor: " + m_Form.m_DataFormat.GetOdborZameranieString(int.Parse(m_odbor));
            }
            title += "   Obdobie: " + ZnamkyDataGrid.GetSelectedPohladString(m_sObdobie);
            // Year text: periods starting with "V" or "KL" get GetYearString of m_CurrentYear. A
            // "mesiac" period from 9 upward uses m_CurrentYear, and lower values use m_CurrentYear
            // + 1; so "mesiac10" gives m_CurrentYear and "mesiac3" gives m_CurrentYear + 1.
            if (m_sObdobie.StartsWith("V") || m_sObdobie.StartsWith("KL"))
				title += " " + MainTools.Tools.GetYearString(m_Form.m_CurrentYear);
			else
			if (m_sObdobie.StartsWith("mesiac"))
				title += " " + (int.Parse(m_sObdobie.Substring("mesiac".Length)) >= 9 ? m_Form.m_CurrentYear : m_Form.m_CurrentYear + 1).ToString();
            if (m_sPredmet != "")
                title += "   Predmet: " + m_sPredmet;

            if (ev != null)
                FitTextToRectangle(
                    ev.Graphics,
                    title,
                    new Font("Arial", 20, FontStyle.Bold),
                    Brushes.Black,
                    titleRect,
                    titleFormat);
            else if (sb != null)
                ei.AppendRiadok(sb, title);


            // This runs only with one Predmet selected and the option on. The Ucitel rows whose
            // Rights rows match are listed in one line under the title.
            if ((m_PredmetID != -1) && (m_ajUcitelovNaPredmet))
            {
                // vypisat ucitelov, ktori mozu znamky v predmete a triede menit

                string strUcitelov = "";

                Hashtable HashUcitelovNaPredmet = new Hashtable();
                foreach (MainDataSet.RightsRow rRow in m_Form.GetNonPrintDataSet().Rights)
                    if (!rRow.IsRightTypeIDNull())
                    {
                        // A Ucitel qualifies through either Prihlaska right regardless of Predmet
                        // or Triedy. Otherwise it needs a right bound to this Predmet, to this
                        // Predmet in this Triedy row, or to this Triedy row, or the TriednyUcitel
                        // right for it.
                        if (rRow.RightTypeID == (int)Rights.PrihlaskaZadavanieZnamok ||
                            rRow.RightTypeID == (int)Rights.PrihlaskaZadavanieVsetkychZnamok ||
                            (rRow.RightTypeID == (int)Rights.PredmetOdpovedatZaPredmet && rRow.PredmetID == m_PredmetID) ||
                            (rRow.RightTypeID == (int)Rights.PredmetOdpovedatZaTriedu && rRow.PredmetID == m_PredmetID && rRow.TriedaID == m_TriedaID) ||
                            (rRow.RightTypeID == (int)Rights.TriedaOdpovedatZaTriedu && rRow.TriedaID == m_TriedaID) ||
                            (rRow.RightTypeID == (int)Rights.TriednyUcitel && rRow.TriedaID == m_TriedaID))
                        {
                            // The Hashtable is used as a set of UcitelIDs, so a Ucitel with
                            // several matching rights is listed once.
                            if (!HashUcitelovNaPredmet.ContainsKey(rRow.UcitelID))
                                HashUcitelovNaPredmet.Add(rRow.UcitelID, rRow.UcitelID);
                        }
                    }

                MainDataSet.UcitelRow[] ucitelRows = null;
                if (HashUcitelovNaPredmet.Count > 0)
                {
                    // All Ucitel rows are fetched sorted by surname and name and then filtered by
                    // the set, which gives the list its order.
                    ucitelRows = (MainDataSet.UcitelRow[])m_Form.GetNonPrintDataSet().Ucitel.Select("", "p_priezvisko,p_meno");
                }

                // When no Ucitel qualifies, ucitelRows stays null and the administrator notice is
                // printed instead. The same happens when the Ucitel table is empty.
                if (ucitelRows == null || ucitelRows.Length == 0)
                {
                    strUcitelov = "Známky môže meniť iba Administrátor";
                }
                else
                {
                    strUcitelov = "Známky môžu meniť: ";

                    bool bPrve = true;
                    for (int iu = 0; iu < ucitelRows.Length; iu++)
                    {
                        if (HashUcitelovNaPredmet.ContainsKey(ucitelRows[iu].UcitelID))
                        {
                            if (!bPrve)
                                strUcitelov += ", ";
                            else
                                bPrve = false;
                            strUcitelov += m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucitelRows[iu]);
                        }
                    }
                }

                if (ev != null)
                {
                    RectangleF infoRect = new RectangleF(marginLeft, marginTop / 2 + 30 + 3, ev.MarginBounds.Width, 22);
                    StringFormat infoFormat = new StringFormat();
                    infoFormat.LineAlignment = StringAlignment.Center;
                    infoFormat.Alignment = StringAlignment.Center;
                    infoFormat.Trimming = StringTrimming.EllipsisCharacter;
                    FitTextToRectangle(
                        ev.Graphics,
                        strUcitelov,
                        new Font("Arial", 10, FontStyle.Regular),
                        Brushes.Black,
                        infoRect,
                        infoFormat);
                }
                else if (sb != null)
                {
                    ei.AppendRiadok(sb, strUcitelov);
                }

                marginTop += 16;
            }            

			float yPos = marginTop;
			// Select with a null filter and this sort string returns every "tZnamky" row, summary
			// rows included, ordered by StudentName or by StudentPor.
			string order = "StudentName";
            if (m_podlaKatalogovehoCisla)
                order = "StudentPor";

            DataRow[] studentRows = m_DSZnamky.Tables["tZnamky"].Select(null, order);
			int originalStudentStudentRowsLength = studentRows.Length;
			Font font = new Font("Arial", 8, FontStyle.Regular);
            if (pohladVysvedcenie)
                marginBottom -= 40;

            // Same row-height rule as the Priebezne page; the 40 reserved for vysvedcenie
            // statistics has already been taken off marginBottom.
            float cellHeight = (marginBottom - marginTop) / (originalStudentStudentRowsLength + 2.5f);
			if (cellHeight > 29)
				cellHeight = 29;
			if (cellHeight < 2)
				cellHeight = 2;

			// Widths are computed only while m_iStudent is 0, that is for the first rows of a
			// table, since m_cols belongs to the current Triedy row.
			if (m_iStudent == 0)
			{
				int countSirkaNaste = 0;
				float knownSirka = 0;
				for (int col = 0; col < m_cols.Count; col++)
				{
					PrintKlasifikaciaColumn pcc = (PrintKlasifikaciaColumn)m_cols[col];

					if (pcc.originalWidth == -1)
						countSirkaNaste++;
					else
						knownSirka += pcc.width;
				}
				
				if (countSirkaNaste <= 0)
					countSirkaNaste = 1;

                float sirkaNaste = (marginRight - marginLeft - knownSirka) / countSirkaNaste;
				for (int col = 0; col < m_cols.Count; col++)
				{
					PrintKlasifikaciaColumn pcc = (PrintKlasifikaciaColumn)m_cols[col];
					
					if (pcc.originalWidth == -1)
					{
						pcc.width = sirkaNaste;
					}
				}
			}

            if (sb != null)
            {
                ei.AppendTabulkaZaciatok(sb);
                if (ei.ExportovatHlavicku)
                    ei.AppendRiadokZaciatok(sb);
            }

			float yPosVert = marginTop;
			float xPosHoriz = 0;
			for (int col = 0; col <= m_cols.Count; col++)
			{
				float xPosHorizAbsolutne = marginLeft + xPosHoriz;
                if (ev != null)
                    ev.Graphics.DrawLine(Pens.Black, (int)xPosHorizAbsolutne, (int)marginTop, (int)xPosHorizAbsolutne, (int)marginBottom);

				if (col == m_cols.Count)
					break;

				PrintKlasifikaciaColumn pcc = (PrintKlasifikaciaColumn)m_cols[col];
                
                if (ev != null)
                {
					StringFormat format = new StringFormat();
					format.LineAlignment = StringAlignment.Center;
                    format.Alignment = pcc.align == -1 ? StringAlignment.Near : pcc.align == 0 ? StringAlignment.Center : StringAlignment.Far;
                    RectangleF myRect = new RectangleF(xPosHorizAbsolutne, marginTop, pcc.width, cellHeight * 1.5f);
					FitTextToRectangle(ev.Graphics, pcc.nazov, pcc.font, Brushes.Black, myRect, format);
				}
				else if (sb != null && ei.ExportovatHlavicku)
					ei.AppendBunka(sb, pcc.nazov);
                
				xPosHoriz += pcc.width;
			}

            if (ev != null)
            {
                ev.Graphics.DrawLine(Pens.Black, (float)(int)marginLeft, (float)(int)yPosVert, (int)marginLeft + ev.MarginBounds.Width, (float)(int)yPosVert);
                yPosVert = marginTop + cellHeight * 1.5f;
                ev.Graphics.DrawLine(Pens.Black, (float)(int)marginLeft, (float)(int)yPosVert, (int)marginLeft + ev.MarginBounds.Width, (float)(int)yPosVert);
                yPosVert = marginBottom;
                ev.Graphics.DrawLine(Pens.Black, (float)(int)marginLeft, (float)(int)yPosVert, (int)marginLeft + ev.MarginBounds.Width, (float)(int)yPosVert);
                yPos += 1.5f * cellHeight;
            }
            else if (sb != null && ei.ExportovatHlavicku)
                ei.AppendRiadokKoniec(sb);

            bool vypisPoUpravenom = false;

            // sucty pre statistiku triedy
            double znamkySum = 0;
            // Running statistics. znamkySum and znamkyCounter hold vysvedcenie values from 1 to 5.
            // priemerPrem and priemerPremCounter hold the -1 row's values; priemerSum and
            // priemerCounter hold each student's Priemer. chybaOT/NT/OP/NP sum the p_ospravedlnene
            // and p_neospravedlnene columns, split into the _prax columns and the others.
            // ziaciSAbsenciou collects StudentIDs that had such a value, and pocetProspechov
            // counts rows per prospech.
            int znamkyCounter = 0;
            double priemerPrem = 0;
            int priemerPremCounter = 0;
            double priemerSum = 0;
            int priemerCounter = 0;
            double chybaOT = 0;
            double chybaNT = 0;
            double chybaOP = 0;
            double chybaNP = 0;
            Hashtable ziaciSAbsenciou = new Hashtable();
            Dictionary<string, int> pocetProspechov = new Dictionary<string, int>();

            while ((ev == null || yPos + cellHeight <= marginBottom + 0.01) && m_iStudent < originalStudentStudentRowsLength)
			{
				DataRow aktualnyStudent = studentRows[m_iStudent];
                
                float yPosHoriz = cellHeight;
                int studentID = (int)aktualnyStudent["StudentID"];
                // Any negative StudentID marks a summary row. It leaves the name and number cells
                // empty and is centred.
                bool sumarnyRiadok = studentID < 0;
                // Rows with StudentID -4 leave no trace in print, and only an empty cell in
                // export. Export writes that cell in a row of its own.
                if (studentID == -4)
                {
                    m_iStudent++;
                    if (sb != null)
                    {
                        ei.AppendRiadokZaciatok(sb);
                        ei.AppendBunka(sb, "");
                        ei.AppendRiadokKoniec(sb);
                    }
                    continue;
                }

                // The cells of the -1 row reach down to marginBottom, and it gets no lower line
                // because the table's bottom line is already there.
                if (studentID == -1)
                    yPosHoriz = marginBottom - yPos;

                if (studentID != -1)
                {
                    yPosVert = yPos + cellHeight;
                    if (ev != null)
                        ev.Graphics.DrawLine(Pens.Black, (float)(int)marginLeft, (float)(int)yPosVert, (int)marginLeft + ev.MarginBounds.Width, (float)(int)yPosVert);
                }

				bool anoBol = true;
				// An empty p_prospech counts as "-", and "-" sets anoBol false. That keeps the row
				// out of the absence and Priemer sums unless the matching zapocitat preference is
				// on. Every row reaching this point, summary rows included, adds one to its
				// prospech count.
				if (aktualnyStudent.Table.Columns.Contains("p_prospech"))
				{
					string prospech = aktualnyStudent["p_prospech"].ToString();
					if (prospech == "")
					{
						prospech = "-";
					}
					
					if (prospech == "-")
					{
						anoBol = false;
					}

					string key = prospech;
					
					if (pocetProspechov.ContainsKey(key))
					{
						pocetProspechov[key] = pocetProspechov[key] + 1;
					}
					else
					{
						pocetProspechov.Add(key, 1);
					}
				}
                
                if (sb != null)
                    ei.AppendRiadokZaciatok(sb);

                xPosHoriz = 0;            
				for (int col = 0; col < m_cols.Count; col++)
				{
					float xPosHorizAbsolutne = marginLeft + xPosHoriz;
					PrintKlasifikaciaColumn pcc = (PrintKlasifikaciaColumn)m_cols[col];
					xPosHoriz += pcc.width;

					// In summary rows the name and number are left blank, and exports still write
					// an empty cell so the columns stay aligned.
					if (sumarnyRiadok)
						if (pcc.colName.Equals("StudentName") || pcc.colName.Equals("StudentPor"))
						{
                            if (sb != null)
                                ei.AppendBunka(sb, "");
                            continue;
						}               

					StringFormat format = new StringFormat();
					format.LineAlignment = StringAlignment.Far;
                    format.Alignment = pcc.align == -1 ? StringAlignment.Near : pcc.align == 0 ? StringAlignment.Center : StringAlignment.Far;
                    RectangleF myRect = new RectangleF(xPosHorizAbsolutne, yPos, pcc.width, yPosHoriz);

                    string studentValue;
					if (studentID == -1)
					{
						// The -1 row adds every positive value of a column whose name contains a
						// digit to priemerPrem, except the Spravanie column. A column ending in
						// "_3" counts only with pref_klasifikacia_priemer_znamok_aj_nepovinne.
						// IsMatch is not anchored, so "12", "12_3" and "all@12" all match.
						if (pcc.colName != Const.PREDMET_SPRAVANIE_ID.ToString() && Regex.IsMatch(pcc.colName, @"[0-9]+(_{0,1}[0-9]*|)"))
						{
							if (DataFormat.pref_klasifikacia_priemer_znamok_aj_nepovinne || !pcc.colName.EndsWith("_3"))
							{
								double znaNum = m_report.m_Form.m_DataFormat.StrToDouble(aktualnyStudent[pcc.colName].ToString());
								if (znaNum > 0)
								{
									priemerPrem += znaNum;
									priemerPremCounter++;
								}
							}
						}
						
						// The -1 row's cells are printed as GetPriemerStringFromString text.
						studentValue = m_report.m_Form.m_DataFormat.GetPriemerStringFromString(aktualnyStudent[pcc.colName]);
                    }
                    else
                    {
                        studentValue = aktualnyStudent[pcc.colName].ToString();

                        // Absence values are summed for rows with anoBol true, or for every row
                        // when pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka is on. A
                        // value StrToDouble cannot read (-1) is skipped. A readable value of 0
                        // still puts the student into ziaciSAbsenciou.
                        if (pcc.colName == "p_ospravedlnene" || pcc.colName == "p_ospravedlnene_prax")
                        {
                            if (DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka || anoBol)
                            {
                                double znaNum = MainTools.Tools.StrToDouble(aktualnyStudent[pcc.colName].ToString(), -1);
                                if (znaNum != -1)
                                {
                                    if (pcc.colName == "p_ospravedlnene_prax")
                                        chybaOP += znaNum;
                                    else
                                        chybaOT += znaNum;
                                    ziaciSAbsenciou[studentID] = true;
                                }
                            }
                        }
                        if (pcc.colName == "p_neospravedlnene" || pcc.colName == "p_neospravedlnene_prax")
                        {
                            if (DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka || anoBol)
                            {
                                double znaNum = MainTools.Tools.StrToDouble(aktualnyStudent[pcc.colName].ToString(), -1);
                                if (znaNum != -1)
                                {
                                    if (pcc.colName == "p_neospravedlnene_prax")
                                        chybaNP += znaNum;
                                    else
                                        chybaNT += znaNum;
                                    ziaciSAbsenciou[studentID] = true;
                                }
                            }
                        }
                    }

                    // A summary row prints its own cells, but the Priemer cell may be replaced by
                    // a class value chosen by period and preferences. The sums hold only the rows
                    // above it, plus this row's own cells to the left of Priemer. No replacement
                    // happens while priemerPremCounter is 0.
                    if (sumarnyRiadok)
                    {
                        format.LineAlignment = StringAlignment.Center;

                        if (pcc.colName == "Priemer" && priemerPremCounter > 0)
                        {
                            // Outside vysvedcenie periods the mean of the -1 row's values is used.
                            // In vysvedcenie periods the first enabled preference picks the mean
                            // of students' Priemer, of the -1 row values, or of all values from 1
                            // to 5; the cell keeps its own text when none applies.
                            if (!pohladVysvedcenie)
                                studentValue = m_Form.m_DataFormat.GetPriemerString(priemerPrem / priemerPremCounter);
                            else if (DataFormat.pref_klasifikacia_tried_priemer_prospechov && priemerCounter > 0)
                                studentValue = m_Form.m_DataFormat.GetPriemerString(priemerSum / priemerCounter);
                            else if (DataFormat.pref_klasifikacia_tried_priemer_priemerov_predmetov && priemerPremCounter > 0)
                                studentValue = m_Form.m_DataFormat.GetPriemerString(priemerPrem / priemerPremCounter);
                            else if (DataFormat.pref_klasifikacia_tried_priemer_znamok && znamkyCounter > 0)
                                studentValue = m_Form.m_DataFormat.GetPriemerString(znamkySum / znamkyCounter);
                        }
					
                        if (ev != null)
						{
							FitTextToRectangle(ev.Graphics, studentValue, font, Brushes.Black, myRect, format);
						}
                        else if (sb != null)
                            ei.AppendBunka(sb, studentValue);
					}
                    else
                    {
                        // A student's Priemer counts toward priemerSum only when above 0 and when
                        // anoBol is true or the preference counts all students. When the
                        // Vysvedcenie row holds a longer value that GetPriemerString formats to
                        // the same text as the cell, that longer value is summed instead, which
                        // makes the class mean more exact.
                        if (pcc.colName == "Priemer")
                        {
                            if (DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych || anoBol)
                            {
                                double znaNum = m_report.m_Form.m_DataFormat.StrToDouble(studentValue);
                                if (znaNum > 0)
                                {
                                    // ak je na vysvedceni presnejsi priemer s rovnakym zaokruhlenim, pouzit ten
                                    MainDataSet.VysvedcenieRow vRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, (int)aktualnyStudent["Kopia"]);
                                    if (vRow != null)
                                    {
                                        string presnyPriemerStr = vRow["p_priemer_" + ZnamkyDataGrid.KtoryJePolrok(m_sObdobie)].ToString();
                                        double presnyPriemer = MainTools.Tools.StrToDouble(presnyPriemerStr, -1);
                                        if (presnyPriemer > 0 && m_Form.m_DataFormat.GetPriemerString(presnyPriemer) == studentValue)
                                            znaNum = presnyPriemer;
                                    }

                                    priemerSum += znaNum;
                                    priemerCounter++;
                                }
                            }
                        }
                        else if (pohladVysvedcenie &&
                            pcc.colName != Const.PREDMET_SPRAVANIE_ID.ToString() &&
                            Regex.IsMatch(pcc.colName, @"[0-9]+(_[0-9]*|)"))
                        {
                            if (DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych || anoBol)
                            {
                                double znaNum = m_report.m_Form.m_DataFormat.StrToDouble(studentValue);
                                if (znaNum >= 1 && znaNum <= 5)
                                {
                                    znamkySum += znaNum;
                                    znamkyCounter++;
                                }
                            }
                        }

                        // A Predmet cell is crossed out when the student's StudentPredmet row
                        // (with STUDENT_PREDMET_NEMA) has p_uci_sa null or 0. The PredmetID is the
                        // name before the first "_" or "#"; without such a row the cell is left as
                        // it is.
                        if (Regex.IsMatch(pcc.colName, @"[0-9]+(_[0-9]*|)"))
                        {
                            // preciarknut bunku predmetu, ktory sa ziak neuci

                            int predmetID = MainTools.Tools.StrToInt(pcc.colName.IndexOfAny(new char[] { '_', '#' }) > 0 ? pcc.colName.Substring(0, pcc.colName.IndexOfAny(new char[] { '_', '#' })) : pcc.colName, -1);
                            if (predmetID != -1)
                            {
                                MainDataSet.StudentPredmetRow spRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID, studentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
                                if (spRow != null)
                                {
                                    if (spRow.Isp_uci_saNull() || spRow.p_uci_sa == 0)
                                    {
                                        // The cross runs from the bottom left to the top right
                                        // corner and is drawn only when printing; exports keep the
                                        // cell text.
                                        if (ev != null)
                                            ev.Graphics.DrawLine(Pens.Black, myRect.Left, myRect.Bottom, myRect.Right, myRect.Top);
                                    }
                                }
                            }
                        }

                        format.LineAlignment = StringAlignment.Center;

                        bool rotovat = false;
                        if (vypisPoUpravenom)
                        {
                            if (pcc.colName.Equals("StudentName"))
                            {
                                rotovat = true;
                                vypisPoUpravenom = false;
                            }
                        }                        

                        if (ev != null)
						{
                            // Student cells do not wrap; long values are shrunk instead.
                            FitTextToRectangle(ev.Graphics, studentValue, font, Brushes.Black, myRect, format, false, rotovat);
                        }
						else if (sb != null)
							ei.AppendBunka(sb, studentValue);
                    }
				}
				if (sb != null)
					ei.AppendRiadokKoniec(sb);

                // Each row moves both the index and y forward, while -4 rows move only the index
                // and take no space.
                m_iStudent++;
                yPos += cellHeight;
            }

            if (sb != null)
            {
                ei.AppendTabulkaKoniec(sb);
            }

            // Statistics under the table, for vysvedcenie periods only: the enabled means on one
            // line joined by commas, then the absence totals, then the practice totals, then the
            // prospech counts, each on a new line.
            if (pohladVysvedcenie)
            {
                // statistika triedy pod tabulkou

                StringBuilder info = new StringBuilder();

                if (priemerCounter > 0 && DataFormat.pref_klasifikacia_priemer_prospechov)
                {
                    double priemerProspechov = priemerSum / priemerCounter;
                    if (info.Length > 0)
                        info.Append(", ");
                    info.Append("Priemer prospechov žiakov: " + m_Form.m_DataFormat.GetPriemerString(priemerProspechov));
                }

                if (priemerPremCounter > 0 && DataFormat.pref_klasifikacia_priemer_priemerov_predmetov)
                {
                    double priemerPriemerov = priemerPrem / priemerPremCounter;
                    if (info.Length > 0)
                        info.Append(", ");
                    info.Append("priemer priemerných známok z predmetov: " + m_Form.m_DataFormat.GetPriemerString(priemerPriemerov));
                }

                // The all-values mean is left out when a single Predmet is selected.
                if (m_PredmetID == -1 && znamkyCounter > 0 && DataFormat.pref_klasifikacia_priemer_znamok)
                {
                    double priemerZnamok = znamkySum / znamkyCounter;
                    if (info.Length > 0)
                        info.Append(", ");
                    info.Append("priemer všetkých známok: " + m_Form.m_DataFormat.GetPriemerString(priemerZnamok));
                }

                // The absence line appears only when the non-_prax sums are above 0. The
                // per-student figure divides by the size of ziaciSAbsenciou and needs more than
                // one student. For example, 120 and 6 hours over 21 such students give 126 in
                // total and 6 per student.
                if (chybaOT > 0 || chybaNT > 0)
                {
                    if (info.Length > 0)
                        info.Append("\r\n");

                    double spoluTeoria = chybaOT + chybaNT;
                    double spoluPrax = chybaOP + chybaNP;

                    info.Append("ospravedlnených hodín: " + MainTools.Tools.DoubleToStr(chybaOT));
                    info.Append(", neospravedlnených hodín: " + MainTools.Tools.DoubleToStr(chybaNT));
                    info.Append(", zameškaných hodín: " + MainTools.Tools.DoubleToStr(spoluTeoria));

                    int pocetZiakov = ziaciSAbsenciou.Count;
                    if (pocetZiakov > 1)
                        info.Append(", zam. na žiaka: " + MainTools.Tools.DoubleToStr(spoluTeoria / pocetZiakov));

                    // The _prax line needs m_reg2009cached and some _prax hours.
                    if (MainForm.m_reg2009cached)
                    {
                        if (chybaOP > 0 || chybaNP > 0)
                        {
                            info.Append("\r\nPrax: ospravedlnených hodín: " + MainTools.Tools.DoubleToStr(chybaOP));
                            info.Append(", neospravedlnených hodín: " + MainTools.Tools.DoubleToStr(chybaNP));
                            info.Append(", zameškaných hodín: " + MainTools.Tools.DoubleToStr(spoluPrax));
                            if (pocetZiakov > 1)
                                info.Append(", zam. na žiaka: " + MainTools.Tools.DoubleToStr(spoluPrax / pocetZiakov));
                        }
                    }
                }

                // The prospech counts are added only with m_reg2010cached and at least one counted
                // prospech.
                if (pocetProspechov.Count > 0 && MainForm.m_reg2010cached)
                {
                    if (info.Length > 0)
                        info.Append("\r\n");

                    // najprv zname prospechy v tomto poradi, potom ostatne
                    string[] poradieProspechov = new string[] { "V", "D", "P", "N!", "-" };
                    ArrayList zoradeneProspechy = new ArrayList();
                    Hashtable poctyProspechov = new Hashtable();
                    foreach (string prospech in poradieProspechov)
                    {
                        if (pocetProspechov.ContainsKey(prospech))
                        {
                            zoradeneProspechy.Add(prospech);
                            poctyProspechov.Add(prospech, pocetProspechov[prospech]);
                            pocetProspechov.Remove(prospech);
                        }
                    }
                    foreach (string prospech in pocetProspechov.Keys)
                    {
                        poctyProspechov.Add(prospech, pocetProspechov[prospech]);
                        zoradeneProspechy.Add(prospech);
                    }

                    StringBuilder prospechy = new StringBuilder();
                    foreach (string prospech in zoradeneProspechy)
                    {
                        // Each code appears with its long name from GetProspechStringLongFromShort
                        // and its count.
                        string nazovProspechu = DataFormat.GetProspechStringLongFromShort(prospech, 0, 0);
                        if (prospechy.Length > 0)
                            prospechy.Append(", ");
                        prospechy.Append(nazovProspechu + ": " + poctyProspechov[prospech].ToString());
                        if (prospech == "-" && !DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych)
                            prospechy.Append(" (neklasifikovaní sa nepočítajú do štatistiky)");
                    }

                    info.Append(prospechy);
                }

                if (info.Length > 0)
                {
                    string infoText = info.ToString();
                    if (ev != null)
                    {
                        // With four or more lines, the lines are paired: odd indexes follow the
                        // previous line after five spaces, and even indexes start a new line. Five
                        // lines become "1     2", "3     4" and "5". Trim also removes the
                        // carriage return left by splitting on "\n".
                        int pocetRiadkov = infoText.Split(new char[] { '\n' }).Length;
                        if (pocetRiadkov >= 4)
                        {
                            // spojit po dvoch riadkoch
                            string[] riadky = infoText.Split(new char[] { '\n' });
                            StringBuilder spojene = new StringBuilder();
                            for (int r = 0; r < riadky.Length; r++)
                            {
                                if (r > 0)
                                {
                                    if (r % 2 == 0)
                                        spojene.Append("\r\n");
                                    else
                                        spojene.Append("     ");
                                }
                                spojene.Append(riadky[r].Trim());
                            }
                            infoText = spojene.ToString();
                        }

                        // pocetRiadkov keeps the count from before pairing, and the box height and
                        // font follow it. Four lines give a box 64 high and a 7pt font (30 / 4 in
                        // integer math); two lines give 36 and 12pt.
                        RectangleF infoRect = new RectangleF(marginLeft, marginBottom + 4, ev.MarginBounds.Width, Math.Max(36, pocetRiadkov * 16));
                        StringFormat infoFormat = new StringFormat();
                        infoFormat.LineAlignment = pocetRiadkov > 2 ? StringAlignment.Near : StringAlignment.Center;
                        infoFormat.Alignment = StringAlignment.Center;
                        infoFormat.Trimming = StringTrimming.EllipsisCharacter;
                        FitTextToRectangle(
                            ev.Graphics,
                            infoText,
                            new Font("Arial", pocetRiadkov > 2 ? 30 / pocetRiadkov : 12, FontStyle.Regular),
                            Brushes.Black,
                            infoRect,
                            infoFormat);
                    }
                    else if (sb != null)
                        ei.AppendRiadok(sb, infoText);
                }
            }
            
            VytlacInfoNaOkraj(ev);

            // As on the Priebezne page, rows that did not fit are dropped with a message.
            if (m_iStudent < originalStudentStudentRowsLength)
            {
                evberaMessageBox.Show("Nezmestili sa študenti", "evbeRa Agenda - Oznam");
            }

			if (ev != null)
				return ev.HasMorePages;

			return m_iTrieda > 0;
		}

        /// <summary>
        /// Parses the row's p_Predmety text on every call and reports whether it lists PredmetID.
        /// With an OdborID above 0, the entry must also pass MaOdbor for that odbor.
        /// </summary>
        private bool TriedaHasPredmet(MainDataSet.TriedaRow Trieda, int PredmetID, int OdborID)
        {
            TriedaPredmet tp = new TriedaPredmet(m_report.m_Form);
            tp.InitFromString(Trieda["p_Predmety"].ToString());

            for (int p = 0; p < tp.GetCount(); p++)
            {
                if (tp.Get(p).PredmetID == PredmetID)
                    if (OdborID <= 0 || tp.Get(p).MaOdbor(OdborID))
                        return true;
            }

            return false;
        }

        /// <summary>
        /// Same search as TriedaHasPredmet, but it returns the type of the first matching entry, or
        /// TypNedefinovany when none matches.
        /// </summary>
        private xTrPr.PredmetTyp TriedaHasPredmetTyp(MainDataSet.TriedaRow Trieda, int PredmetID, int OdborID)
        {
            TriedaPredmet tp = new TriedaPredmet(m_report.m_Form);
            tp.InitFromString(Trieda["p_Predmety"].ToString());

            for (int p = 0; p < tp.GetCount(); p++)
            {
                if (tp.Get(p).PredmetID == PredmetID)
                    if (OdborID <= 0 || tp.Get(p).MaOdbor(OdborID))
                        return tp.Get(p).TypID;
            }

            return xTrPr.PredmetTyp.TypNedefinovany;
        }

        /// <summary>
        /// Spocita dochadzku pre predmet v triede.
        /// </summary>
        public DochadzkaSpolu DochadzkaPredmetuVTriede(int TriedaID, int PredmetID, int odborID, DateTime datumOd, DateTime datumDo)
        {
            // Sums ChybanieZiaka.GetSpolu from datumOd to datumDo over the Triedy row's students,
            // after the odbor test and FiltrujOdidenehoZiaka. The first non-null total is taken as
            // is and later ones are added with DochadzkaSpolu's + operator. null means no student
            // had data. The result is cached, and a repeat call with the same Predmet and TriedaID
            // returns it unchanged.
            string cacheKey = PredmetID.ToString() + "#" + TriedaID.ToString();

            if (dochPredmetTriedaCache.ContainsKey(cacheKey))
                return (DochadzkaSpolu)dochPredmetTriedaCache[cacheKey];

            DochadzkaSpolu dochadzka = null;

            MainDataSet.StudentRow[] studentRows = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID=" + TriedaID);
            foreach (MainDataSet.StudentRow studentRow in studentRows)
            {
                // Under an odbor filter, a student without an OdborID is dropped here; unlike
                // GetStudentRows, there is no fallback to the Triedy row's odbor.
                if (odborID > 0 && (studentRow.IsOdborIDNull() || studentRow.OdborID != odborID))
                    continue;

                if (!m_Form.FiltrujOdidenehoZiaka(studentRow, datumOd, datumDo, null, PrerusenieParameter.ZOZNAM_ZIAKOV))
                {
                    DochadzkaSpolu aktualnaDochadzka = new ChybanieZiaka(m_Form, studentRow.StudentID, PredmetID).GetSpolu(datumOd, datumDo);
                    if (aktualnaDochadzka != null)
                    {
                        if (dochadzka == null)
                            dochadzka = aktualnaDochadzka;
                        else
                            dochadzka += aktualnaDochadzka;
                    }
                }
            }

            dochPredmetTriedaCache.Add(cacheKey, dochadzka);
            return dochadzka;
        }

        /// <summary>
        /// Spocita priemer predmetu v triede podla znamok zapocitanych podla vysvedcenia alebo uzatvorenych znamok.
        /// </summary>
        public static double PriemerPredmetuVTriede(MainForm m_Form, int TriedaID, int PredmetID, int odborID, string obdobie, out int pocetOznamkovanychZiakov, out int pocetZnamokVpriemere)
        {
            // Walks every Znamky row of the Predmet and keeps a student only if they are in this
            // Triedy row in the current year, match odborID, and take the Predmet. With the
            // preference off, V1 and V2 periods also require a prospech. For each kept student
            // whose znamkaPredmetu is above 0, pocetVPriemere / znamkaPredmetu is added. The
            // result is the mean of those ratios: 1.0, 2.0 and 3.0 give 2.0 with a count of 3, and
            // no ratios give 0.0.
            MainDataSet.ZnamkyRow[] zRows = (MainDataSet.ZnamkyRow[])m_Form.GetDataSet().Znamky.Select("PredmetID=" + PredmetID);
            double priemerPredmetuTriedy = 0.0;
            int countPriemery = 0;
            pocetOznamkovanychZiakov = 0;
            pocetZnamokVpriemere = 0;

            for (int i = 0; i < zRows.Length; i++)
            {
                // A student not found in this Triedy row for the current year is skipped, so
                // Znamky rows of other Triedy rows do not count.
                MainDataSet.StudentRow studentRow = m_Form.m_DataManag.FindStudentFromTriedaID(zRows[i].StudentID, m_Form.m_CurrentYear, TriedaID);
                if (studentRow == null)
                    continue;
                if (odborID > 0 && (studentRow.IsOdborIDNull() || studentRow.OdborID != odborID))
                    continue;
                if (studentRow.TriedaID != TriedaID)
                    continue;

                // A StudentPredmet row with STUDENT_PREDMET_NEMA and p_uci_sa null or 0 takes the
                // student out of this Predmet.
                MainDataSet.StudentPredmetRow spRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(PredmetID, studentRow.StudentID, Const.STUDENT_PREDMET_NEMA, studentRow.YearID);
                if (spRow != null && (spRow.Isp_uci_saNull() || spRow.p_uci_sa == 0))
                    continue;

                if (!DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych)
                {
                    // "V1" or "V2" reads the column p_prospech_1 or p_prospech_2. An empty value,
                    // "-", or text starting with "neklasif" removes the student. Without
                    // m_reg2008cached nobody is removed this way.
                    if (obdobie == "V1" || obdobie == "V2")
                    {
                        if (MainForm.m_reg2008cached)
                        {
                            // ak je to vysvedcenie a je na nom neznamka, nezapocitat.

                            MainDataSet.VysvedcenieRow vRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(studentRow.StudentID, studentRow.YearID, studentRow.Kopia);
                            if (vRow != null)
                            {
                                string prospech = vRow["p_prospech_" + obdobie.Substring(1)].ToString();
                                if (prospech == "" || prospech == "-" || prospech.StartsWith("neklasif"))
                                    continue;
                            }
                        }
                    }
                }

                // dohladanie znamky podla obdobia

                ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, zRows[i], obdobie);

                double znamkaPredmetu;
                double pocetVPriemere;
                double materskePupityALebodaJazyk;
                double pocetZnamokPredmetu;
                MailKontakt.PriemerZnamok(m_Form, zRows[i], zm, null, null, out pocetVPriemere, out znamkaPredmetu, out materskePupityALebodaJazyk, out pocetZnamokPredmetu);
                // pocetOznamkovanychZiakov counts students with any event in the period, whether
                // or not they enter the mean.
                if (zm.PocetUdalosti > 0)
                {
                    // je nejaka znamka, tak sa pocita ako pocet oznamkovanych
                    pocetOznamkovanychZiakov++;
                }

                if (znamkaPredmetu > 0)
                {
                    priemerPredmetuTriedy += ((double)pocetVPriemere / znamkaPredmetu);
                    countPriemery++;
                }
            }

            // The number of ratios averaged; the rocnik rows and the "Priemer po žiakoch" row use
            // it as the weight of this mean.
            pocetZnamokVpriemere = countPriemery;

            if (countPriemery > 0)
                return (double)priemerPredmetuTriedy / countPriemery;
            else
                return 0.0;
        }
        
        /// <summary>
        /// Counts the Triedy row's students that match odborID and take the Predmet per
        /// STUDENT_PREDMET_NEMA. The Triedy layout compares this count with the graded count to
        /// decide on gray shading.
        /// </summary>
        private int PocetZiakovPredmetuVTriede(MainForm m_Form, int TriedaID, int PredmetID, int odborID)
        {
            int pocetZiakov = 0;

            MainDataSet.StudentRow[] studentRows = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID=" + TriedaID);
            foreach (MainDataSet.StudentRow studentRow in studentRows)
            {
                if (odborID > 0 && (studentRow.IsOdborIDNull() || studentRow.OdborID != odborID))
                    continue;
                
                MainDataSet.StudentPredmetRow spRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(PredmetID, studentRow.StudentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
                if (spRow != null && (spRow.Isp_uci_saNull() || spRow.p_uci_sa == 0))
                    continue;

                pocetZiakov++;
            }

            return pocetZiakov;
        }

        private double PriemerPredmetuVTriede(int TriedaID, int PredmetID, int odborID, out int pocetOznamkovanychZiakov, out int pocetZnamokVpriemere)
        {
            // Instance shortcut that passes the run's period, m_sObdobie.
            return PriemerPredmetuVTriede(m_report.m_Form, TriedaID, PredmetID, odborID, m_sObdobie, out pocetOznamkovanychZiakov, out pocetZnamokVpriemere);
        }

        /// <summary>
        /// Zostavi zoznam predmetov vyucovanych v triedach (pri zadanom TriedaRow len v jednej triede) bez specialnych
        /// v abecednom poradi (pripadne v poradi triedy)
        /// </summary>
        private MainDataSet.PredmetRow[] PredmetyPoradie(MainDataSet.TriedaRow ibaTrieda)
        {
            // Builds the ordered column list from p_Predmety of one Triedy row or of all of them.
            // It leaves out the Spravanie, Hlavny and Obligatny IDs and, with m_odbor set, entries
            // outside that odbor. A Predmet listed by several rows is kept once, as first met.
            // After Sort(m_predmetyAbecedne), each entry maps to its Predmet row; an ID without a
            // row becomes a null element.
            TriedaPredmet predmety = new TriedaPredmet(m_report.m_Form);
            predmety.Clear();

            MainDataSet.TriedaRow[] triedaRows = ibaTrieda == null ? m_Form.m_DataManag.GetTriedyZoznam(false) : new MainDataSet.TriedaRow[] { ibaTrieda };

            foreach (MainDataSet.TriedaRow triedaRow in triedaRows)
            {
                TriedaPredmet tp = new TriedaPredmet(m_report.m_Form);

                // Triedy rows with a null p_Predmety add nothing.
                if (triedaRow["p_Predmety"] != System.DBNull.Value)
                {
                    tp.InitFromString((string)triedaRow["p_Predmety"]);
                    for (int p = 0; p < tp.GetCount(); p++)
                    {
                        xTrPr tpi = tp.Get(p);
						// nezaradit predmety mimo odboru

						if (m_odbor != "")
                            if (!tpi.MaOdbor(int.Parse(m_odbor)))
                                continue;

                        if (tpi.PredmetID != Const.PREDMET_SPRAVANIE_ID &&
                            tpi.PredmetID != Const.PREDMET_HLAVNY_ID &&
                            tpi.PredmetID != Const.PREDMET_OBLIGATNY_ID)
                        {
                            if (!predmety.Exists(tpi.PredmetID)) // nezaradovat predmet druhykrat
                                predmety.Add(tpi);
                        }
                    }
                }
            }

            // Sort receives m_predmetyAbecedne; TriedaPredmet.Sort decides the resulting order.
            predmety.Sort(m_predmetyAbecedne);

            MainDataSet.PredmetRow[] predmetyRows = new MainDataSet.PredmetRow[predmety.GetCount()];

            for (int i = 0; i < predmety.GetCount(); i++)
            {
                predmetyRows[i] = m_report.m_Form.GetDataSet().Predmet.FindByPredmetID(predmety.Get(i).PredmetID);
            }

            return predmetyRows;
        }

        private string GetObdobieString()
        {
            // Period text for titles: the "Vysvedčenie " prefix is dropped and the year is added
            // with the same rule as the Ziaci title.
            string retval = ZnamkyDataGrid.GetSelectedPohladString(m_sObdobie);
            if (retval.StartsWith("Vysvedčenie "))
                retval = retval.Substring("Vysvedčenie ".Length);

            if (m_sObdobie.StartsWith("V") || m_sObdobie.StartsWith("KL"))
                retval += " " + MainTools.Tools.GetYearString(m_Form.m_CurrentYear);
            else
                if (m_sObdobie.StartsWith("mesiac"))
                    retval += " " + (int.Parse(m_sObdobie.Substring("mesiac".Length)) >= 9 ? m_Form.m_CurrentYear : m_Form.m_CurrentYear + 1).ToString();

            return retval;
        }

        /// <summary>
        /// Export of the per-student Dochadzka layout: each call handles a whole Triedy row, since
        /// exports have no row limit.
        /// </summary>
        private void ExportPageDochadzkaPredmetZiaci(StringBuilder sb, ExportInfo ei)
        {
            while (PrintOrExportPageDochadzkaPredmetZiaci(null, sb, ei)) ;
        }

        /// <summary>
        /// Tlaci dochadzku ziakov po predmetoch
        /// </summary>
        private void PrintPageDochadzkaPredmetZiaci(object sender, PrintPageEventArgs ev)
        {
            PrintOrExportPageDochadzkaPredmetZiaci(ev, null, null);
        }

        /// <summary>
        /// Dochadzka per Predmet for the students of one Triedy row. Unlike the other per-row
        /// layouts, a long row continues on later pages. prev_i holds the first student not yet
        /// printed, and while it is above 0 the next page keeps the same row. The "Spolu" row
        /// follows the last student, and prev_i then returns to 0.
        /// </summary>
        private bool PrintOrExportPageDochadzkaPredmetZiaci(PrintPageEventArgs ev, StringBuilder sb, ExportInfo ei)
        {
            while (true)
            {
                m_iStrana++;

                // A row continues: no new Triedy row is fetched, and the preview is told that more
                // pages follow.
                if (ev != null && prev_i > 0)
                    ev.HasMorePages = true;
                else
                {
                    if (!GetNextTrieda())
                    {
                        if (ev != null)
                            ev.HasMorePages = false;
                        m_iTrieda = 0;
                        m_iStrana = 0;

                        return false;
                    }

                    // For the last Triedy row, HasMorePages is not set here; the end of the row
                    // decides it further down.
                    if (!IsTriedaLast())
                    {
                        if (ev != null)
                            ev.HasMorePages = true;
                    }
                }

                if (ev == null ||
                    ev.PageSettings == null || ev.PageSettings.PrinterSettings == null ||
                    ev.PageSettings.PrinterSettings.PrintRange != System.Drawing.Printing.PrintRange.SomePages)
                    break;

                if (ev.PageSettings.PrinterSettings.FromPage <= ev.PageSettings.PrinterSettings.ToPage)
                {
                    // stranky pred zadanym rozsahom sa preskocia
                    if (ev.PageSettings.PrinterSettings.FromPage > m_iStrana)
                        continue;

                    if (ev.PageSettings.PrinterSettings.ToPage == m_iStrana)
                        ev.HasMorePages = false;
                    else if (ev.PageSettings.PrinterSettings.ToPage < m_iStrana)
                        return false;
                }

                break;
            }

            // The columns are rebuilt for the current Triedy row on every page.
            Predmety = PredmetyPoradie(Triedy[m_iCurrentTrieda]);

            int poc_predmetov = Predmety.Length;

            float FontHeightSmall = 8;
            Font priemerFont = new Font("Arial", 12, FontStyle.Bold);
            Font chybaFontSmall = new Font("Arial", FontHeightSmall);
            Font titleFont = new Font("Arial", 20, FontStyle.Bold);

            Font hlavnyFont = priemerFont;

            StringFormat predmetAAnoNieFormat = new StringFormat();
            predmetAAnoNieFormat.Alignment = StringAlignment.Center;

            float titlePosVert = ev == null ? 0 : ev.MarginBounds.Top;
			string title = "Trieda: " + m_iTriedaStr + "   Dochádzka po predmetoch za " + GetObdobieString();
            if (ev != null)
            {
                FitTextToRectangle(ev.Graphics, 
                    title,
                    titleFont,
                    Brushes.Black,
                    new RectangleF(ev.MarginBounds.Left, titlePosVert, ev.MarginBounds.Width, titleFont.GetHeight(ev.Graphics)),
                    predmetAAnoNieFormat);      
                titlePosVert += titleFont.GetHeight(ev.Graphics);
            }

            if (sb != null)
            {
                ei.AppendRiadok(sb, title);
            }

            // odborID stays -1 without a filter. TriedaHasPredmet and the student filter below
            // both treat 0 or less as no filter.
            int odborID = -1;

            if (m_odbor != "")
            {
                odborID = int.Parse(m_odbor);
                string odborName = "Odbor: " + m_Form.m_DataFormat.GetOdborZameranieString(odborID);
                if (ev != null)
                {
                    FitTextToRectangle(ev.Graphics, 
                        odborName,
                        priemerFont,
                        Brushes.Black,
                        new RectangleF(ev.MarginBounds.Left, titlePosVert, ev.MarginBounds.Width, priemerFont.GetHeight(ev.Graphics)),
                        predmetAAnoNieFormat);
                    titlePosVert += priemerFont.GetHeight(ev.Graphics);
                }
                if (sb != null)
                {
                    ei.AppendRiadok(sb, odborName);
                }
            }

            RectangleF sizeY = new RectangleF(0, 0, 0, 0);
            int sizeX = -1;
			// The name column is 80 wide. The header row is 40 high with m_ibaSkratkyPredmetov and
			// 200 without it, since the names are written vertically.
			SizeF firstCellSize = new SizeF(80, m_ibaSkratkyPredmetov ? 40 : 200);
			float predmetCellWidth = 0;
            float absenciaCellHeight = 0;

            if (ev != null)
            {
                sizeY = new RectangleF(
                    ev.MarginBounds.X,
                    titlePosVert,
                    ev.MarginBounds.Width,
                    ev.MarginBounds.Height - titlePosVert);

                // Each student row is 1.5 line heights of the 12pt bold font; the fallback of 1
                // prevents a division by zero below.
                absenciaCellHeight = priemerFont.GetHeight(ev.Graphics) * 1.5f;
                if (absenciaCellHeight <= 0)
                    absenciaCellHeight = 1;
                
                // The Predmet columns and the total column share the width after the name column
                // equally; 1000 wide with 12 Predmety gives (1000 - 80) / 13, about 70.8 each.
                predmetCellWidth = (float)(sizeY.Width - firstCellSize.Width) / (poc_predmetov + 1);
                // sizeX is the number of whole rows that fit below the header; 700 high with a 200
                // header and 27 per row gives 18. It stays -1 in exports, meaning no limit.
                sizeX = (int)((sizeY.Height - firstCellSize.Height) / absenciaCellHeight);
            }

			StringFormat vertikalnaFormat = new StringFormat();
			vertikalnaFormat.LineAlignment = StringAlignment.Center;
			vertikalnaFormat.Alignment = StringAlignment.Near;
			// DirectionVertical sends the header names through the turned-text path of
			// FitTextToRectangle.
			vertikalnaFormat.FormatFlags = StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap;
			vertikalnaFormat.Trimming = m_ibaSkratkyPredmetov ? StringTrimming.None : StringTrimming.EllipsisCharacter;

            StringFormat middleFormat = new StringFormat();
            middleFormat.FormatFlags = StringFormatFlags.NoWrap;
            middleFormat.LineAlignment = StringAlignment.Center;
            middleFormat.Alignment = StringAlignment.Near;
            StringFormat rightFormat = new StringFormat();
            rightFormat.FormatFlags = StringFormatFlags.NoWrap;
            rightFormat.LineAlignment = StringAlignment.Center;
            rightFormat.Alignment = StringAlignment.Far;
            StringFormat teachFormat = new StringFormat();
            teachFormat.FormatFlags = StringFormatFlags.NoWrap;
            teachFormat.LineAlignment = StringAlignment.Center;
            teachFormat.Alignment = StringAlignment.Center;
            
            if (sb != null)
                ei.AppendTabulkaZaciatok(sb);
            if (sb != null && ei.ExportovatHlavicku)
                ei.AppendRiadokZaciatok(sb);
            if (sb != null && ei.ExportovatHlavicku)
                ei.AppendBunka(sb, "");
            
            for (int predmety_i = 0; predmety_i < poc_predmetov; predmety_i++)
            {
                string value = null;
                if (m_ibaSkratkyPredmetov)
                {
                    // With m_ibaSkratkyPredmetov set, an empty p_skratka falls back to p_meno.
                    value = Predmety[predmety_i]["p_skratka"].ToString().Trim();
                    if (value == "")
                    {
                        value = Predmety[predmety_i]["p_meno"].ToString().Trim();
                    }
                }
                else
                {
                    value = Predmety[predmety_i]["p_meno"].ToString().Trim();
                }
                if (ev != null)
                {
                    FitTextToRectangle(ev.Graphics,
                    value,
                    hlavnyFont,
                    Brushes.Black,
					new RectangleF(sizeY.X + predmetCellWidth * predmety_i + firstCellSize.Width, sizeY.Y, predmetCellWidth, firstCellSize.Height),
                    vertikalnaFormat);
                }

                if (sb != null && ei.ExportovatHlavicku) ei.AppendBunka(sb, value);
            }
            if (ev != null)
            {
                string spolu = "Spolu";
                if (m_ibaSkratkyPredmetov)
                {
                    // With m_ibaSkratkyPredmetov set, "Spolu" is cut to "Sp.".
                    spolu = spolu.Substring(0, 2) + ".";
                }
                FitTextToRectangle(ev.Graphics,
                    spolu,
                    priemerFont,
                    Brushes.Black,
                    new RectangleF(sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, sizeY.Y, predmetCellWidth, firstCellSize.Height),
                    vertikalnaFormat);
            }
            if (sb != null && ei.ExportovatHlavicku) ei.AppendBunka(sb, "Priemer");

			if (sb != null && ei.ExportovatHlavicku) ei.AppendRiadokKoniec(sb);

            // pridanie riadkov ziakov

            DateTime datumOd = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, m_sObdobie, m_Form.m_CurrentYear);
            // datumOd and datumDo bound m_sObdobie in the current year. They drive both
            // FiltrujOdidenehoZiaka and every Dochadzka sum on the page.
            DateTime datumDo = ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, m_sObdobie, m_Form.m_CurrentYear);

            string sortOption = "p_priezvisko,p_meno";
            if (m_podlaKatalogovehoCisla)
                sortOption = "p_cislo_katalogu," + sortOption;

            // Students come from the Student table, by catalog number first when
            // m_podlaKatalogovehoCisla is set. studentHash maps each kept StudentID to its
            // effective odbor: the student's own, else the Triedy row's, else 0.
            MainDataSet.StudentRow[] studentRowsAll = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID=" + Triedy[m_iCurrentTrieda].TriedaID, sortOption);
            ArrayList studentArr = new ArrayList();
            Hashtable studentHash = new Hashtable();
            foreach (MainDataSet.StudentRow studentRow in studentRowsAll)
            {
                if (m_Form.FiltrujOdidenehoZiaka(studentRow, datumOd, datumDo, null, PrerusenieParameter.ZOZNAM_ZIAKOV))
                    continue;

                int pocasToho = 0;
                if (!studentRow.IsOdborIDNull())
                    pocasToho = studentRow.OdborID;
                if (pocasToho <= 0 && !Triedy[m_iCurrentTrieda].IsOdborIDNull())
                    pocasToho = Triedy[m_iCurrentTrieda].OdborID;

                // Without an odbor filter every remaining student is kept; with one, only those
                // whose effective odbor matches.
                if (odborID <= 0 || pocasToho == odborID)
                {
                    studentHash.Add(studentRow.StudentID, pocasToho);
                    studentArr.Add(studentRow);
                }
            }
            // The array is rebuilt only when something was dropped; otherwise the selected array
            // is used as is.
            if (studentArr.Count != studentRowsAll.Length)
            {
                studentRowsAll = new MainDataSet.StudentRow[studentArr.Count];
                for (int i = 0; i < studentArr.Count; i++)
                {
                    studentRowsAll[i] = (MainDataSet.StudentRow)studentArr[i];
                }
            }

            int originalStudentStudentRowsLength = studentRowsAll.Length;

			int pcounter = 0;
            int studentRows_i;
			// Prints from prev_i while students remain, and at most sizeX rows on a page;
			// studentRows_i ends at the first student not printed.
			for (studentRows_i = prev_i; (sizeX < 0 || studentRows_i < prev_i + sizeX) && studentRows_i < originalStudentStudentRowsLength; studentRows_i++)
			{
                if (sb != null)
                    ei.AppendRiadokZaciatok(sb);

                string studValue = m_Form.m_DataFormat.GetStudentNameFull(studentRowsAll[studentRows_i]);

                if (ev != null)
                {
                    FitTextToRectangle(ev.Graphics,
                        studValue,
                        hlavnyFont,
                        Brushes.Black,
                        new RectangleF(sizeY.X, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, firstCellSize.Width, absenciaCellHeight),
                        middleFormat);

                    // Each student row gets a line above it; the last row's lower line is drawn
                    // after the loop.
                    ev.Graphics.DrawLine(Pens.Black, 
                        sizeY.Left, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, 
                        sizeY.Right, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter);
                }
                if (sb != null)
                    ei.AppendBunka(sb, studValue);

				int countNenulovych = 0;
				// spolu adds up this student's DochadzkaSpolu over the Predmety that apply.
				DochadzkaSpolu spolu = new DochadzkaSpolu();
				for (int predmety_i = 0; predmety_i < poc_predmetov; predmety_i++)
				{
                    float predmetCellXpos = sizeY.X + predmetCellWidth * predmety_i + firstCellSize.Width;

                    RectangleF predmetCellLoc = new RectangleF(
                        predmetCellXpos,
                        sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                        predmetCellWidth, absenciaCellHeight);

                    MainDataSet.StudentPredmetRow spRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(Predmety[predmety_i].PredmetID, studentRowsAll[studentRows_i].StudentID, Const.STUDENT_PREDMET_NEMA, studentRowsAll[studentRows_i].YearID);

                    int pocasToho = (int)studentHash[studentRowsAll[studentRows_i].StudentID];
                    // A student whose effective odbor the Triedy row does not pair with this
                    // Predmet gets a crossed cell, as does one whose StudentPredmet row has
                    // p_uci_sa null or 0. Neither case counts in countNenulovych or in the
                    // student's total.
                    if (pocasToho > 0 && !TriedaHasPredmet(Triedy[m_iCurrentTrieda], Predmety[predmety_i].PredmetID, pocasToho))
                    {
                        if (ev != null)
                        {
                            ev.Graphics.DrawLine(Pens.Black,
                                            predmetCellLoc.Left, predmetCellLoc.Top,
                                            predmetCellLoc.Right, predmetCellLoc.Bottom);
                        }
                        if (sb != null)
                            ei.AppendBunka(sb, "");
                        continue;
                    }

                    if (spRow != null && (spRow.Isp_uci_saNull() || spRow.p_uci_sa == 0))
                    {
                        if (ev != null)
                        {
                            ev.Graphics.DrawLine(Pens.Black,
                                            predmetCellLoc.Left, predmetCellLoc.Top,
                                            predmetCellLoc.Right, predmetCellLoc.Bottom);
                        }
                        if (sb != null)
                            ei.AppendBunka(sb, "");
                        continue;
                    }

                    countNenulovych++;
                    
                    // ChybanieZiaka gives this student's Dochadzka for this Predmet. A null
                    // GetSpolu leaves the cell empty and the total unchanged.
                    ChybanieZiaka chziak = new ChybanieZiaka(m_Form, studentRowsAll[studentRows_i].StudentID, Predmety[predmety_i].PredmetID);
					
					DochadzkaSpolu dSpolu = chziak.GetSpolu(datumOd, datumDo);


					// The cell shows Ospr, then Neosp in parentheses, on a new line when printing
					// or after a space when exporting. When both are 0 the cell stays empty,
					// though the Predmet still counts as taken.
					string value = "";
					if (dSpolu != null)
					{
						spolu += dSpolu;

                        double ospr = (double)dSpolu.Ospr;
                        double neosp = (double)dSpolu.Neosp;
                        if (ospr != 0 || neosp != 0)
                        {
                            value = MainTools.Tools.DoubleToStr(ospr, 1);
                            if (neosp != 0)
                            {
                                if (ev != null)
                                    value += "\n";
                                else
                                    value += " ";
                                value += "(" + MainTools.Tools.DoubleToStr(neosp, 1) + ")";
                            }
                        }
					}
					if (value.Length > 0 && ev != null)
					{
						FitTextToRectangle(ev.Graphics,
                            value,
                            chybaFontSmall,
                            Brushes.Black,
                            predmetCellLoc,
                            rightFormat);
					}
                    if (sb != null)
                    {
                        ei.AppendBunka(sb, value);
                    }
				}

                RectangleF spolCellLoc = new RectangleF(
                    sizeY.X +  predmetCellWidth * poc_predmetov + firstCellSize.Width,
                    sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                    predmetCellWidth, absenciaCellHeight);

                // The student total is printed whenever at least one Predmet applies, always with
                // the Neosp part, even when it is 0; otherwise the total cell is crossed out.
                if (countNenulovych > 0) // spolu pre ziaka
                {
					string value = MainTools.Tools.DoubleToStr(spolu.Ospr, 1);
                    if (ev != null)
                        value += "\n";
                    else value += " ";
					value += "(" + MainTools.Tools.DoubleToStr(spolu.Neosp, 1) + ")";
					if (ev != null)
					{
						FitTextToRectangle(ev.Graphics,
							value,
							chybaFontSmall,
							Brushes.Black,
							spolCellLoc,
							rightFormat);
					}
                    if (sb != null)
                        ei.AppendBunka(sb, value);
				}
				else
				{
                    if (ev != null)
                    {
                        ev.Graphics.DrawLine(Pens.Black,
                               sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width,
                               sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                               sizeY.X + predmetCellWidth * (poc_predmetov + 1) + firstCellSize.Width,
                               sizeY.Y + firstCellSize.Height + absenciaCellHeight * (pcounter + 1));
                    }
                    if (sb != null)
                        ei.AppendBunka(sb, "");
				}
				
				pcounter++;

				if (sb != null)
                    ei.AppendRiadokKoniec(sb);
            }

			// The "Spolu" row follows only when the last student was printed and a row is still
			// free on the page, or always in exports. Example: with sizeX 18 and exactly 18
			// students left, pcounter reaches 18, prev_i becomes the student count, and the next
			// page shows only the header and "Spolu".
			if (studentRows_i == originalStudentStudentRowsLength && (pcounter < sizeX || sizeX < 0)) // tlacil posledneho ziaka
			{
				// tlacit suhrn...

                if (sb != null)
                    ei.AppendRiadokZaciatok(sb);

                if (ev != null)
				FitTextToRectangle(ev.Graphics,
					"Spolu",
					priemerFont,
					Brushes.Black,
					new RectangleF(sizeY.X, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, firstCellSize.Width, absenciaCellHeight),
					middleFormat);
                if (sb != null)
                    ei.AppendBunka(sb, "Spolu");
				
				// pre kazdy predmet prejsť vsetkych ziakov a spocitat dochadzku
				int pospocty = 0;
				DochadzkaSpolu spolu = new DochadzkaSpolu();
				for (int predmety_i = 0; predmety_i < poc_predmetov; predmety_i++)
				{
					DochadzkaSpolu spolVC = new DochadzkaSpolu();
					int spolInd = 0;
					// Each Predmet's summary covers all students of the Triedy row, not only those
					// on this page, with the same exclusions. spolInd counts the students taking
					// it, and 0 crosses the cell.
					for (int rrind = 0; rrind < originalStudentStudentRowsLength; rrind++)
					{
						MainDataSet.StudentPredmetRow spRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(Predmety[predmety_i].PredmetID, studentRowsAll[rrind].StudentID, Const.STUDENT_PREDMET_NEMA, studentRowsAll[rrind].YearID);

                        int pocasToho = (int)studentHash[studentRowsAll[rrind].StudentID];
                        if (pocasToho > 0 && !TriedaHasPredmet(Triedy[m_iCurrentTrieda], Predmety[predmety_i].PredmetID, pocasToho))
                        {
                            continue;
                        }

                        if (spRow != null && (spRow.Isp_uci_saNull() || spRow.p_uci_sa == 0))
                        {
                            continue;
                        }

                        ChybanieZiaka chziak = new ChybanieZiaka(m_Form, studentRowsAll[rrind].StudentID, Predmety[predmety_i].PredmetID);
						DochadzkaSpolu dSpolu = chziak.GetSpolu(datumOd, datumDo);
						if (dSpolu != null)
						{
							spolVC += dSpolu;
						}
						spolInd++;
					}
					if (spolInd > 0) 
					{
                        spolu += spolVC;
                        string value = MainTools.Tools.DoubleToStr(spolVC.Ospr, 1);
                        if (ev != null)
                            value += "\n";
                        else
                            value += " ";
                        value += "(" + MainTools.Tools.DoubleToStr(spolVC.Neosp, 1) + ")";
                        if (ev != null)
                        {
                            FitTextToRectangle(ev.Graphics,
                                value,
                                chybaFontSmall,
                                Brushes.Black,
								new RectangleF(sizeY.X + predmetCellWidth * predmety_i + firstCellSize.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, predmetCellWidth, absenciaCellHeight),
                                rightFormat);
                        }
                        if (sb != null)
                            ei.AppendBunka(sb, value);
						pospocty++;
					}
					else
					{
                        if (ev != null)
                        {
                            ev.Graphics.DrawLine(Pens.Black,
                                sizeY.X + predmetCellWidth * predmety_i + firstCellSize.Width,
                                sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                                sizeY.X + predmetCellWidth * (predmety_i + 1) + firstCellSize.Width,
                                sizeY.Y + firstCellSize.Height + absenciaCellHeight * (pcounter + 1));
                        }
                        if (sb != null)
                            ei.AppendBunka(sb, "");
					}
				}
				// The last cell sums the Predmet totals and is printed when at least one Predmet
				// had a student.
				if (pospocty > 0)
				{
                    double ospr = (double)spolu.Ospr;
                    double neosp = (double)spolu.Neosp;
                    string value = MainTools.Tools.DoubleToStr(ospr, 1);
					
					if (ev != null)
						value += "\n";
					else value += " ";
					
					value += "(" + MainTools.Tools.DoubleToStr(neosp, 1) + ")";
					if (ev != null)
					{
						FitTextToRectangle(ev.Graphics,
							value,
							chybaFontSmall,
							Brushes.Black,
							new RectangleF(sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, predmetCellWidth, absenciaCellHeight),
							rightFormat);
					}
                    if (sb != null)
                        ei.AppendBunka(sb, value);
				}
                if (ev != null)
                {
                    ev.Graphics.DrawLine(Pens.Black,
                        sizeY.X, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                        sizeY.X + sizeY.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter);
                }
                
                pcounter++;

                if (sb != null)
                    ei.AppendRiadokKoniec(sb);

				// The Triedy row is finished, so the next page fetches a new one. For the last row
				// the cursors reset and printing stops; otherwise HasMorePages stays as the start
				// of the page set it.
				prev_i = 0;
                if (IsTriedaLast())
                {
                    if (ev != null)
                        ev.HasMorePages = false;
                    m_iTrieda = 0;
                    m_iStrana = 0;
                }
            }
            else
            {
                // pokracovanie triedy na dalsej strane
                prev_i = studentRows_i;
                // The next page resumes the same Triedy row at studentRows_i.
                if (ev != null)
                    ev.HasMorePages = true;
            }

            if (sb != null)
            {
                ei.AppendTabulkaKoniec(sb);
            }

            // Vertical lines run from the table top down to the last row used on the page: one per
            // Predmet column, both edges of the total column, and the left edge below the header.
            float predmetCellYpos = sizeY.Top + firstCellSize.Height + absenciaCellHeight * pcounter;
            if (ev != null)
            {
                for (int predmety_i = 0; predmety_i < poc_predmetov; predmety_i++)
                {
                    float predmetCellXpos = sizeY.X + predmetCellWidth * predmety_i + firstCellSize.Width;
                    ev.Graphics.DrawLine(Pens.Black, predmetCellXpos, sizeY.Top, predmetCellXpos, predmetCellYpos);
                }
                ev.Graphics.DrawLine(Pens.Black,
                    sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, sizeY.Top,
                    sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, predmetCellYpos);
                ev.Graphics.DrawLine(Pens.Black,
                    sizeY.X + predmetCellWidth * (poc_predmetov + 1) + firstCellSize.Width, sizeY.Top,
                    sizeY.X + predmetCellWidth * (poc_predmetov + 1) + firstCellSize.Width, predmetCellYpos);
                // Closes the table with a line under the last row.
                ev.Graphics.DrawLine(Pens.Black,
                    sizeY.Left, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                    sizeY.Right, predmetCellYpos);
                ev.Graphics.DrawLine(Pens.Black, // horna ciara nad predmetmi
                    sizeY.Left + firstCellSize.Width, sizeY.Top,
                    sizeY.Right, sizeY.Top);
                ev.Graphics.DrawLine(Pens.Black, // lavy okraj tabulky
                    sizeY.Left, sizeY.Top + firstCellSize.Height,
                    sizeY.Left, predmetCellYpos);
            }

            VytlacInfoNaOkraj(ev);

            if (ev != null)
                return ev.HasMorePages;

            // Exports loop until the last Triedy row has reset the cursors.
            return m_iTrieda > 0;
        }

        /// <summary>
        /// A single call exports every Triedy row, since exports have no row limit, and the method
        /// calls itself once more when the rocnik table is due.
        /// </summary>
        private void ExportPageTriedy(StringBuilder sb, ExportInfo ei)
        {
            PrintOrExportPageTriedy(null, sb, ei);
        }

        /// <summary>
        /// Tlaci klasifikaciu cez vsetky triedy a predmety
        /// </summary>
        private void PrintPageTriedy(object sender, PrintPageEventArgs ev)
        {
            PrintOrExportPageTriedy(ev, null, null);
        }

        /// <summary>
        /// Prints m_infoNaOkraj as one 10pt line along the inside bottom of the margin bounds. It
        /// does nothing for exports or when the text is null or empty.
        /// </summary>
        private void VytlacInfoNaOkraj(PrintPageEventArgs ev)
        {
            if (ev == null)
                return;
            
            if (m_infoNaOkraj == null || m_infoNaOkraj == "")
                return;

            Font titleFont = new Font("Arial", 10, FontStyle.Regular);

            StringFormat titleFormat = new StringFormat();
            titleFormat.Alignment = StringAlignment.Near;
            titleFormat.LineAlignment = StringAlignment.Near;

            float y = titleFont.GetHeight(ev.Graphics);

            RectangleF titleRect = new RectangleF(
                ev.MarginBounds.Left,
                ev.MarginBounds.Bottom - y,
                ev.MarginBounds.Width,
                y);

            FitTextToRectangle(
                ev.Graphics,
                m_infoNaOkraj,
                titleFont,
                Brushes.Black,
                titleRect,
                titleFormat);
            titleFont.Dispose();
        }

		/// <summary>
		/// Cross table with one row per Triedy entry and one column per Predmety entry, plus a
		/// total column. Each cell holds the Predmet's mean in that row or, with
		/// m_sumarnaDochadzka, its Dochadzka sums; Predmety the row lacks are crossed out. prev_i
		/// is the page's first Triedy index. After the last row come "Spolu", an optional weighted
		/// row and school means. With m_ajRocnik, prev_i then becomes TRIEDA_ROCNIK, so the next
		/// page lists rocnik rows instead.
		/// </summary>
		private void PrintOrExportPageTriedy(PrintPageEventArgs ev, StringBuilder sb, ExportInfo ei)
		{
			int poc_triedy = Triedy.Length;
			int poc_predmetov = Predmety.Length;

			// Without Triedy or Predmety nothing is drawn and HasMorePages stays false.
			if (poc_triedy == 0 || poc_predmetov == 0)
				return;

			float FontHeightSmall = 8;
			Font priemerFont = new Font("Arial", 12, FontStyle.Bold);
			Font chybaFontSmall = new Font("Arial", FontHeightSmall);
			Font titleFont = new Font("Arial", 20, FontStyle.Bold);

			Font hlavnyFont = priemerFont;

			StringFormat predmetAAnoNieFormat = new StringFormat();
			predmetAAnoNieFormat.Alignment = StringAlignment.Center;

			float titlePosVert = ev == null ? 0 : ev.MarginBounds.Top;

            string title;
            // In Dochadzka mode the title names the Dochadzka table. Otherwise the rocnik page
            // says "ročníkov" and the other pages say "tried".
            if (m_sumarnaDochadzka)
                title = "Dochádzka po predmetoch v triedach za " + GetObdobieString();                
            else
                title = "Klasifikácia " + (prev_i == TRIEDA_ROCNIK ? "ročníkov" : "tried") + " za " + GetObdobieString();

            if (ev != null)
			{
				FitTextToRectangle(ev.Graphics, 
					title,
					titleFont,
					Brushes.Black,
                    new RectangleF(ev.MarginBounds.Left, titlePosVert, ev.MarginBounds.Width, titleFont.GetHeight(ev.Graphics)),
					predmetAAnoNieFormat);		
				titlePosVert += titleFont.GetHeight(ev.Graphics);
            }

            if (sb != null)
                ei.AppendRiadok(sb, title);

            // odborID -1 turns off the odbor test in TriedaHasPredmet, DochadzkaPredmetuVTriede,
            // PriemerPredmetuVTriede and PocetZiakovPredmetuVTriede.
            int odborID = -1;

			if (m_odbor != "")
			{
                odborID = int.Parse(m_odbor);
                string odborName = "Odbor: " + m_Form.m_DataFormat.GetOdborZameranieString(odborID);
                if (ev != null)
                {
                    FitTextToRectangle(ev.Graphics,
                        odborName,
                        priemerFont,
                        Brushes.Black,
                        new RectangleF(ev.MarginBounds.Left, titlePosVert, ev.MarginBounds.Width, priemerFont.GetHeight(ev.Graphics)),
                        predmetAAnoNieFormat);
                    titlePosVert += priemerFont.GetHeight(ev.Graphics);
                }
                if (sb != null)
                {
                    ei.AppendRiadok(sb, odborName);
                }
            }

			RectangleF sizeY = new RectangleF(0, 0, 0, 0);
			int sizeX = -1;
			// Same geometry as the per-student Dochadzka page: an 80 wide name column, a header 40
			// or 200 high, equal columns for the Predmety and the total, and sizeX rows per page
			// (-1 in exports).
			SizeF firstCellSize = new SizeF(80, m_ibaSkratkyPredmetov ? 40 : 200);
			float predmetCellWidth = 0;
            float absenciaCellHeight = 0;

			if (ev != null)
			{
				sizeY = new RectangleF(
					ev.MarginBounds.X,
					titlePosVert,
					ev.MarginBounds.Width,
					ev.MarginBounds.Height - titlePosVert);

				absenciaCellHeight = priemerFont.GetHeight(ev.Graphics) * 1.5f;
				if (absenciaCellHeight <= 0)
					absenciaCellHeight = 1;
				
				predmetCellWidth = (float)(sizeY.Width - firstCellSize.Width) / (poc_predmetov + 1);
				sizeX = (int)((sizeY.Height - firstCellSize.Height) / absenciaCellHeight);
			}

			StringFormat vertikalnaFormat = new StringFormat();
			vertikalnaFormat.LineAlignment = StringAlignment.Center;
			vertikalnaFormat.Alignment = StringAlignment.Near;
			vertikalnaFormat.FormatFlags = StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap;
			vertikalnaFormat.Trimming = m_ibaSkratkyPredmetov ? StringTrimming.None : StringTrimming.EllipsisCharacter;

			StringFormat middleFormat = new StringFormat();
            middleFormat.FormatFlags = StringFormatFlags.NoWrap;
			middleFormat.LineAlignment = StringAlignment.Center;
			middleFormat.Alignment = StringAlignment.Near;
			StringFormat rightFormat = new StringFormat();
            rightFormat.FormatFlags = StringFormatFlags.NoWrap;
			rightFormat.LineAlignment = StringAlignment.Center;
			rightFormat.Alignment = StringAlignment.Far;
            StringFormat teachFormat = new StringFormat();
            teachFormat.FormatFlags = StringFormatFlags.NoWrap;
            teachFormat.LineAlignment = StringAlignment.Center;
            teachFormat.Alignment = StringAlignment.Center;

            if (sb != null)
                ei.AppendTabulkaZaciatok(sb);
            if (sb != null && ei.ExportovatHlavicku)
                ei.AppendRiadokZaciatok(sb);
			if (sb != null && ei.ExportovatHlavicku)
				ei.AppendBunka(sb, "");

			for (int predmety_i = 0; predmety_i < poc_predmetov; predmety_i++)
			{
                string value = null;
                if (m_ibaSkratkyPredmetov)
                {
                    value = Predmety[predmety_i]["p_skratka"].ToString().Trim();
                    if (value == "")
                    {
                        value = Predmety[predmety_i]["p_meno"].ToString().Trim();
                    }
                }
                else
                {
                    value = Predmety[predmety_i]["p_meno"].ToString().Trim();
                }
				if (ev != null)
				{
                    FitTextToRectangle(ev.Graphics,
						value,
						hlavnyFont,
						Brushes.Black,
						new RectangleF(sizeY.X + predmetCellWidth * predmety_i + firstCellSize.Width, sizeY.Y, predmetCellWidth, firstCellSize.Height),
						vertikalnaFormat);
				}
				if (sb != null && ei.ExportovatHlavicku)
					ei.AppendBunka(sb, value);
			}

			if (ev != null)
			{
                // The total column is headed "Spolu" for Dochadzka and "Priemer" for means, cut to
                // two letters and a dot with m_ibaSkratkyPredmetov.
                string value = m_sumarnaDochadzka ? "Spolu" : "Priemer";
                if (m_ibaSkratkyPredmetov)
                {
                    value = value.Substring(0, 2) + ".";
                }
				FitTextToRectangle(ev.Graphics,
					value,
					priemerFont,
					Brushes.Black,
					new RectangleF(sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, sizeY.Y, predmetCellWidth, firstCellSize.Height),
					vertikalnaFormat);
			}
			if (sb != null && ei.ExportovatHlavicku)
				ei.AppendBunka(sb, "Priemer");

			if (sb != null && ei.ExportovatHlavicku)
				ei.AppendRiadokKoniec(sb);

            DateTime datumOd = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, m_sObdobie, m_Form.m_CurrentYear);
            // The period dates are read only by the Dochadzka cells.
            DateTime datumDo = ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, m_sObdobie, m_Form.m_CurrentYear);

            int pcounter = 0;

            // For each rocnik, the Predmet means of its Triedy rows are combined, weighted by each
            // mean's value count. Example: 1.5 over 10 and 2.0 over 30 give (15 + 60) / 40 =
            // 1.875. The total column weights all Predmety the same way.
            if (prev_i == TRIEDA_ROCNIK)
            {
                // tlac priemerov ROCNIKOV (prev_i == TRIEDA_ROCNIK)
                // podla rocnikov vsetkych Triedy[]

                int maxRocnikov = 100;
                // A null p_rocnik, or a value outside 0 to 99, leaves the Triedy row out;
                // maxRocnikov also sets the array sizes.
                bool[] rocnikExists = new bool[maxRocnikov];
                int[,] pocetPriemerovPredmetu = new int[maxRocnikov, poc_predmetov];
                double[,] sucetPriemerovPremetu = new double[maxRocnikov, poc_predmetov];

                for (int i1 = 0; i1 < maxRocnikov; i1++)
                {
                    rocnikExists[i1] = false;
                    for (int p = 0; p < poc_predmetov; p++)
                    {
                        pocetPriemerovPredmetu[i1, p] = 0;
                        sucetPriemerovPremetu[i1, p] = 0;                        
                    }
                }

                // zber dat

                foreach (MainDataSet.TriedaRow triedaRow in Triedy)
                {
                    if (triedaRow.Isp_rocnikNull() || triedaRow.p_rocnik < 0 || triedaRow.p_rocnik >= maxRocnikov)
                        continue;

                    rocnikExists[triedaRow.p_rocnik] = true;
                    for (int p = 0; p < poc_predmetov; p++)
                    {
                        if (!TriedaHasPredmet(triedaRow, Predmety[p].PredmetID, odborID))
                            continue;

                        int pocOznamkovanychXX, pocZnXX;
                        double priemPr = this.PriemerPredmetuVTriede(triedaRow.TriedaID, Predmety[p].PredmetID, odborID, out pocOznamkovanychXX, out pocZnXX);
                        if (pocZnXX > 0)
                        {
                            pocetPriemerovPredmetu[triedaRow.p_rocnik, p] += pocZnXX;
                            sucetPriemerovPremetu[triedaRow.p_rocnik, p] += pocZnXX * priemPr;
                        }
                    }
                }

                // One row per rocnik that has at least one Triedy row, in ascending order, even
                // when no Predmet has values; such cells are crossed out.
                for (int rocnikIter = 0; rocnikIter < maxRocnikov; rocnikIter++)
                {
                    if (!rocnikExists[rocnikIter])
                        continue;

                    if (sb != null)
                        ei.AppendRiadokZaciatok(sb);

                    string triedaMeno = rocnikIter.ToString() + ". ročník";
                    if (ev != null)
                    {
                        FitTextToRectangle(ev.Graphics,
                            triedaMeno,
                            priemerFont,
                            Brushes.Black,
                            new RectangleF(sizeY.X, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, firstCellSize.Width, absenciaCellHeight),
                            middleFormat);

                        ev.Graphics.DrawLine(Pens.Black, sizeY.Left, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, sizeY.Right, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter);
                    }
                    if (sb != null)
                        ei.AppendBunka(sb, triedaMeno);

                    double priemerCelkovych = 0;
                    int pocetPriemerovCelkovych = 0;
                    for (int i = 0; i < poc_predmetov; i++)
					{
						float xposSedy = sizeY.X + predmetCellWidth * i + firstCellSize.Width;
						float yposSedy = sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter;

						RectangleF pozicia = new RectangleF(xposSedy, yposSedy, predmetCellWidth, absenciaCellHeight);
                        if (pocetPriemerovPredmetu[rocnikIter, i] > 0)
                        {
                            pocetPriemerovCelkovych += pocetPriemerovPredmetu[rocnikIter, i];
                            priemerCelkovych += sucetPriemerovPremetu[rocnikIter, i];

                            string hodn = MainTools.Tools.DoubleToStr(sucetPriemerovPremetu[rocnikIter, i] / pocetPriemerovPredmetu[rocnikIter, i]);
                            if (ev != null)
                            {
                                FitTextToRectangle(ev.Graphics,
                                    hodn,
                                    chybaFontSmall,
                                    Brushes.Black,
                                    pozicia,
                                    rightFormat);
                            }
                            if (sb != null)
                                ei.AppendBunka(sb, hodn);
                        }
                        else
                        {
                            if (ev != null)
                            {
                                ev.Graphics.DrawLine(Pens.Black,
                                       pozicia.Left, pozicia.Top,
                                       pozicia.Right, pozicia.Bottom);
                            }
                            if (sb != null)
                                ei.AppendBunka(sb, "");
                        }
                    }
                    RectangleF spolCellLoc = new RectangleF(sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, predmetCellWidth, absenciaCellHeight);
					if (pocetPriemerovCelkovych > 0)
					{
                        string hodn = MainTools.Tools.DoubleToStr(priemerCelkovych / pocetPriemerovCelkovych);
						if (ev != null)
						{
							FitTextToRectangle(ev.Graphics,
								hodn,
								chybaFontSmall,
								Brushes.Black,
                                spolCellLoc,
								rightFormat);
						}
                        if (sb != null)
                            ei.AppendBunka(sb, hodn);
					}
					else
					{
                        if (ev != null)
                        {
                            ev.Graphics.DrawLine(Pens.Black,
                                   spolCellLoc.Left, spolCellLoc.Top,
                                   spolCellLoc.Right, spolCellLoc.Bottom);
                        }
                        if (sb != null)
                            ei.AppendBunka(sb, "");
					}
					pcounter++;

                    if (sb != null)
                        ei.AppendRiadokKoniec(sb);
                }
            }

			// tlac priemerov podla tried

            int triedyIter;
            // Starts at prev_i and prints at most sizeX rows per page. On the rocnik page prev_i
            // is TRIEDA_ROCNIK, which lies past the end of any shorter Triedy list, so no Triedy
            // rows follow the rocnik rows.
            for (triedyIter = prev_i; (sizeX < 0 || triedyIter < prev_i + sizeX) && triedyIter < poc_triedy; triedyIter++)
			{
                if (sb != null)
                    ei.AppendRiadokZaciatok(sb);

                int pocet  = 0;
                // The count in parentheses covers every Student row with this TriedaID, with no
                // odbor or FiltrujOdidenehoZiaka test.
                if (m_ajPoctyZiakovVTriedach)
                {
                    DataRow[] data = m_Form.GetDataSet().Student.Select("TriedaID=" + Triedy[triedyIter].TriedaID);
                    if (data != null)
                        pocet = data.Length;
                }

                string triedaMeno = Triedy[triedyIter]["Meno"].ToString().Trim();
                if (m_ajPoctyZiakovVTriedach)
                    triedaMeno = triedaMeno + " (" + pocet + ")";

                if (ev != null)
				{
                    FitTextToRectangle(ev.Graphics,
                        triedaMeno,
						hlavnyFont,
						Brushes.Black,
						new RectangleF(sizeY.X, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, firstCellSize.Width, absenciaCellHeight),
						middleFormat);

					ev.Graphics.DrawLine(Pens.Black, sizeY.Left, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, sizeY.Right, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter);
				}
                if (sb != null)
                    ei.AppendBunka(sb, triedaMeno);

				// These hold the sum and count behind the row total. In Dochadzka mode the count
				// only shows whether any Predmet had data.
				double sumaPriemerovAProspechov = 0;
				int countPriemerovAProspechov = 0;
                DochadzkaSpolu dochadzkaTriedy = new DochadzkaSpolu();
                int predmetIter;
                for (predmetIter = 0; predmetIter < poc_predmetov; predmetIter++)
				{
					float xposSedy = sizeY.X + predmetCellWidth * predmetIter + firstCellSize.Width;
					float yposSedy = sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter;
					
					RectangleF pozicia = new RectangleF(xposSedy, yposSedy, predmetCellWidth, absenciaCellHeight);
					
					if (TriedaHasPredmet(Triedy[triedyIter], Predmety[predmetIter].PredmetID, odborID))
					{
                        string priemMeno = "";
                        if (m_sumarnaDochadzka)
                        {
                            // Dochadzka cell: the cached sum over the Triedy row's students. A
                            // non-null sum counts for the row total even when both parts are 0.
                            DochadzkaSpolu dochadzka = DochadzkaPredmetuVTriede(Triedy[triedyIter].TriedaID, Predmety[predmetIter].PredmetID, odborID, datumOd, datumDo);
                            if (dochadzka != null)
                            {
                                countPriemerovAProspechov++;
                                dochadzkaTriedy += dochadzka;
                                double ospr = (double)dochadzka.Ospr;
                                double neosp = (double)dochadzka.Neosp;
                                if (ospr != 0 || neosp != 0)
                                {
                                    priemMeno = MainTools.Tools.DoubleToStr(ospr, 1);
                                    if (neosp != 0)
                                    {
                                        if (ev != null)
                                            priemMeno += "\n";
                                        else
                                            priemMeno += " ";
                                        priemMeno += "(" + MainTools.Tools.DoubleToStr(neosp, 1) + ")";
                                    }
                                }
                            }
                        }
                        else
                        {
                            int dochadzkaPriemer;
                            int pocetZnamokVPriemere;

                            // The type decides whether a TypNepovinny Predmet enters the row
                            // total; its cell still shows its mean.
                            xTrPr.PredmetTyp PredmetTypID = TriedaHasPredmetTyp(Triedy[triedyIter], Predmety[predmetIter].PredmetID, odborID);

							double priemerPredmetu = this.PriemerPredmetuVTriede(Triedy[triedyIter].TriedaID, Predmety[predmetIter].PredmetID, odborID, out dochadzkaPriemer, out pocetZnamokVPriemere);
							if (priemerPredmetu > 0)
							{
                                priemMeno += m_Form.m_DataFormat.GetPriemerString(priemerPredmetu);
                                if (DataFormat.pref_klasifikacia_priemer_znamok_aj_nepovinne || PredmetTypID != xTrPr.PredmetTyp.TypNepovinny)
                                {
                                    sumaPriemerovAProspechov += priemerPredmetu;
                                    countPriemerovAProspechov++;
                                }
                            }

							if (m_ajPoctyZiakovVTriedach) // ak sa ma zobrazit pocet ziakov na predmete v triede
                            {
                                if (ev != null)
                                    priemMeno += "\n";
                                else
                                    priemMeno += " ";
                                // dochadzkaPriemer holds the graded-student count from
                                // PriemerPredmetuVTriede, and it is appended in parentheses.
                                priemMeno += "(" + dochadzkaPriemer + ")";

                                if (ev != null && dochadzkaPriemer < pocet)
                                {
                                    // len ak je viac neoznamkovanych, zafarbenie na sedo
                                    int pocetZiakovNaPredmete = PocetZiakovPredmetuVTriede(m_Form, Triedy[triedyIter].TriedaID, Predmety[predmetIter].PredmetID, odborID);
                                    // The gray fill is drawn before the text so the text stays
                                    // readable. PocetZiakovPredmetuVTriede is asked only when
                                    // fewer students are graded than the Triedy row has.
                                    if (dochadzkaPriemer < pocetZiakovNaPredmete)
                                        ev.Graphics.FillRectangle(Brushes.LightGray, pozicia);
                                }
                            }
                        }
                        if (priemMeno.Length > 0 && ev != null)
                        {
                            FitTextToRectangle(ev.Graphics,
                                priemMeno,
                                chybaFontSmall,
                                Brushes.Black,
                                pozicia,
                                rightFormat);
                        }
                        if (sb != null)
                        {
                            ei.AppendBunka(sb, priemMeno);
                        }
                    }
                    else
                    {
                        if (ev != null)
                        {
                            ev.Graphics.DrawLine(Pens.Black,
                                   pozicia.Left, pozicia.Top,
                                   pozicia.Right, pozicia.Bottom);
                        }
                        if (sb != null)
                            ei.AppendBunka(sb, "");
                    }
                }
				RectangleF spolCellLoc = new RectangleF(sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, predmetCellWidth, absenciaCellHeight);
				if (countPriemerovAProspechov > 0) // spolu pre triedu
				{
                    // Row total: in Dochadzka mode, the summed Ospr and Neosp. With
                    // m_reg2008cached it is the mean of the counted Predmet means, but in
                    // vysvedcenie periods with that preference off, the stored Triedy property
                    // "Prospech->" + half-year + "->priemer" is shown. Without m_reg2008cached it
                    // is always the mean of means.
                    string priemMeno = null;
                    if (m_sumarnaDochadzka)
                    {
                        priemMeno = MainTools.Tools.DoubleToStr(dochadzkaTriedy.Ospr, 1);
                        if (ev != null)
                            priemMeno += "\n";
                        else
                            priemMeno += " ";
                        priemMeno += "(" + MainTools.Tools.DoubleToStr(dochadzkaTriedy.Neosp, 1) + ")";
                    }
                    else if (MainForm.m_reg2008cached)
                    {
                        if (DataFormat.pref_klasifikacia_tried_priemer_priemerov_predmetov || !ZnamkyDataGrid.IsPohladVysvedcenie(m_sObdobie))
                            priemMeno = m_Form.m_DataFormat.GetPriemerString(sumaPriemerovAProspechov / countPriemerovAProspechov);
                        else if (DataFormat.pref_klasifikacia_tried_priemer_prospechov || DataFormat.pref_klasifikacia_tried_priemer_znamok)
                            priemMeno = m_Form.m_DataProp.GetTriedaPropertyValue(Triedy[triedyIter], "Prospech->" + ZnamkyDataGrid.KtoryJePolrok(m_sObdobie) + "->priemer", null);
                    }
                    else
                    {
                        priemMeno = m_Form.m_DataFormat.GetPriemerString(sumaPriemerovAProspechov / countPriemerovAProspechov);
                    }
									
					if (ev != null)
					{
						FitTextToRectangle(ev.Graphics,
							priemMeno,
							chybaFontSmall,
							Brushes.Black,
                            spolCellLoc,
							rightFormat);
					}
                    if (sb != null)
                        ei.AppendBunka(sb, priemMeno);
                }
				else
				{
                    if (ev != null)
                    {
                        ev.Graphics.DrawLine(Pens.Black,
                               sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width,
                               sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                               sizeY.X + predmetCellWidth * (poc_predmetov + 1) + firstCellSize.Width,
                               sizeY.Y + firstCellSize.Height + absenciaCellHeight * (pcounter + 1));
                    }
                    if (sb != null)
                        ei.AppendBunka(sb, "");
                }
                // pcounter counts the rows drawn on this page and sets each row's y position.
                pcounter++;

                if (sb != null)
                    ei.AppendRiadokKoniec(sb);
            }

            // After the rocnik page, printing stops and prev_i returns to 0 for a later run.
            if (prev_i == TRIEDA_ROCNIK)
            {
                // rocniky su vytlacene, koniec tlace
                if (ev != null)
                    ev.HasMorePages = false;
                prev_i = 0;
            }
            else if (triedyIter == poc_triedy && (pcounter < sizeX || sizeX < 0)) // tlacil poslednu triedu
			{
				// tlacit suhrn...

                if (sb != null)
                    ei.AppendRiadokZaciatok(sb);

                // "Spolu" is drawn only after the last Triedy row and only if a row is still free,
                // or always in exports.
                if (ev != null)
				FitTextToRectangle(ev.Graphics,
					"Spolu",
					priemerFont,
					Brushes.Black,
					new RectangleF(sizeY.X, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, firstCellSize.Width, absenciaCellHeight),
					middleFormat);
                if (sb != null)
                    ei.AppendBunka(sb, "Spolu");

				double sumaPriemerovAProspechov = 0;
				int countPriemerovAProspechov = 0;
                DochadzkaSpolu dochadzkaSpolu = new DochadzkaSpolu();
                int predmetIter;
                for (predmetIter = 0; predmetIter < poc_predmetov; predmetIter++) // spolu pre kazdy predmet
				{
                    // Dochadzka mode adds the cached sums of every Triedy row that has the
                    // Predmet, counting those rows even when the sum is null. Mean mode takes the
                    // plain mean of the positive row means, so 1.8, 2.2 and a row without values
                    // give 2.0 whatever the row sizes.
                    DochadzkaSpolu dochadzkaPredmetu = new DochadzkaSpolu();
					double celkovyPriemer = 0;
					int pocetPriemerov = 0;
					
					for (int triedyIter2 = 0; triedyIter2 < poc_triedy; triedyIter2++) // prejst vsetky triedy
					{
						if (TriedaHasPredmet(Triedy[triedyIter2], Predmety[predmetIter].PredmetID, odborID)) // ak je predmet v triede, vypocitat priemer
						{
                            if (m_sumarnaDochadzka)
                            {
                                DochadzkaSpolu dochadz = DochadzkaPredmetuVTriede(Triedy[triedyIter2].TriedaID, Predmety[predmetIter].PredmetID, odborID, datumOd, datumDo);
                                if (dochadz != null)
                                {
                                    dochadzkaPredmetu += dochadz;
                                }
                                pocetPriemerov++;
							}
                            else
                            {
                                int pocetOznamkovanychZiakovV, pocetZnamokVPriemere;
                                double priemerPredm = this.PriemerPredmetuVTriede(Triedy[triedyIter2].TriedaID, Predmety[predmetIter].PredmetID, odborID, out pocetOznamkovanychZiakovV, out pocetZnamokVPriemere);
                                if (priemerPredm > 0)
                                {
                                    celkovyPriemer += priemerPredm;
                                    pocetPriemerov++;
                                }
                            }
                        }
					}

					if (pocetPriemerov > 0)
					{
                        string value = null;
                        if (m_sumarnaDochadzka)
                        {
                            dochadzkaSpolu += dochadzkaPredmetu;
                            countPriemerovAProspechov++;
                            value = MainTools.Tools.DoubleToStr(dochadzkaPredmetu.Ospr, 1);
                            if (ev != null)
                                value += "\n";
                            else
                                value += " ";
                            value += "(" + MainTools.Tools.DoubleToStr(dochadzkaPredmetu.Neosp, 1) + ")";
                        }
                        else
                        {
                            value = m_Form.m_DataFormat.GetPriemerString(celkovyPriemer / pocetPriemerov);
                        }

						if (ev != null)
						{
							FitTextToRectangle(ev.Graphics,
								value,
								chybaFontSmall,
								Brushes.Black,
								new RectangleF(sizeY.X + predmetCellWidth * predmetIter + firstCellSize.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, predmetCellWidth, absenciaCellHeight),
                                rightFormat);
						}
                        if (sb != null)
                            ei.AppendBunka(sb, value);
						
						if (celkovyPriemer > 0) // len kvoli prieb. priemeru
						{
							// In Dochadzka mode celkovyPriemer stays 0 and the count was already
							// raised above, so the grand total sums Dochadzka; in mean mode it is
							// the mean of the Predmet means.
							sumaPriemerovAProspechov += celkovyPriemer / pocetPriemerov;
							countPriemerovAProspechov++;
						}
					}
					else
					{
                        if (ev != null)
                        {
                            ev.Graphics.DrawLine(Pens.Black,
                                sizeY.X + predmetCellWidth * predmetIter + firstCellSize.Width,
                                sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                                sizeY.X + predmetCellWidth * (predmetIter + 1) + firstCellSize.Width,
                                sizeY.Y + firstCellSize.Height + absenciaCellHeight * (pcounter + 1));
                        }
                        if (sb != null)
                            ei.AppendBunka(sb, "");
                    }
				}
				if (countPriemerovAProspechov > 0)
				{
                    string priemMeno = null;
                    if (m_sumarnaDochadzka)
                    {
                        priemMeno = MainTools.Tools.DoubleToStr(dochadzkaSpolu.Ospr, 1);
                        if (ev != null)
                            priemMeno += "\n";
                        else
                            priemMeno += " ";
                        priemMeno += "(" + MainTools.Tools.DoubleToStr(dochadzkaSpolu.Neosp, 1) + ")";
                    }
                    else
                        priemMeno = m_Form.m_DataFormat.GetPriemerString(sumaPriemerovAProspechov / countPriemerovAProspechov);

                    if (ev != null)
					{
						FitTextToRectangle(ev.Graphics,
							priemMeno,
							chybaFontSmall,
							Brushes.Black,
							new RectangleF(sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, predmetCellWidth, absenciaCellHeight),
							rightFormat);
					}
                    if (sb != null)
                        ei.AppendBunka(sb, priemMeno);
				}
                if (ev != null)
                {
                    ev.Graphics.DrawLine(Pens.Black,
                        sizeY.X, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                        sizeY.X + sizeY.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter);
                }

				pcounter++;

                if (sb != null)
                    ei.AppendRiadokKoniec(sb);

				// The weighted "Priemer po žiakoch" row is added only in mean mode, with
				// m_reg2010cached and pref_klasifikacia_tried_priemer_predmetu_po_ziakoch. As in
				// the rocnik rows, each row mean is weighted by its value count.
				bool nehodnoteneVPriemere = MainForm.m_reg2010cached && DataFormat.pref_klasifikacia_tried_priemer_predmetu_po_ziakoch;

				if (!m_sumarnaDochadzka)
				{
					if (nehodnoteneVPriemere)
					{
						int[] priemerCountovPoZiakoch = new int[poc_predmetov];
						double[] priemeryPoZiakoch = new double[poc_predmetov];
						for (int tmp = 0; tmp < poc_predmetov; tmp++)
						{
							priemerCountovPoZiakoch[tmp] = 0;
							priemeryPoZiakoch[tmp] = 0;
						}

						foreach(MainDataSet.TriedaRow aktualnaTrieda in Triedy)
						{
							for (int predmety_i = 0; predmety_i < poc_predmetov; predmety_i++)
							{
								if (TriedaHasPredmet(aktualnaTrieda, Predmety[predmety_i].PredmetID, odborID))
								{
									int countOznamkovanychZiakov;
									int countZnamok;

									double priemerPredm = this.PriemerPredmetuVTriede(aktualnaTrieda.TriedaID, Predmety[predmety_i].PredmetID, odborID, out countOznamkovanychZiakov, out countZnamok);
									if (countZnamok > 0)
									{
										priemerCountovPoZiakoch[predmety_i] += countZnamok;
										priemeryPoZiakoch[predmety_i] += (priemerPredm * countZnamok);
									}
								}
							}
						}
                        if (sb != null)
                            ei.AppendRiadokZaciatok(sb);

                        if (ev != null)
						FitTextToRectangle(ev.Graphics,
							"Priemer po žiakoch",
							priemerFont,
							Brushes.Black,
							new RectangleF(sizeY.X, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, firstCellSize.Width, absenciaCellHeight),
							middleFormat);
                        if (sb != null)
                            ei.AppendBunka(sb, "Priemer po žiakoch");

						// Its total also weights every Predmet by count, so it can differ from the
						// "Spolu" total when the counts differ.
						int celkovyPocetZnamok = 0;
						double sumaVsetkychZnamok = 0;
						for (int tmp = 0; tmp < poc_predmetov; tmp++)
						{
							int pocet = priemerCountovPoZiakoch[tmp];
							double sumaSaPred = priemeryPoZiakoch[tmp];

							if (pocet > 0)
							{
								celkovyPocetZnamok += pocet;
								sumaVsetkychZnamok += sumaSaPred;
								string priemerzi = m_Form.m_DataFormat.GetPriemerString(sumaSaPred / pocet);
								if (ev != null)
								{
									FitTextToRectangle(ev.Graphics,
										priemerzi,
										chybaFontSmall,
										Brushes.Black,
										new RectangleF(sizeY.X + predmetCellWidth * tmp + firstCellSize.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, predmetCellWidth, absenciaCellHeight),
										rightFormat);
								}
                                if (sb != null)
                                    ei.AppendBunka(sb, priemerzi);
							}
							else
							{
                                if (ev != null)
                                {
                                    ev.Graphics.DrawLine(Pens.Black,
                                        sizeY.X + predmetCellWidth * tmp + firstCellSize.Width,
                                        sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                                        sizeY.X + predmetCellWidth * (tmp + 1) + firstCellSize.Width,
                                        sizeY.Y + firstCellSize.Height + absenciaCellHeight * (pcounter + 1));
                                }
                                if (sb != null)
                                    ei.AppendBunka(sb, "");
							}
						}
						if (celkovyPocetZnamok > 0)
						{
							string priemerAllzi = m_Form.m_DataFormat.GetPriemerString(sumaVsetkychZnamok / celkovyPocetZnamok);
							if (ev != null)
							{
								FitTextToRectangle(ev.Graphics,
									priemerAllzi,
									chybaFontSmall,
									Brushes.Black,
									new RectangleF(sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter, predmetCellWidth, absenciaCellHeight),
									rightFormat);
							}
                            if (sb != null)
                                ei.AppendBunka(sb, priemerAllzi);
						}
                        if (ev != null)
                        {
                            ev.Graphics.DrawLine(Pens.Black,
                                sizeY.X, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                                sizeY.X + sizeY.Width, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter);
                        }
                        pcounter++;

                        if (sb != null)
                            ei.AppendRiadokKoniec(sb);
                    }
                }

				// The summary is done. With m_ajRocnik the marker asks for one more page with the
				// rocnik rows; otherwise printing ends.
				prev_i = 0;

                if (m_ajRocnik)
                {
                    prev_i = TRIEDA_ROCNIK;
                    if (ev != null)
                        ev.HasMorePages = true;
                }
                else
                {
                    if (ev != null)
                        ev.HasMorePages = false;
                }

                // School means appear under the table only for V1 and V2, each part enabled by its
                // own preference. The last part reuses the grand-total sums of the "Spolu" row.
                if (MainForm.m_reg2008cached && !m_sumarnaDochadzka)
                {
					string zaltopovy = "";

					if (m_sObdobie == "V1" || m_sObdobie == "V2")
					{
						Priemer skRow = null;

						if (DataFormat.pref_klasifikacia_skoly_priemer_znamok_ziakov)
						{
							skRow = m_Form.m_DataProp.PriemerSkoly(null, ZnamkyDataGrid.KtoryJePolrok(m_sObdobie), DataProp.PriemerSkolyVypocet.znamky_ziakov);
							// A school value whose pocet is 0 is left out.
							if (skRow.pocet > 0)
							{
								if (zaltopovy != "")
									zaltopovy += ", ";
								zaltopovy += "Priemer známok na vysvedčení: " + MainTools.Tools.DoubleToStr(skRow.priemer, 2);
							}
						}
						if (DataFormat.pref_klasifikacia_skoly_priemer_prospechov_ziakov)
						{
							skRow = m_Form.m_DataProp.PriemerSkoly(null, ZnamkyDataGrid.KtoryJePolrok(m_sObdobie), DataProp.PriemerSkolyVypocet.prospechy_ziakov);
							if (skRow.pocet > 0)
							{
								if (zaltopovy != "")
									zaltopovy += ", ";
								zaltopovy += "Priemer prospechov: " + MainTools.Tools.DoubleToStr(skRow.priemer, 2);
							}
						}
						if (DataFormat.pref_klasifikacia_skoly_priemer_priemerov_tried)
						{
							skRow = m_Form.m_DataProp.PriemerSkoly(null, ZnamkyDataGrid.KtoryJePolrok(m_sObdobie), DataProp.PriemerSkolyVypocet.priemery_tried);
							if (skRow.pocet > 0)
							{
								if (zaltopovy != "")
									zaltopovy += ", ";
								zaltopovy += "Priemer priemerov tried: " + MainTools.Tools.DoubleToStr(skRow.priemer, 2);
							}
						}
						if (DataFormat.pref_klasifikacia_skoly_priemer_priemerov_predmetov && countPriemerovAProspechov > 0)
						{
							if (zaltopovy != "")
								zaltopovy += ", ";

							zaltopovy += "Priemer priemerov predmetov: " + MainTools.Tools.DoubleToStr((double)sumaPriemerovAProspechov / (double)countPriemerovAProspechov, 2);
						}
					}
					if (zaltopovy != "")
					{
                        if (ev != null)
                        {
                            // The text box starts 4 below the last row and is 36 high.
                            RectangleF infoRect = new RectangleF(
                                sizeY.Left, sizeY.Top + firstCellSize.Height + absenciaCellHeight * pcounter + 4,
                                ev.MarginBounds.Width, 36);
                            StringFormat infoFormat = new StringFormat();
                            infoFormat.LineAlignment = StringAlignment.Center;
                            infoFormat.Alignment = StringAlignment.Center;
                            infoFormat.Trimming = StringTrimming.EllipsisCharacter;
                            FitTextToRectangle(
                                ev.Graphics,
                                zaltopovy,
                                new Font("Arial", 12, FontStyle.Regular),
                                Brushes.Black,
                                infoRect,
                                infoFormat);
                        }
                        else if (sb != null)
                            ei.AppendRiadok(sb, zaltopovy);
                    }
                }
			}
			else
			{
				// Triedy rows remain, or "Spolu" did not fit, so the next page continues at
				// triedyIter.
				prev_i = triedyIter;
                if (ev != null)
                    ev.HasMorePages = true;
            }

            if (sb != null)
                ei.AppendTabulkaKoniec(sb);

            // Grid lines close every column down to the last row drawn on the page.
            float predmetCellYpos = sizeY.Top + firstCellSize.Height + absenciaCellHeight * pcounter;
            if (ev != null)
            {
                for (int predmety_i = 0; predmety_i < poc_predmetov; predmety_i++)
                {
                    float predmetCellXpos = sizeY.X + predmetCellWidth * predmety_i + firstCellSize.Width;
                    ev.Graphics.DrawLine(Pens.Black, predmetCellXpos, sizeY.Top, predmetCellXpos, predmetCellYpos);
                }
                ev.Graphics.DrawLine(Pens.Black,
                    sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, sizeY.Top,
                    sizeY.X + predmetCellWidth * poc_predmetov + firstCellSize.Width, predmetCellYpos);
                ev.Graphics.DrawLine(Pens.Black,
                    sizeY.X + predmetCellWidth * (poc_predmetov + 1) + firstCellSize.Width, sizeY.Top,
                    sizeY.X + predmetCellWidth * (poc_predmetov + 1) + firstCellSize.Width, predmetCellYpos);
                ev.Graphics.DrawLine(Pens.Black,
                    sizeY.Left, sizeY.Y + firstCellSize.Height + absenciaCellHeight * pcounter,
                    sizeY.Right, predmetCellYpos);
                ev.Graphics.DrawLine(Pens.Black, // horna ciara nad predmetmi
                    sizeY.Left + firstCellSize.Width, sizeY.Top,
                    sizeY.Right, sizeY.Top);
                ev.Graphics.DrawLine(Pens.Black, // lavy okraj tabulky
                    sizeY.Left, sizeY.Top + firstCellSize.Height,
                    sizeY.Left, predmetCellYpos);
            }

            VytlacInfoNaOkraj(ev);

            // When the export summary has set the marker, the method runs once more to append the
            // rocnik table with its own title and header. That call resets prev_i to 0, so the
            // recursion stops there.
            if (sb != null && prev_i == TRIEDA_ROCNIK)
            {
                PrintOrExportPageTriedy(ev, sb, ei);
            }
        }

        /// <summary>
        /// Builds the export text for the mode chosen by the last PrintStart* call: the document
        /// start, that mode's tables, then the document end. The walk starts from the current
        /// cursor fields, which the page methods leave at 0 after the last Triedy row. Before any
        /// mode is chosen it returns an empty string.
        /// </summary>
        public string Export(ExportInfo exportInfo)
        {
            if (exportFunc == null)
                return "";
            StringBuilder sb = new StringBuilder();
            exportInfo.AppendDokumentZaciatok(sb);
            exportFunc(sb, exportInfo);
            exportInfo.AppendDokumentKoniec(sb);

            return sb.ToString();
        }
	}
}
