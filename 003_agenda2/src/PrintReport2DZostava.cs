/*
 * Builds multi-page school reports and prints them through System.Drawing.Printing. A static
 * factory fills the shared report tables on the form's data layer, creates a report, and adds
 * heading text objects and column-driven tables in the order they should appear.
 * PreparePrintDocument then wraps the report in a PrintDocument whose PrintPage handler does the
 * layout. On the first page request, the handler lays out every object into a list of pages,
 * prints one page per request, and clears that list after the last page. The attendance factory
 * covers a date range. The other factory covers a half-year or a whole year: it first checks
 * whether report-card data is stale, then combines results, attendance, behaviour and disciplinary
 * measures per class and optionally per grade.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;

namespace agenda2
{
    /// <summary>
    /// Holds the ordered objects of one report and the paging state used while a PrintDocument
    /// built from it is being printed; one instance can feed only one print job at a time because
    /// the page list and counter live in the instance.
    /// </summary>
    public class PrintReport2DZostava
    {
        /// <summary>
        /// Used as the PrintDocument name, so it is the title the print spooler shows.
        /// </summary>
        public string m_nazov;
        /// <summary>
        /// Passed to the landscape patch when the PrintDocument is prepared; the constructor sets
        /// it to true and both factories turn it off.
        /// </summary>
        public bool m_landscape;

        #region Spracovanie tlače
        /// <summary>
        /// Top-level objects in the order they were added, which is also the order in which they
        /// are laid out.
        /// </summary>
        public ArrayList m_printObjekty;

        /// <summary>
        /// Pages produced by the objects' Render calls; null means the report has not been laid out
        /// yet, and the PrintPage handler uses that to trigger a fresh layout.
        /// </summary>
        private ArrayList m_strany;
        /// <summary>
        /// Zero-based index of the next page in m_strany that PrintPage will print.
        /// </summary>
        private int m_tlacimStranu;

        #endregion

        /// <summary>
        /// Starts with no objects and no layout; pages are built only once printing asks for the
        /// first page.
        /// </summary>
        public PrintReport2DZostava(string nazov)
        {
            m_landscape = true;
            m_nazov = nazov;

            m_printObjekty = new ArrayList();
            m_strany = null;
        }

        /// <summary>
        /// Appends without checks, so a duplicate reference is laid out twice, and a null entry
        /// would fail once Render is called on it.
        /// </summary>
        public void PridajObjekt(PrintReport2DObjekt objekt)
        {
            m_printObjekty.Add(objekt);
        }

        /// <summary>
        /// Creates a new PrintDocument each call, but every document hooks the same handler on this
        /// instance, so two of them printing at once would share m_strany and m_tlacimStranu.
        /// </summary>
        public PrintDocument PreparePrintDocument(MainForm m_Form)
        {
            PrintDocument prn = new PrintDocument();
            prn.DocumentName = m_nazov;
            // PrintDocument margins are in hundredths of an inch, so these give half an inch top
            // and bottom and three quarters of an inch left and right; MarginBounds, which Render
            // receives, is derived from them.
            prn.DefaultPageSettings.Margins.Top = 50;
            prn.DefaultPageSettings.Margins.Bottom = 50;
            prn.DefaultPageSettings.Margins.Left = 75;
            prn.DefaultPageSettings.Margins.Right = 75;
            // Orientation is applied from m_landscape at preparation time, so set m_landscape
            // before calling this method.
            MainTools.Tools.PatchPrintDocumentLandscape(prn, m_landscape);

            // Preferences are reloaded here so the flag checked next reflects the current settings
            // of the form.
            DataFormat.InitPreferencie(m_Form);
            // StandardPrintController prints without the progress dialog that the default Windows
            // Forms controller shows.
            if (DataFormat.pref_korigovat_tlac)
                prn.PrintController = new StandardPrintController();

            prn.PrintPage += PrintReport2DZostava_PrintPage;

            return prn;
        }        


        /// <summary>
        /// Runs once per page. The first call lays out the whole report into m_strany. Each call
        /// then prints the page at m_tlacimStranu and reports whether more pages follow. The state
        /// is reset after the last page, so a later print or preview of the same document starts
        /// again with a fresh layout.
        /// </summary>
        void PrintReport2DZostava_PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Layout happens inside the first page event because only there is a Graphics for the
            // target device, together with the final margin bounds, available for measuring.
            if (m_strany == null)
            {                
                m_strany = new ArrayList();

                // Both counters are passed by ref through every Render call, so each object
                // continues from the column value and vertical position the previous object left
                // behind, instead of starting at the top of a page.
                int minPocSloupec = 0;
                // The vertical cursor starts at the top margin in page units; Render moves it down
                // and presumably opens new pages in m_strany as space runs out.
                float neviemOPozicii = ev.MarginBounds.Top;
                foreach (PrintReport2DObjekt zostava in m_printObjekty)
                {
                    zostava.Render(m_strany, ref minPocSloupec, ev.Graphics, ev.MarginBounds, ref neviemOPozicii);                    
                }
                               
                // Printing always starts from the first laid-out page after a fresh layout.
                m_tlacimStranu = 0;                
            }

            // Covers a layout that produced no pages, and any call after the counter has passed
            // the end: nothing is printed, and the state is cleared so the next print lays out
            // again.
            if (m_tlacimStranu >= m_strany.Count)
            {
                ev.HasMorePages = false;
                m_strany = null;
                return;
            }

            // Entries are stored as an ArrayList, so the cast assumes Render added only
            // PrintReport2DStrana objects.
            PrintReport2DStrana strana = (PrintReport2DStrana)m_strany[m_tlacimStranu];
            foreach (PrintReport2DObjekt zostava in strana.m_printObjekty)
            {
                // Printing draws only the objects Render already assigned to this page, in their
                // stored order; positions were fixed during layout.
                zostava.Print(ev.Graphics);                
            }

            m_tlacimStranu++;
            // For a layout of 3 pages, the calls print indexes 0, 1 and 2; after the third call
            // the counter is 3, HasMorePages is false, and the reset below runs.
            ev.HasMorePages = (m_tlacimStranu < m_strany.Count);

            if (!ev.HasMorePages)
            {
                // Clearing both fields here, not only when the end is detected above, makes the
                // document reusable right after the last page.
                m_tlacimStranu = 0;
                m_strany = null;
            }
        }

        /// <summary>
        /// Vráti zostavu: monitorovanie chýbania za vybrané obdobie/triedu
        /// </summary>
        /// <param name="obdobie">Pre ktoré obdobie</param>
        /// <returns>Objekt zostavy alebo null v prípade zlyhania</returns>
        static public PrintReport2DZostava VytvorZostavuDochadzkaTriedy(MainForm m_Form, int obdobie, bool ajRocnik, bool ajTeoriaPrax)
        {
            // Column 1 of the period table holds the category key used for the date lookups and
            // for the "mesiac" check; column 0 holds the display name used in the heading.
            String kategoria = ZnamkyDataGrid.m_Kategorie[obdobie, 1];
            DataFormat.InitPreferencie(m_Form);
            // The period bounds come from the category and the current school year; they feed both
            // the subtitle and the date filter appended to the sum columns.
            DateTime datumOd = ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, kategoria, m_Form.m_CurrentYear);
            DateTime datumDo = ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, kategoria, m_Form.m_CurrentYear);

            // Nastav
            m_Form.m_DataProp.FillReportTable("Trieda", true);
            m_Form.m_DataProp.FillReportTable("Dochadzka", false);


            // Vygeneruj objekty pre zostav
            PrintReport2DZostava zostava = new PrintReport2DZostava("Dochádzka tried za vybrané obdobie");
            // Attendance tables are printed in portrait.
            zostava.m_landscape = false;

            String nadpis = "Dochádzka tried za ";
            // A display name such as "Vysvedčenie X" turns into the heading "Dochádzka tried za X"
            // followed by the year string; names without that prefix are used whole.
            if (ZnamkyDataGrid.m_Kategorie[obdobie, 0].StartsWith("Vysvedčenie "))
            {
                nadpis += ZnamkyDataGrid.m_Kategorie[obdobie, 0].Substring("Vysvedčenie ".Length);
            }
            else
            {
                nadpis += ZnamkyDataGrid.m_Kategorie[obdobie, 0];
            }
            nadpis += " " + MainTools.Tools.GetYearString(m_Form.m_CurrentYear);

            // The heading starts a new page, so this report always begins on a fresh sheet even
            // when it is appended after other content.
            PrintReport2DTextObjekt pageBreakObjekt = new PrintReport2DTextObjekt(nadpis, PrintReport2DStyl.stylNadpis);
            pageBreakObjekt.pageBreakBefore = true;
            zostava.PridajObjekt(pageBreakObjekt);

            // The date-range subtitle is left out for categories whose key starts with "mesiac".
            if (!kategoria.StartsWith("mesiac"))
            {
                zostava.PridajObjekt(
                    new PrintReport2DTextObjekt("Od " + DataProp.GetDatumPropertyValue(datumOd, "datum_slovom")
                                                     + " do " + DataProp.GetDatumPropertyValue(datumDo, "datum_slovom"),
                                                 PrintReport2DStyl.stylPodnadpis)
                                   );
            }


            //-== Vytvor tabulku ==-

            String[] teoriaPrax = (!ajTeoriaPrax) ? new String[]{""} : 
                                  new String[]{"", "_teoria", "_prax"};
            
            // Kept parallel to teoriaPrax: index i pairs a column-key suffix with its header
            // label, so both arrays must keep the same length and order.
            String[] menoTeoriaPrax = (!ajTeoriaPrax) ? new String[] { "" } :
                                  new String[] { "", " Teória", " Prax" };

            // Produces "(from;to)" from the database-format dates; it is appended only to the
            // summed attendance keys, so only those columns are limited to the period.
            String staticFilter = "("
                                  + DataProp.GetDatumPropertyValue(datumOd, "datum_db")
                                  + ";"
                                  + DataProp.GetDatumPropertyValue(datumDo, "datum_db")
                                  + ")";

            // Pass 0 builds the per-class table; pass 1, run only when ajRocnik is true, builds
            // the table grouped by grade.
            for (int rocnik = 0; rocnik < ((ajRocnik) ? 2 : 1); rocnik++)
            {
                List<PrintReport2DStlpec> stlpce = new List<PrintReport2DStlpec>();
                if (rocnik == 0)
                {
                    stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Meno", false));
                    // The class-name column gets GROUP_NULL, while the grade column in pass 1 gets
                    // GROUP_DATA; the group operation thus depends on which pass builds the table.
                    stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                }
                else
                {
                    stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "p_rocnik", false));
                    stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_DATA;
                }

                // Kept in a variable because every per-student average below divides by this
                // column.
                PrintReport2DStlpec stPocetZiakov = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "pocet_ziakov", true);
                stlpce.Add(stPocetZiakov);
                stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                stlpce[stlpce.Count - 1].superHeader = "Počet";

                for (int i = 0; i < teoriaPrax.Length; i++)
                {
                    String sTeoriaPrax = teoriaPrax[i];
                    String sMenoTeoriaPrax = menoTeoriaPrax[i];

                    // Period-filtered total of missed lessons, optionally for the theory or
                    // practice suffix; it is both shown and used as the numerator of the next
                    // column.
                    PrintReport2DStlpec stZameskaneStiene = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Zameskane" + sTeoriaPrax + staticFilter, true);
                    stZameskaneStiene.groupFormat = "{0:0.##}";
                    stZameskaneStiene.superHeader = "Zameškané" + sMenoTeoriaPrax;
                    stlpce.Add(stZameskaneStiene);

                    // Average per student, computed row by row as missed total divided by student
                    // count. For example, 120 missed lessons in a class of 24 gives 120 / 24 =
                    // 5.00 with the "{0:0.00}" format. Its group operation is GROUP_NULL.
                    stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->ZamZiak" + sTeoriaPrax, true));
                    stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                    stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                    stlpce[stlpce.Count - 1].superHeader = "Zameškané" + sMenoTeoriaPrax;
                    stlpce[stlpce.Count - 1].columnOperacia = PrintReport2DStlpec.ColumnOperacia.COLUMN_DIV;
                    stlpce[stlpce.Count - 1].columnOperand1 = stZameskaneStiene;
                    stlpce[stlpce.Count - 1].columnOperand2 = stPocetZiakov;



                    // Same total-then-average pattern as the missed lessons, for excused absences.
                    PrintReport2DStlpec stOspravedlneneStiene = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Ospravedlnene" + sTeoriaPrax + staticFilter, true);
                    stlpce.Add(stOspravedlneneStiene);
                    stOspravedlneneStiene.groupFormat = "{0:0.##}";
                    stOspravedlneneStiene.superHeader = "Ospr." + sMenoTeoriaPrax;

                    stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->OspZiak" + sTeoriaPrax, true));
                    stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                    stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                    stlpce[stlpce.Count - 1].superHeader = "Ospr." + sMenoTeoriaPrax;
                    stlpce[stlpce.Count - 1].columnOperacia = PrintReport2DStlpec.ColumnOperacia.COLUMN_DIV;
                    stlpce[stlpce.Count - 1].columnOperand1 = stOspravedlneneStiene;
                    stlpce[stlpce.Count - 1].columnOperand2 = stPocetZiakov;



                    // Same pattern for unexcused absences.
                    PrintReport2DStlpec stNeospravedlneneStiene = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Neospravedlnene" + sTeoriaPrax + staticFilter, true);
                    stlpce.Add(stNeospravedlneneStiene);
                    stNeospravedlneneStiene.groupFormat = "{0:0.##}";
                    stNeospravedlneneStiene.superHeader = "Neospr." + sMenoTeoriaPrax;

                    stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->NeospZiak" + sTeoriaPrax, true));
                    stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                    stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                    stlpce[stlpce.Count - 1].superHeader = "Neospr." + sMenoTeoriaPrax;
                    stlpce[stlpce.Count - 1].columnOperacia = PrintReport2DStlpec.ColumnOperacia.COLUMN_DIV;
                    stlpce[stlpce.Count - 1].columnOperand1 = stNeospravedlneneStiene;
                    stlpce[stlpce.Count - 1].columnOperand2 = stPocetZiakov;

                    // The late-arrival column is added only on the first pass of the suffix loop,
                    // so it appears once, without a theory or practice split and without a super
                    // header.
                    if (i == 0)
                    {
                        PrintReport2DStlpec stNeskoreStiene = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Neskore" + staticFilter, true);
                        stlpce.Add(stNeskoreStiene);
                        stNeskoreStiene.groupFormat = "{0:0.##}";
                        stNeskoreStiene.superHeader = "";
                    }
                }

                // Vypln tabulku
                PrintReport2DTabulka tab = new PrintReport2DTabulka();
                if (rocnik == 0)
                {
                    // Per-class rows are sorted by p_order_sort_full.
                    PrintReport2DTabulka.VyplnTabulku(m_Form, tab, "Trieda", stlpce, "p_order_sort_full", "");
                }
                else if (rocnik == 1)
                {
                    // The grade table turns off m_ajNormalneRiadky and groups by rocnik_cislom00,
                    // which is also its sort key.
                    tab.m_ajNormalneRiadky = false;
                    PrintReport2DTabulka.VyplnTabulku(m_Form, tab, "Trieda", stlpce, "rocnik_cislom00", "rocnik_cislom00");
                }

                // Each pass appends its own table, so with ajRocnik the grade table follows
                // directly after the class table in the same report.
                zostava.PridajObjekt(tab);
            }

            return zostava;
        }


        /// <summary>
        /// Vráti zostavu: Prehľad za polrok/školský rok
        /// </summary>
        /// <param name="polrok">Pre ktoré foobdobie</param>
        /// <returns>Objekt zostavy alebo null v prípade zlyhania</returns>
        static public PrintReport2DZostava VytvorZostavuTriedyProspechChybanie(MainForm m_Form, int polrok, bool ajRocnik
            , System.Collections.ArrayList ktoreVychovneOpatrenia, bool ajPercentaProspechu, bool ajTeoriaPrax, int OdborID
            , string usporiadatPodla)
        {
            // Records the chosen options in the run log before any data is loaded.
            MainTools.Tools.EvidujRunLog("PrintReport2D: polrok=" + polrok + ",rocnik=" + ajRocnik + ",vo=" + (ktoreVychovneOpatrenia != null) + ",percPro=" + ajPercentaProspechu + ",sort:" + usporiadatPodla);

            // Prevezmeme potrebné údaje
            bool isConnOpen = m_Form.m_DataManag.SafeOpenConnection();
            m_Form.m_DataProp.FillReportTable("Trieda", true);
            m_Form.m_DataProp.FillReportTable("Student", false);
            m_Form.m_DataProp.FillReportTable("Znamky", false);
            m_Form.m_DataProp.FillReportTable("Odbor", false);

            // The graduation and final-exam related tables are filled only when the school type is
            // secondary.
            if (m_Form.m_DataManag.SchoolTypeJeStredna())
            {
                m_Form.m_DataProp.FillReportTable("StudentGlobal", false);
                m_Form.m_DataProp.FillReportTable("Maturita", false);
                m_Form.m_DataProp.FillReportTable("ZaverecnaSkuska", false);
            }
            m_Form.m_DataManag.SafeCloseConnection(isConnOpen);


            // Pozrieme sa, či nemáme nejaké neaktualizované triedy
            // a prípadne jednotlivých žiakov
            m_Form.m_UserConsole.Clear();
            // Collects warnings about classes whose report-card data may be stale; the user
            // reviews them before the report is built.
            foreach (MainDataSet.TriedaRow enumTrieda in m_Form.GetDataSet().Trieda)
            {
                // A class with no recorded report-card generation time, or only whitespace, gets a
                // warning, and its students are not checked.
                if (enumTrieda.Isp_VysvedUpdateNull() || (enumTrieda.p_VysvedUpdate.Trim() == ""))
                {
                    m_Form.m_UserConsole.Add("Upozornenie: Trieda " + enumTrieda["Meno"].ToString()
                        + " ešte nemá vygenerované vysvedčenia.");
                }
                else
                {
                    // The stored generation time is parsed; DateTime.MinValue marks a value that
                    // could not be parsed.
                    DateTime udpDatum = m_Form.m_DataFormat.ParseDatumTimeFormatSimple(enumTrieda.p_VysvedUpdate);
                    if (udpDatum == DateTime.MinValue)
                    {
                        MainTools.Tools.EvidujRunLog("Zvláštna chyba - nerozparsovateľný dátum: " + enumTrieda.p_VysvedUpdate);
                        // An unparsable time is only written to the run log; the class is skipped
                        // without a console warning.
                        continue;
                    }

                    if (!enumTrieda.Isp_typprospechNull())
                    {
                        // For the two listed result types, a generation time earlier than the
                        // fixed cutoff date produces a warning to regenerate, and the per-student
                        // grade check is skipped for that class.
                        if (enumTrieda.p_typprospech == 16 || enumTrieda.p_typprospech == 17) // tieto neplatia pred 2009
                        if (udpDatum.CompareTo(new DateTime(2009, 1, 26)) < 0)
                        {
                            m_Form.m_UserConsole.Add("Upozornenie: typ prospechu bol pravdepodobne nesprávne započítaný pre triedu "
                                            + enumTrieda["Meno"].ToString() + ". Treba pregenerovať vysvedčenia tejto triede.");
                            continue;
                        }
                    }
                    
                    // Limits the students to the current year and this class.
                    String filter = "YearID = " + m_Form.m_CurrentYear + " AND TriedaID = " + enumTrieda.TriedaID;
                    MainDataSet.StudentRow[] studenti = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select(filter);

                    foreach (MainDataSet.StudentRow aktStudent in studenti)
                    {
                        // Load classifications
                        MainDataSet.ZnamkyRow[] znamky = (MainDataSet.ZnamkyRow[])
                            m_Form.GetDataSet().Znamky.Select("StudentID = "
                                + aktStudent.StudentID + " and YearID = " + aktStudent.YearID);

                        // Any grade with a change time later than the class's generation time
                        // means the stored results are older than the grades; grades with no
                        // change time are ignored.
                        bool bolaAkTriedaAktualizovana = false;
                        foreach (MainDataSet.ZnamkyRow aktZn in znamky)
                        {
                            if (!aktZn.Isp_zmenaNull())
                            {
                                if (aktZn.p_zmena.CompareTo(udpDatum) > 0)
                                {
                                    bolaAkTriedaAktualizovana = true;
                                    break;
                                }
                            }
                        }

                        if (bolaAkTriedaAktualizovana)
                        {
                            m_Form.m_UserConsole.Add("Upozornenie: Niektoré známky v triede " + enumTrieda["Meno"].ToString()
                                + " boli zmenené po generovaní vysvedčení. Spustite generovanie vysvedčení prosím znovu.");
                            // Stops at the first affected student, so each class gets at most one
                            // such warning.
                            break; // preskoc zvysok
                        }
                    }                    
                }
            }
            if (m_Form.m_UserConsole.Count() > 0)
            {
                // The console is shown only if something was added; Cancel aborts with null, which
                // callers must handle, and any other result continues with the report.
                if (m_Form.m_UserConsole.ShowModally("Pokračovať", true) == System.Windows.Forms.DialogResult.Cancel)
                        return null;
            }


            // Vygeneruj objekty pre zostav
            PrintReport2DZostava zostava = new PrintReport2DZostava("Prehľad prospechu, dochádzky a správania");
            // This overview is printed in portrait.
            zostava.m_landscape = false;

            // polrok 1 or 2 gives "1. polrok, školský rok …" or "2. polrok, školský rok …"; any
            // other value gives "celý školský rok …".
            String obdobieText = "celý";
            if ((polrok == 1) || (polrok == 2))
                obdobieText = polrok + ". polrok,";
            obdobieText += " školský rok " + MainTools.Tools.GetYearString(m_Form.m_CurrentYear);

            // polrok 1 or 2 selects that one half-year; 0 and 12 both cover half-years 1 to 2, and
            // later sections tell them apart: 0 keeps attendance with whole-year sums but drops
            // results and behaviour, while 12 keeps results and behaviour but drops attendance.
            int minPocPolrok = polrok;
            int maxPocPolrok = polrok;
            if ((polrok == 12) || (polrok == 0))
            {
                minPocPolrok = 1;
                maxPocPolrok = 2;

                // The selected period is stored on the shared m_DataProp before any column is
                // created; the whole-year cases use the "V2" period.
                m_Form.m_DataProp.m_SelectedObdobie = "V2";
            }
            else
            {
                m_Form.m_DataProp.m_SelectedObdobie = "V" + polrok;
            }

            MainDataSet.OdborRow odborRow = null;
            // An OdborID that is not found falls back to 0, which also leaves out the Odbor
            // subtitle below.
            if (OdborID != 0)
            {
                odborRow = m_Form.GetDataSet().Odbor.FindByOdborID(OdborID);
                if (odborRow == null)
                    OdborID = 0;                    
            }
            // Stored on the shared m_DataProp, like the period, before the columns and tables are
            // built.
            m_Form.m_DataProp.m_SelectedOdbor = OdborID;


            // Spracuj pre všetky "subzostavy"
            string[] subzostavy = (!ajTeoriaPrax) ? new string[] { "" } : new string[] { "", "_teoria", "_prax" };
            // polrok 12 always produces a single subreport, even when ajTeoriaPrax is true.
            if (polrok == 12) subzostavy = new string[] { "" };
            // Each subreport repeats the heading, subtitles and tables; its suffix selects the
            // theory or practice variants of the attendance keys.
            foreach (String akSubzostava in subzostavy)
            {
                // Hlavný nadpis zostavy
                PrintReport2DTextObjekt pageBreakObjekt = new PrintReport2DTextObjekt("Prehľad prospechu, dochádzky a správania", PrintReport2DStyl.stylNadpis);
                // Every subreport begins on a new page.
                pageBreakObjekt.pageBreakBefore = true;
                zostava.PridajObjekt(pageBreakObjekt);


                // Pridaj objekty
                String podnadpis = "";
                // The theory or practice prefix is added only when there are several subreports,
                // so the main subreport is never labelled.
                if (subzostavy.Length > 1)
                {
                    if (akSubzostava == "_teoria") podnadpis = "Teória - ";
                    else if (akSubzostava == "_prax") podnadpis = "Prax - ";
                }
                podnadpis += "Obdobie: " + obdobieText;

                // The sort order is named in the subtitle only when m_reg2011cached is set and the
                // key is known in the sort lookup; unknown keys are left out silently.
                if (MainForm.m_reg2011cached)
                {
                    if (usporiadatPodla != "" && controlKlasifikacia.UsporiadatPodlaHashtable().ContainsKey(usporiadatPodla))
                    {
                        podnadpis += ", usporiadanie: " + controlKlasifikacia.UsporiadatPodlaHashtable()[usporiadatPodla];
                    }
                }

                // The subtitle is always added, even if only the period text is present.
                zostava.PridajObjekt(new PrintReport2DTextObjekt(podnadpis, PrintReport2DStyl.stylPodnadpis));

                if (OdborID != 0)
                {
                    zostava.PridajObjekt(new PrintReport2DTextObjekt("Odbor: " + m_Form.m_DataFormat.GetOdborZameranieString(odborRow), PrintReport2DStyl.stylPodnadpis));
                }


                // Vygeneruj...
                for (int rocnik = 0; rocnik < ((ajRocnik) ? 2 : 1); rocnik++)
                {
                    List<PrintReport2DStlpec> stlpce = new List<PrintReport2DStlpec>();

                    if (rocnik == 0)
                    {
                        stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Meno", false));
                        // In the overview, the class-name column of the per-class table uses
                        // GROUP_COUNT, unlike the attendance report, which uses GROUP_NULL.
                        stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_COUNT;
                    }
                    else
                    {
                        stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "p_rocnik", false));
                        stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_DATA;
                    }

                    #region Počet žiakov
                    // Indexed by half-year number, so the array is sized to maxPocPolrok + 1 and
                    // slot 0 stays unused.
                    PrintReport2DStlpec[] stPocetZiakov = new PrintReport2DStlpec[maxPocPolrok + 1];
                    for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                    {
                        string semestrSuffix = "_" + semestr;
                        // For a single half-year the count keys have no suffix ("pocet_ziakov");
                        // for the whole year they become "pocet_ziakov_1" and "pocet_ziakov_2".
                        if (minPocPolrok == maxPocPolrok) semestrSuffix = "";

                        stPocetZiakov[semestr] = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "pocet_ziakov" + semestrSuffix, true);                        
                        stlpce.Add(stPocetZiakov[semestr]);
                        stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                        stlpce[stlpce.Count - 1].superHeader = "Počet";

                        // pridaj aj hodnoty pre chlapcov a dievčatá                        
                        stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "pocet_chlapcov" + semestrSuffix, true));
                        stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                        stlpce[stlpce.Count - 1].superHeader = "Počet";

                        stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "pocet_dievcat" + semestrSuffix, true));
                        stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                        stlpce[stlpce.Count - 1].superHeader = "Počet";
                    }

                    // zruš duplicitné stĺpce pri roku
                    if (minPocPolrok != maxPocPolrok)
                    {
                        // The range loop adds three count columns per half-year. With n columns
                        // after it, the loop links column n-4 to n-1, then n-5 to n-2, then n-6 to
                        // n-3. Each half-year-1 count (girls, boys, all) is thus tied to its
                        // half-year-2 counterpart through zrusitAkJeTotoznyAkoTento.
                        int tiSpolec = 3; // 3 je deduktovane podla MainPrintReport
                        for (int cnt = 1; cnt <= tiSpolec; cnt++)
                        {
                            stlpce[stlpce.Count - tiSpolec - cnt].zrusitAkJeTotoznyAkoTento = stlpce[stlpce.Count - cnt];
                        }
                    }

                    #endregion

                    #region Počet klasifikovaných žiakov
                    // Three slots, indexed by half-year; a null slot later means no
                    // classified-count column exists, and the averages then fall back to the plain
                    // student count.
                    PrintReport2DStlpec[] stPocetKlasifikovanych = new PrintReport2DStlpec[3];
                    // Classified counts are created only when at least one of the two "include
                    // non-classified" preferences is off, and only when m_reg2008cached is set.
                    if (!DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych || !DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka)                        
                    {
                        // for k2008
                        if (MainForm.m_reg2008cached)
                        {
                            // Starting at Math.Min(polrok, minPocPolrok) also creates slot 0 when
                            // polrok is 0; for polrok 12 the start is 1, so slots 1 and 2 are
                            // filled.
                            for (int semestr = Math.Min(polrok, minPocPolrok); semestr <= maxPocPolrok; semestr++)
                            {
                                stPocetKlasifikovanych[semestr] = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "pocet_klasifikovanych_ziakov_" + semestr, true);
                                // These columns are hidden; they exist only to serve as divisors
                                // for the attendance averages.
                                stPocetKlasifikovanych[semestr].viditelny = false;
                                stlpce.Add(stPocetKlasifikovanych[semestr]);
                                stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                            }
                        }
                    }
                    #endregion


                    #region Prospech
                    // Results by category are left out when polrok is 0.
                    if (polrok != 0)
                    {
                        //- Prospech
                        foreach (String ks in new String[] { "prospel_spolu", "s_vyznamenanim", "velmi_dobre", "prospel", "vysledky_velmi_dobre", "vysledky_dobre", "absolvoval_pripravne_studium" })
                        {
                            for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                            {
                                PrintReport2DStlpec st = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->" + ks, true);
                                stlpce.Add(st);
                                st.groupFormat = "{0:0}";
                                // Every category except "prospel_spolu" is marked zrusitPrazdny,
                                // and the percentage copy below inherits the same setting.
                                if (!ks.EndsWith("_spolu")) st.zrusitPrazdny = true;

                                st.superHeader = "Prospeli";

                                if (ajPercentaProspechu)
                                {
                                    // The percentage column reads the same key as the count
                                    // column, then divides the count by the student count for that
                                    // half-year and multiplies by 100. For example, 6 of 24 pupils
                                    // gives 25.0 with the "{0:0.0}" format.
                                    stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->" + ks, true));
                                    stlpce[stlpce.Count - 1].groupFormat = "{0:0.0}";
                                    stlpce[stlpce.Count - 1].zrusitPrazdny = st.zrusitPrazdny;
                                    stlpce[stlpce.Count - 1].nazov = "% " + stlpce[stlpce.Count - 1].nazov;
                                    stlpce[stlpce.Count - 1].superHeader = st.superHeader;
                                    stlpce[stlpce.Count - 1].columnOperacia = PrintReport2DStlpec.ColumnOperacia.COLUMN_DIV;
                                    stlpce[stlpce.Count - 1].columnMultiplyConstant = 100.0;
                                    stlpce[stlpce.Count - 1].columnOperand1 = st;
                                    stlpce[stlpce.Count - 1].columnOperand2 = stPocetZiakov[semestr];
                                }
                            }
                        }

                        // Each failure category gets its own loop over the half-years, so for the
                        // whole year the columns run category by category with half-year 1 before
                        // half-year 2.
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->neprospel1", true));
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                            stlpce[stlpce.Count - 1].zrusitPrazdny = true;
                            stlpce[stlpce.Count - 1].superHeader = "Neprospeli";
                        }
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->neprospel2", true));
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                            stlpce[stlpce.Count - 1].zrusitPrazdny = true;
                            stlpce[stlpce.Count - 1].superHeader = "Neprospeli";
                        }
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->neprospel3plus", true));
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                            stlpce[stlpce.Count - 1].zrusitPrazdny = true;
                            stlpce[stlpce.Count - 1].superHeader = "Neprospeli";
                        }
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->vysledky_slabe", true));
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                            stlpce[stlpce.Count - 1].zrusitPrazdny = true;
                            stlpce[stlpce.Count - 1].superHeader = "Neprospeli";
                        }
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            // Total failures, unlike the breakdowns above, are not marked
                            // zrusitPrazdny.
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->neprospel", true));
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                            stlpce[stlpce.Count - 1].superHeader = "Neprospeli";
                        }
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->nic", true));
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                            stlpce[stlpce.Count - 1].superHeader = "";
                        }
                    }
                    #endregion


                    #region Dochádzka
                    // The attendance section is left out for polrok 12; inside it polrok is 0, 1
                    // or 2, and the three-slot arrays rely on that.
                    if (polrok != 12)
                    {
                        PrintReport2DStlpec[] stZameskane = new PrintReport2DStlpec[3];
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            // Unlike the counts, attendance keys always carry a half-year suffix
                            // and the subreport suffix, for example
                            // "Dochadzka->Zameskane_teoria_1".
                            stZameskane[semestr] = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Zameskane" + akSubzostava + "_" + semestr, true);
                            stlpce.Add(stZameskane[semestr]);
                            stZameskane[semestr].groupFormat = "{0:0.##}";
                            stZameskane[semestr].superHeader = "Zameškané";
                        }
                        // For polrok 0 the free slot 0 holds a whole-year column whose value is
                        // the sum of the half-year 1 and half-year 2 columns.
                        if (polrok == 0)
                        {
                            // Celý rok(yeah) sa spočíta
                            stZameskane[polrok] = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Zameskane" + akSubzostava + "_spolu", true);
                            stlpce.Add(stZameskane[polrok]);
                            stZameskane[polrok].groupFormat = "{0:0.##}";
                            stZameskane[polrok].superHeader = "Zameškané";
                            stZameskane[polrok].columnOperacia = PrintReport2DStlpec.ColumnOperacia.COLUMN_PLUS;
                            stZameskane[polrok].columnOperand1 = stZameskane[minPocPolrok];
                            stZameskane[polrok].columnOperand2 = stZameskane[maxPocPolrok];
                        }
                        // priemerny pocet
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            // The per-student average uses the classified-pupil count as divisor
                            // only when the dochadzka preference is off and a classified-count
                            // column exists for that half-year; otherwise it uses the total count.
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->ZamZiak" + akSubzostava + "_" + semestr, true));
                            stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                            stlpce[stlpce.Count - 1].superHeader = "Zameškané";
                            stlpce[stlpce.Count - 1].columnOperacia = PrintReport2DStlpec.ColumnOperacia.COLUMN_DIV;
                            stlpce[stlpce.Count - 1].columnOperand1 = stZameskane[semestr];
                            stlpce[stlpce.Count - 1].columnOperand2 = (DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka || stPocetKlasifikovanych[semestr] == null)
                                                                                ? stPocetZiakov[semestr] : stPocetKlasifikovanych[semestr];
                        }
                        if (polrok == 0)
                        {
                            // Celý rok(yeah) sa spočíta
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->ZamZiak" + akSubzostava + "_spolu", true));
                            stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                            stlpce[stlpce.Count - 1].superHeader = "Zameškané";
                        }
                        //Pri absencii = neospravedlnené
                        if (rocnik == 0 && akSubzostava == "")
                        {
                            for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                            {
                                stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Absencia" + akSubzostava + "_" + semestr, true));
                                stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                                stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                                stlpce[stlpce.Count - 1].zrusitPrazdny = true;
                                stlpce[stlpce.Count - 1].superHeader = "Zameškané";
                            }
                            if (polrok == 0)
                            {
                                // Celý rok(yeah) sa spočíta
                                stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Absencia" + akSubzostava + "_spolu", true));
                                stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                                stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                                stlpce[stlpce.Count - 1].zrusitPrazdny = true;
                                stlpce[stlpce.Count - 1].superHeader = "Zameškané";
                            }
                        }


                        // Excused absences repeat the pattern of the missed lessons: half-year
                        // totals, an optional whole-year sum in slot 0, and per-student averages.
                        PrintReport2DStlpec[] stOspravdlnene = new PrintReport2DStlpec[3];
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stOspravdlnene[semestr] = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Ospravedlnene" + akSubzostava + "_" + semestr, true);
                            stlpce.Add(stOspravdlnene[semestr]);
                            stOspravdlnene[semestr].groupFormat = "{0:0.##}";
                            stOspravdlnene[semestr].superHeader = "Ospr.";
                        }
                        if (polrok == 0)
                        {
                            // Celý rok(yeah) sa spočíta
                            stOspravdlnene[polrok] = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Ospravedlnene" + akSubzostava + "_spolu", true);
                            stlpce.Add(stOspravdlnene[polrok]);
                            stOspravdlnene[polrok].groupFormat = "{0:0.##}";
                            stOspravdlnene[polrok].superHeader = "Ospr.";
                            stOspravdlnene[polrok].columnOperacia = PrintReport2DStlpec.ColumnOperacia.COLUMN_PLUS;
                            stOspravdlnene[polrok].columnOperand1 = stOspravdlnene[minPocPolrok];
                            stOspravdlnene[polrok].columnOperand2 = stOspravdlnene[maxPocPolrok];
                        }
                        // priemerny pocet
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->OspZiak" + akSubzostava + "_" + semestr, true));
                            stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                            stlpce[stlpce.Count - 1].superHeader = "Ospr.";
                            stlpce[stlpce.Count - 1].columnOperacia = PrintReport2DStlpec.ColumnOperacia.COLUMN_DIV;
                            stlpce[stlpce.Count - 1].columnOperand1 = stOspravdlnene[semestr];
                            stlpce[stlpce.Count - 1].columnOperand2 = (DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka || stPocetKlasifikovanych[semestr] == null)
                                                                                ? stPocetZiakov[semestr] : stPocetKlasifikovanych[semestr];
                        }
                        if (polrok == 0)
                        {
                            // Celý rok(yeah) sa spočíta
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->OspZiak" + akSubzostava + "_spolu", true));
                            stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                            stlpce[stlpce.Count - 1].superHeader = "Ospr.";
                        }

                        // Unexcused absences follow the same pattern.
                        PrintReport2DStlpec[] stNeospravdlnene = new PrintReport2DStlpec[3];
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stNeospravdlnene[semestr] = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Neospravedlnene" + akSubzostava + "_" + semestr, true);
                            stlpce.Add(stNeospravdlnene[semestr]);
                            stNeospravdlnene[semestr].groupFormat = "{0:0.##}";
                            stNeospravdlnene[semestr].superHeader = "Neospr.";
                        }
                        if (polrok == 0)
                        {
                            // Celý rok(yeah) sa spočíta
                            stNeospravdlnene[polrok] = PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->Neospravedlnene" + akSubzostava + "_spolu", true);
                            stlpce.Add(stNeospravdlnene[polrok]);
                            stNeospravdlnene[polrok].groupFormat = "{0:0.##}";
                            stNeospravdlnene[polrok].superHeader = "Neospr.";
                            stNeospravdlnene[polrok].columnOperacia = PrintReport2DStlpec.ColumnOperacia.COLUMN_PLUS;
                            stNeospravdlnene[polrok].columnOperand1 = stNeospravdlnene[minPocPolrok];
                            stNeospravdlnene[polrok].columnOperand2 = stNeospravdlnene[maxPocPolrok];
                        }
                        // priemerny pocet
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->NeospZiak" + akSubzostava + "_" + semestr, true));
                            stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                            stlpce[stlpce.Count - 1].superHeader = "Neospr.";
                            stlpce[stlpce.Count - 1].columnOperacia = PrintReport2DStlpec.ColumnOperacia.COLUMN_DIV;
                            stlpce[stlpce.Count - 1].columnOperand1 = stNeospravdlnene[semestr];
                            stlpce[stlpce.Count - 1].columnOperand2 = (DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka || stPocetKlasifikovanych[semestr] == null)
                                                                                ? stPocetZiakov[semestr] : stPocetKlasifikovanych[semestr];
                        }
                        if (polrok == 0)
                        {
                            // Celý rok(yeah) sa spočíta                            
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Dochadzka->NeospZiak" + akSubzostava + "_spolu", true));
                            stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                            stlpce[stlpce.Count - 1].superHeader = "Neospr.";
                        }
                    }
                    #endregion


                    #region Správanie
                    // Behaviour grades and the class average are left out for polrok 0.
                    if (polrok != 0)
                    {
                        // Správanie je pre celý rok nezmyselné
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->spravanie2", true));
                            stlpce[stlpce.Count - 1].zrusitPrazdny = true;
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                        }
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->spravanie3", true));
                            stlpce[stlpce.Count - 1].zrusitPrazdny = true;
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                        }
                        for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                        {
                            stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->spravanie4", true));
                            stlpce[stlpce.Count - 1].zrusitPrazdny = true;
                            stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                        }

                        // The grade average column is added only to the per-class table, not to
                        // the grade-grouped one.
                        if (rocnik == 0)
                        {
                            for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                            {
                                stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "Prospech->" + semestr + "->priemer", true));
                                stlpce[stlpce.Count - 1].groupOperacia = PrintReport2DStlpec.GroupOperacia.GROUP_NULL;
                                stlpce[stlpce.Count - 1].groupFormat = "{0:0.00}";
                            }
                        }
                    }
                    #endregion


                    #region Výchovné opatrenia
                    // A null list leaves out the disciplinary-measure section; each entry must be
                    // a string, because the foreach casts it to String.
                    if (ktoreVychovneOpatrenia != null)
                    {
                        foreach (String vo in ktoreVychovneOpatrenia)
                        {
                            for (int semestr = minPocPolrok; semestr <= maxPocPolrok; semestr++)
                            {
                                // One column per measure and half-year, read under the
                                // "PrintLog->" keys.
                                stlpce.Add(PrintReport2DStlpec.VytvorStlpec(m_Form, "Trieda", "PrintLog->" + semestr + "->" + vo, true));
                                stlpce[stlpce.Count - 1].groupFormat = "{0:0}";
                                stlpce[stlpce.Count - 1].superHeader = "Výchovné";
                            }
                        }
                    }
                    #endregion


                    // Vypln tabulku
                    string triedDodatocne = usporiadatPodla.Replace("{polrok}", polrok.ToString());
                    if (triedDodatocne != "") triedDodatocne += ",";
                    
                    PrintReport2DTabulka tab = new PrintReport2DTabulka();
                    if (rocnik == 0)
                    {
                        triedDodatocne += "p_order_sort_full";
                        PrintReport2DTabulka.VyplnTabulku(m_Form, tab, "Trieda", stlpce, triedDodatocne, "");
                    }
                    else if (rocnik == 1)
                    {
                        // The grade table discards the user sort and orders only by
                        // rocnik_cislom00, which is also its grouping key.
                        triedDodatocne = "rocnik_cislom00";
                        tab.m_ajNormalneRiadky = false;
                        PrintReport2DTabulka.VyplnTabulku(m_Form, tab, "Trieda", stlpce, triedDodatocne, "rocnik_cislom00");
                    }

                    // With ajRocnik and three subreports, this adds six tables in total:
                    // per-class, then per-grade, for each subreport in turn.
                    zostava.PridajObjekt(tab);
                }
            }

            // Only the stale-data prompt can return null; otherwise the filled report is returned
            // for PreparePrintDocument.
            return zostava;
        }        
    }
}
