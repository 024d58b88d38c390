/*
 * Holds one part of a school work plan and ties it to a DokumentDB that carries the part's HTML
 * text, CSV table, pasted HTML, column names and column widths. Nacitaj or NacitajZInehoRoku load
 * the part from a PlanPrace row, creating a new Dokument row when none is found. NacitajZoSpravy
 * copies it in from a ZaverecnaSpravaCast, and NacitajDoSpravy copies it back out. Otherwise the
 * first access through Dokument or makeHTML fills default text and table, chosen by the part's
 * designation. makeHTML renders the content as HTML, splitting wide tables into several tables,
 * and ZapisDoDB writes the document and its PlanPrace row back to the data set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MainTools;

namespace agenda2
{
    // trieda zo VZOREC_CAST_PLANU
    public class PlanPraceCast
    {
        /// <summary>
        /// Owning plan; its m_Form supplies the data set, data manager, user rights and current
        /// year, and m_YearID is the school year every default and saved row uses.
        /// </summary>
        private PlanPrace m_pp;
        /// <summary>
        /// PlanPrace row this part is stored in; it stays null until Nacitaj assigns one, and
        /// ZapisDoDB treats null as "create and add a new row".
        /// </summary>
        private MainDataSet.PlanPraceRow m_ppr;
        /// <summary>
        /// Document shared by the reset, render, copy and save methods; the reset methods write
        /// into it, so it must be assigned (by Nacitaj or SetNewDokument) before the first
        /// Initialize.
        /// </summary>
        private DokumentDB m_dokument;

        /// <summary>
        /// Designation that selects the default text in ResetText and the default table in
        /// ResetTabulka; a value neither switch knows gives empty text and an empty CSV.
        /// </summary>
        private string m_oznacenie;
        private string m_nadpis;
        // prvok AUTOMAT_PLANU / ZNAČENIE_V_PLÁNE, hodnoty:
        //          swot_analyza
        //          projekty
        //          zakladne_info_veduci
        //          zakladne_info_rada_skoly
        //          zakladne_info_poradne_organy
        //          zakladne_info
        //          personal
        //          pocty_ziakov
        //          organizacia_roka
        //          kalendar_akcii
        //          kalendar_porad
        //          volnocasove_aktivity
        //          dalsie_vzdelavanie
        //          zaver
        private string m_podnadpis = "";
        /// <summary>
        /// Part number; Nacitaj and NacitajZInehoRoku reject rows whose p_cast differs, and
        /// ZapisDoDB uses it as both p_cast and p_poradie of a new row.
        /// </summary>
        private int m_cast;
        /// <summary>
        /// Once true, Initialize does nothing, so content that was loaded or copied in is never
        /// overwritten by defaults; Nacitaj, NacitajZoSpravy, NacitajZInehoRoku and Initialize set
        /// it.
        /// </summary>
        private bool m_initialized;

        // konštruktor pre zo VZORCE
        public PlanPraceCast(PlanPrace pp, string oznacenie, int cast, string nadpis, string podnadpis) {
            ConstructorInit(pp, oznacenie, nadpis);
            m_podnadpis = podnadpis;
            m_cast = cast;
        }

        private void ConstructorInit(PlanPrace pp, string oznacenie, string nadpis) {
            m_pp = pp;
            m_oznacenie = oznacenie;
            m_nadpis = nadpis;
        }

        #region geter/setter
        /// <summary>
        /// Reading the document runs Initialize first, so a part that was never loaded gets its
        /// default text and table on first access.
        /// </summary>
        public DokumentDB Dokument {
            get {
                Initialize();
                return m_dokument;
            }
        }

        /// <summary>
        /// Only swaps the document; m_initialized is left as it is, so if the part was not yet
        /// initialized, the next Dokument access or makeHTML resets the new document to defaults.
        /// </summary>
        public void SetNewDokument(DokumentDB dok) {
            m_dokument = dok;
        }

        public string NazovVZozname {
            get { return m_nadpis; }
        }

        public string Oznacenie {
            get { return m_oznacenie; }
        }

        /// <summary>
        /// Turns a null subtitle into an empty string, so callers never get null.
        /// </summary>
        public string Podnadpis {
            get {
                if (m_podnadpis == null || m_podnadpis == "")
                    return "";
                return m_podnadpis;
            }
        }

        public int Cast {
            get { return m_cast; }
        }
        #endregion
        #region HTML
        /// <summary>
        /// Drops trailing columns that are empty in every row, pads every row to the same number of
        /// cells, and removes empty rows at the end. Example: "a;b;;\nc;;;\n" splits into "a;b;;",
        /// "c;;;" and "". Trimming gives widths 2, 1 and 1, so the maximum is 2. The rows are
        /// rebuilt as "a;b", "c;" and ";". The last row is blank after trimming ';', so the result
        /// is "a;b\nc;".
        /// </summary>
        public static string trimCSV(string csv) {
            char[] delims = new char[] { '\n', ';' };
            string[] bunky;
            string[] riadky;
            int maxPocetStlpcov = 0;

            riadky = csv.Split(new char[] { '\n' });
            // zisti maximálny počet stĺpcov v riadkoch
            for (int i = 0; i < riadky.Length; i++) {
                string riadok = riadky[i];
                // Trailing ';' are trimmed before counting, so a column counts only if some row
                // has a non-empty cell at or beyond it.
                bunky = riadok.TrimEnd(delims).Split(';');
                maxPocetStlpcov = Math.Max(bunky.Length, maxPocetStlpcov);
            }
            // vytraj stĺpce, ktoré sú prázdne celé
            for (int iRiadok = 0; iRiadok < riadky.Length; iRiadok++) {
                string riadok = riadky[iRiadok];
                bunky = riadok.TrimEnd(delims).Split(';');
                System.Text.StringBuilder noveRiadky = new System.Text.StringBuilder();
                // Rows shorter than the maximum get empty cells appended, which is why makeHTML
                // can read the column count from the first row alone.
                for (int iStlpec = 0; iStlpec < maxPocetStlpcov; iStlpec++) {
                    if (iStlpec > 0)
                        noveRiadky.Append(';');
                    if (iStlpec < bunky.Length)
                        noveRiadky.Append(bunky[iStlpec]);
                }
                riadky[iRiadok] = noveRiadky.ToString();
            }
            // vytraj prázdne riadky na konci
            int pocetPrazdnychRiadkovNaKonci = 0;
            for (int iRiadok = riadky.Length - 1; iRiadok >= 0; iRiadok--) {
                // Trimming both delimiters makes a row of only ';' count as empty; only the run at
                // the very end is removed, and blank rows in between stay.
                if (riadky[iRiadok].Trim(delims) != "")
                    break;
                else
                    pocetPrazdnychRiadkovNaKonci++;
            }
            System.Text.StringBuilder prvyRiadok = new System.Text.StringBuilder();
            for (int iRiadok = 0; iRiadok < riadky.Length - pocetPrazdnychRiadkovNaKonci; iRiadok++) {
                if (iRiadok > 0)
                    prvyRiadok.Append('\n');
                prvyRiadok.Append(riadky[iRiadok]);
            }
            return prvyRiadok.ToString();
        }

        /// <summary>
        /// Builds an opening tr tag with an optional class. A change of 0 adds no style; -3, -2,
        /// -1, 1 and 2 map to 66, 75, 88, 112 and 125 percent; any other non-zero value yields 100
        /// percent. Example: ("row1", -2) gives "&lt;tr class='row1' style='font-size: 75%'&gt;".
        /// </summary>
        public static string TrFontSize(string cls, int fontSizeChange) {
            if (cls != "")
                cls = " class='" + cls + "'";
            if (fontSizeChange == 0)
                return "<tr" + cls + ">";
            int iPercent = 100;
            switch (fontSizeChange) {
                case -3: iPercent = 100 - 34  ; break;
                case -2: iPercent = 100 - 25  ; break;
                case -1: iPercent = 100 - 12  ; break;
                case 1: iPercent = 100 + 12  ; break;
                case 2: iPercent = 100 + 25  ; break;
                default: iPercent = 100; break;
            }

            return "<tr" + cls + " style='font-size: " + iPercent + "%'>";            
        }


        // funkcia vráti HTML text daného plánu práce vrátane
        // hlavného textu a údajov v CSV formáte
        public string makeHTML() {
            // Applies defaults first if the part was never loaded, so m_dokument holds content
            // before it is read.
            Initialize();
            // ak je uloľený plán práce úplne zlý, vráť null
            if (m_dokument.HlavnyText == "" && m_dokument.CSV == "" && m_dokument.PastedHTML == "") {
                // Returning null when all three parts are empty lets the caller tell an empty part
                // from one that has only a heading.
                return null;
            }
            // inak pokračuj
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append("<h3>" + this.NazovVZozname + "</h3>\n");
 
            bool hasPrevoiusText = false;
            // Main text, table and pasted HTML are appended in that order, with a <br> between any
            // two that are present.
            if (m_dokument.HlavnyText != "") {
                text.Append(m_dokument.HlavnyText);
                hasPrevoiusText = true;
            }
            if (m_dokument.CSV != "") {
                if (hasPrevoiusText)
                    text.Append("<br>");

                // Trimmed and padded rows ensure every row has the same cell count before
                // splitting into tables.
                string csv = trimCSV(m_dokument.CSV);

                string[] riadky = csv.Split('\n');
                int pocetStlpcov = 0;
                // Column count is the larger of the header length and the first row's width; after
                // trimCSV every row has that width.
                if (m_dokument.NazvyStlpcov.Count > 0)
                    pocetStlpcov = Math.Max(pocetStlpcov, m_dokument.NazvyStlpcov.Count);
                if (riadky.Length > 0)
                    pocetStlpcov = Math.Max(pocetStlpcov, riadky[0].Split(';').Length);

                // Column 0 is the row heading and is repeated in every table; the remaining
                // columns go out 15 per table. Example with 40 columns: the first table shows 0
                // and 1–15, the second 0 and 16–30, and the third 0 and 31–39; the start then
                // becomes 46, which is at least 40, so the loop stops.
                int dalsiZacStlpecka = 1 ; // prvý je vždy nadpis riadka
                int pocetStlpckovNaTabulku = 15;
                // Each pass emits one table for the current slice of columns; the loop always
                // emits at least one table.
                while(true){
                    // pocet zobrazených stlpcov
                    int pocetVyrobenychStlpcov = 0;
                    text.Append("<table border=1 cellspacing=0 class='standard'>");
                    // A header row is written only when column names exist; its cell count sets
                    // how many cells each data row is padded to.
                    if (m_dokument.NazvyStlpcov.Count > 0) {
                        text.Append(TrFontSize("", m_dokument.TabulkaPismo));
                        // The index i runs 0..15, so each table has up to 16 columns: the heading
                        // column plus 15 data columns.
                        for (int i = 0; i <= pocetStlpckovNaTabulku; i++) {
                            int iSkut = i;
                            // For i > 0, the index is shifted into the current slice, e.g. i = 1
                            // with start 16 reads column 16.
                            if (i > 0)
                                iSkut = i - 1 + dalsiZacStlpecka;
                            if (iSkut >= m_dokument.NazvyStlpcov.Count)
                                break;
                            string bunka = m_dokument.NazvyStlpcov[iSkut];
                            text.Append("<th>");
                            // Empty cells become &nbsp; so the cell still renders with its border.
                            if (bunka == "")
                                text.Append("&nbsp;");
                            else
                                text.Append(bunka);
                            text.Append("</th>");
                            pocetVyrobenychStlpcov++;
                        }
                        text.Append("</tr>");
                    }
                    // Row classes alternate between row1 and row2 through 3 - iRiadok; blank rows
                    // are skipped without toggling, so the striping follows only the visible rows.
                    int iRiadok = 1; // tabuľa sa začína hlavičkou tabuľky na prvom riadku
                    foreach (string riadok in riadky) {
                        if (riadok.Trim() == "")
                            continue;
                        text.Append(TrFontSize("row" + iRiadok, m_dokument.TabulkaPismo));
                        string[] bunky = riadok.Split(';');
                        int pocetVyrobenychBuniek = 0;
                        for (int i = 0; i <= pocetStlpckovNaTabulku; i++) {
                            int iSkut = i;
                            if (i > 0)
                                iSkut = i - 1 + dalsiZacStlpecka;
                            if (iSkut >= bunky.Length)
                                break;
                            string bunka = bunky[iSkut];
                            text.Append("<td>");
                            // The first cell emitted in each row is the row heading and is shown
                            // in bold in every table slice.
                            if (pocetVyrobenychBuniek == 0) // nadpis riadka
                            text.Append("<b>");
                            if (bunka == "")
                                text.Append("&nbsp;");
                            else
                                text.Append(bunka);
                            if (pocetVyrobenychBuniek == 0) // nadpis riadka
                            text.Append("</b>");
                            text.Append("</td>");
                            pocetVyrobenychBuniek++;
                        }
                        // Rows with fewer cells than the header are filled with &nbsp; cells; when
                        // there is no header the count is 0 and no padding is added.
                        while (pocetVyrobenychBuniek < pocetVyrobenychStlpcov) {
                            text.Append("<td>&nbsp;</td>");
                            pocetVyrobenychBuniek++;
                        }
                        text.Append("</tr>");
                        iRiadok = 3 - iRiadok;
                    }
                    text.Append("</table>");
                    // Advancing by 15 moves to the next slice; a <br> separates consecutive
                    // tables.
                    dalsiZacStlpecka += pocetStlpckovNaTabulku;
                    if (dalsiZacStlpecka >= pocetStlpcov)
                        break;
                    else
                        text.Append("<br>\n"); // vytlačiť sa musia ešte ďalšie stĺpce
                }
                hasPrevoiusText = true;
            }
            if (m_dokument.PastedHTML != "") {
                if (hasPrevoiusText)
                    text.Append("<br>");
                text.Append(m_dokument.PastedHTML);
            }
            return text.ToString();
        }
        #endregion

        #region DB
        // funkcia načíta informácie o časti plánu práce z DB.
        public void Nacitaj(MainDataSet.PlanPraceRow ppr) {
            // A row belonging to a different part number is rejected before any state changes.
            if (ppr.p_cast != m_cast)
                throw new Exception("Chyba pri načítaní údajov o pláne práce");
            m_ppr = ppr;
            // An existing document row is wrapped only if m_dokument is still null; if the part
            // already has a document, that object is kept and the found row is handed to its
            // Nacitaj further down.
            if (m_ppr != null && !m_ppr.IsDokumentIDNull()) {
                MainDataSet.DokumentRow dokument = m_pp.m_Form.GetDataSet().Dokument.FindByDokumentID(m_ppr.DokumentID);
                if (dokument != null)
                    m_dokument = new DokumentDB(dokument);
            }
            // When no document was found, a new Dokument row with a fresh ID is added to the data
            // set, so ZapisDoDB always has a DokumentID to link.
            if (m_dokument == null) {
                MainDataSet.DokumentRow dok = m_pp.m_Form.GetDataSet().Dokument.NewDokumentRow();
                dok.DokumentID = m_pp.m_Form.m_DataManag.GetNewID();
                m_pp.m_Form.GetDataSet().Dokument.AddDokumentRow(dok);
                m_dokument = new DokumentDB(dok);
            }
            // The document is cleared when the plan row has no document ID, or when the lookup by
            // that ID finds no row.
            bool clear = false;
            if (ppr.IsDokumentIDNull()) // v databáze záznam v plánoch práce nebol
                clear = true;
            else {
                MainDataSet.DokumentRow dbDok = m_pp.m_Form.GetDataSet().Dokument.FindByDokumentID(ppr.DokumentID);
                if (dbDok != null)
                    m_dokument.Nacitaj(dbDok);
                else
                    clear = true; // v DB to tak je, lebo sme si záznam práve vytvorili
            }
            if (clear)
                m_dokument.Clear();
            // Marks the part initialized so later reads do not replace the loaded content with
            // defaults.
            m_initialized = true;
        }
        /// <summary>
        /// Copies text, CSV, pasted HTML, font-size change and column lists from the report part;
        /// m_dokument must already exist, and a null or empty source list leaves the target list
        /// empty.
        /// </summary>
        public void NacitajZoSpravy(ZaverecnaSpravaCast zsc) {
            m_dokument.HlavnyText = zsc.HlavnyText;
            m_dokument.CSV = zsc.CSV;
            m_dokument.PastedHTML = zsc.PastedHTML;
            m_dokument.TabulkaPismo = zsc.TabulkaPismo;
            m_dokument.NazvyStlpcovClear();
            if (zsc.m_nazvyStlpcov != null
                && zsc.m_nazvyStlpcov.Count > 0)
                m_dokument.NazvyStlpcov.AddRange(zsc.m_nazvyStlpcov);
            m_dokument.SirkyStlpcovClear();
            if (zsc.m_sirkyStlpcov != null
                && zsc.m_sirkyStlpcov.Count > 0)
                m_dokument.SirkyStlpcov.AddRange(zsc.m_sirkyStlpcov);
            // Set here so the copied content is not overwritten by defaults on the next access.
            m_initialized = true;
        }
        // plán práce očakáva, že osirota objekt zaverecnaSpravaCast
        public void NacitajDoSpravy(ZaverecnaSpravaCast zsc) {
            zsc.HlavnyText = m_dokument.HlavnyText;
            zsc.CSV = m_dokument.CSV;
            zsc.PastedHTML = m_dokument.PastedHTML;
            zsc.TabulkaPismo = m_dokument.TabulkaPismo;
            // Fresh lists are created each time, so the report part never shares list objects with
            // the document.
            zsc.m_nazvyStlpcov = new List<string>();
            if (m_dokument.NazvyStlpcov.Count > 0)
                zsc.m_nazvyStlpcov.AddRange(m_dokument.NazvyStlpcov);
            zsc.m_sirkyStlpcov = new List<int>();
            if (m_dokument.SirkyStlpcov.Count > 0)
                zsc.m_sirkyStlpcov.AddRange(m_dokument.SirkyStlpcov);
        }

        // načíta sa z inej časti plánu práce, z iného roka
        // vráti nový hlavný text, tabuľku a DokumentID.
        // NEVYMAŽE súčasný DokumentID.
        public void NacitajZInehoRoku(MainDataSet.PlanPraceRow ppr) {
            if (ppr.p_cast != m_cast)
                throw new Exception("Chyba pri načítaní údajov o pláne práce");
            // Nacitaj replaces m_ppr with the other year's row; restoring it afterwards makes
            // ZapisDoDB update this part's own row, or create a new one if there was none, instead
            // of the source row.
            MainDataSet.PlanPraceRow orig = m_ppr;
            Nacitaj(ppr);
            m_ppr = orig;
            m_initialized = true;
        }

        // funkcia akceptuje orezanie texte automaticky pomocou trim na konci
        // v prípade, že existoval záznam v plánoch práce a v dokumente tlačný
        // text tak je považovaný plán práce za vyplnený (preto v opačnom prípade
        // sa nevytvorí vôbec vzťah pre tento dokument ku tlačovým zostavám)
        public bool ZapisDoDB() {
            // A part that was never loaded has no row, so a new PlanPrace row is built for the
            // plan's year with type 0 and the part number as both part and order.
            bool novyRiadok = m_ppr == null;
            if (novyRiadok) {
                m_ppr = m_pp.m_Form.GetDataSet().PlanPrace.NewPlanPraceRow();
                m_ppr.YearID = m_pp.m_YearID;
                m_ppr.p_typ_planu = 0; // plán práce
                m_ppr.p_cast = m_cast;
                m_ppr.p_poradie = m_cast;
            }
            // The row is linked to the current document, and the change time and user are stamped
            // before the document is written.
            m_ppr.DokumentID = m_dokument.DokumentRow.DokumentID;
            m_dokument.DokumentRow.p_zmena = Tools.DateTimeDB(DateTime.Now);
            m_dokument.DokumentRow.p_zmena_uzivatel = m_pp.m_Form.m_UserRights.GetUserID();
            m_dokument.ZapisDoDB();
            // The new row is added to the table only after all its fields are filled and the
            // document is written; the method always returns true.
            if (novyRiadok)
                m_pp.m_Form.GetDataSet().PlanPrace.AddPlanPraceRow(m_ppr);
            return true;
        }
        #endregion

        #region logické vnútro
        // funkcia inicializuje text a tabuľku v dokumente na východzie hodnoty
        private void Initialize() {
            // Defaults run only once and never after any load or copy method has set the flag.
            if (m_initialized)
                return;
            ResetTabulka();
            ResetText();
            m_initialized = true;
        }

        // funkcia resetuje text v dokumente na východzie hodnoty
        // používa prvok oznacenie
        public void ResetText() {
            // Only HlavnyText is replaced; the CSV and pasted HTML are left untouched, and
            // designations without a case get empty text.
            string text = "";
            switch (m_oznacenie) {
                case "organizacia_roka":
                    // The two dates come from DataFormat for terms 1 and 2 of the plan year; their
                    // day numbers are printed as the end of the first term and the end of June.
                    DateTime sept1 = DataFormat.GetDatumOdovzdaniaVysvedcenia(m_pp.m_YearID, 1);
                    DateTime jun30 = DataFormat.GetDatumOdovzdaniaVysvedcenia(m_pp.m_YearID, 2);
                    DateTime zacatieDruhehoPolroka = sept1;
                    // Starting from the first date, the day moves forward past Fridays, weekends
                    // and any January day, and its day number is printed as February. Example:
                    // Thursday 31 January moves to Friday 1 February, which is skipped, then
                    // Saturday and Sunday, and stops on Monday 4 February, printing "4. februára".
                    while(
                        zacatieDruhehoPolroka.DayOfWeek == DayOfWeek.Saturday
                        || zacatieDruhehoPolroka.DayOfWeek == DayOfWeek.Sunday
                        || zacatieDruhehoPolroka.DayOfWeek == DayOfWeek.Friday
                        || zacatieDruhehoPolroka.Month == 1)
                        zacatieDruhehoPolroka = zacatieDruhehoPolroka.AddDays(1);
                    text = "<p>Školský rok " + m_pp.m_YearID + "/" + (m_pp.m_YearID + 1) + " sa začína 1. septembra " + m_pp.m_YearID + ".</p>\n";
                    text += "<p>Školské vyučovanie sa začína ... . septembra " + m_pp.m_YearID + ".</p>\n";
                    text += "<p>Vyučovanie podľa rozvrhu hodín sa začne ... . septembra " + m_pp.m_YearID + ".</p>\n";
                    text += "<p>Školské vyučovanie v prvom polroku školského roka sa končí " + sept1.Day + ". januára " + (m_pp.m_YearID + 1) + ".</p>\n";
                    text += "<p>Klasifikačná porada za prvý polrok sa uskutoční najskôr ... . januára " + (m_pp.m_YearID + 1) + ".</p>\n";
                    text += "<p>Školské vyučovanie v druhom polroku sa začne " + zacatieDruhehoPolroka.Day + ". februára " + (m_pp.m_YearID + 1) + " a končí sa " + jun30.Day + ". júna " + (m_pp.m_YearID + 1) + ".</p>\n";
                    text += "<p>Klasifikačná porada za druhý polrok sa uskutoční najskôr ... . júna " + (m_pp.m_YearID + 1) + ".</p>\n";
                break;
                case "swot_analyza":
                    text = "<p><b>Silné stránky školy</b></p>\n";
                    text += "<p></p>\n\n";
                    text += "<p><b>Slabé stránky školy</b></p>\n";
                    text += "<p></p>\n\n";
                    text += "<p><b>Príležitosti</b></p>\n";
                    text += "<p></p>\n\n";
                    text += "<p><b>Hrozby</b></p>\n";
                    text += "<p></p>\n\n";
                break;
                case "projekty":
                    text = "<p><b>Názov projektu:</b> .....</p>\n";
                    text += "<p><b>Cieľ:</b> .....</p>\n";
                    text += "<p><b>Zodpovedná osoba:</b> .....</p>\n";
                    text += "<p><b>Termín:</b> .....</p>\n";
                break;
                case "zaver":
                    // The closing text takes the principal and place from the data manager's
                    // stored values, and today's date is formatted by DataProp's "datum_slovom"
                    // property.
                    text = "<p>Vypracoval: " + m_pp.m_Form.m_DataManag.GetAskValue("Riaditeľ školy") + "</p>\n\n";
                    text += "<p>V " + m_pp.m_Form.m_DataManag.GetAskValue("Mieste") + ", ";
                    text += DataProp.GetDatumPropertyValue(System.DateTime.Now, "datum_slovom")
                            + "</p>\n\n";
                    text += "<p>Plán práce prerokovaný v pedagogickej rade dňa: </p>\n";
                break;
            }
            m_dokument.HlavnyText = text;
        }

        // funkcia resetuje tabuľku na východzie hodnoty
        // používa prvok oznacenie
        public void ResetTabulka() {
            // Names and widths are cleared first, so designations whose builder sets none,
            // including the default case, end with empty lists.
            m_dokument.NazvyStlpcov.Clear();
            m_dokument.SirkyStlpcov.Clear();
            switch (m_oznacenie) {
                case "zakladne_info":
                    m_dokument.CSV = InitZakladneInfoCSV();
                    break;
                case "zakladne_info_veduci":
                    m_dokument.CSV = InitZakladneInfoVeduciCSV();
                    break;
                case "zakladne_info_rada_skoly":
                    m_dokument.CSV = InitZakladneInfoRadaSkolyCSV();
                    break;
                case "zakladne_info_poradne_organy":
                    m_dokument.CSV = InitZakladneInfoPoradneOrganyCSV();
                    break;
                case "personal":
                    m_dokument.CSV = InitPersonalCSV();
                    break;
                case "pocty_ziakov":
                    // Secondary schools get a list of classes with counts; every other school type
                    // gets a grade-by-grade table.
                    if(m_pp.m_Form.m_DataManag.SchoolTypeJeStredna())
                        m_dokument.CSV = InitPoctyZiakovSSCSV();
                    else
                        m_dokument.CSV = InitPoctyZiakovZSCSV();
                    break;
                case "organizacia_roka":
                    m_dokument.CSV = InitOrganizaciaRokaCSV();
                    break;
                case "kalendar_akcii":
                    m_dokument.CSV = InitKalendarAkciiCSV();
                    break;
                case "kalendar_porad":
                    m_dokument.CSV = InitKalendarPoradCSV();
                    break;
                case "volnocasove_aktivity":
                    m_dokument.CSV = InitKruzky();
                    break;
                case "dalsie_vzdelavanie":
                    m_dokument.CSV = InitDalsieVzdelavanieUcitelovCSV();
                    break;
                default:
                    m_dokument.CSV = "";
                    break;
            }
        }
        #endregion

        #region reset textu
        /// <summary>
        /// Two-column label;value rows with widths but no column names, so makeHTML writes no
        /// header row for this table.
        /// </summary>
        private string InitZakladneInfoCSV() {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append("Názov školy;" + m_pp.m_Form.m_DataManag.GetAskValue("Meno školy") + "\n");
            text.Append("Adresa školy;" + m_pp.m_Form.m_DataManag.GetAskValue("Adresa školy") + "\n");
            text.Append("Telefón;" + m_pp.m_Form.m_DataManag.GetAskValue("Telefón") + "\n");
            text.Append("E-mail;" + m_pp.m_Form.m_DataManag.GetAskValue("E-mail školy") + "\n");
            string www = m_pp.m_Form.m_DataManag.GetAskValue("CymeZa");
            // The web row is omitted when the stored value contains "zatiaľ" in any letter case.
            if (www.ToLower().IndexOf("zatiaľ") < 0)
                text.Append("WWW stránka;" + www + "\n");
            text.Append("Zriaďovateľ;" + "\n");
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 120, 300 });
            return text.ToString();
        }
        /// <summary>
        /// Rows carry only a label and an empty cell, while the header has five names; makeHTML
        /// pads each row with &amp;nbsp; cells up to the header count.
        /// </summary>
        private string InitZakladneInfoVeduciCSV() {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append("Riaditeľ;" + m_pp.m_Form.m_DataManag.GetAskValue("Riaditeľ školy") + "\n");
            text.Append("ZRŠ;\n");
            text.Append("ZRŠ;\n");
            text.Append("ZRŠ;\n");
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "", "Priezvisko, meno", "Telefón", "Služ. mobil", "e-mail" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 80, 120, 80, 80, 100 });
            return text.ToString();
        }
        /// <summary>
        /// Rows with an empty label are blank lines for further members of the group above them; a
        /// single ';' row survives trimCSV as one empty cell pair.
        /// </summary>
        private string InitZakladneInfoRadaSkolyCSV() {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append("predseda;\n");
            text.Append("pedagogickí zamestnanci;\n"); // 2
            text.Append(";\n"); // 3
            text.Append(";\n"); // 4
            text.Append("ostatní zamestnanci;\n"); // 5
            text.Append(";\n");
            text.Append("zástupcovia rodičov;\n");
            text.Append(";\n");
            text.Append(";\n");
            text.Append(";\n");
            text.Append("zástupca zriaďovateľa;\n");
            text.Append("iní;\n");
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "", "Titl., priezvisko, meno", "Kontakt" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 120, 150, 100 });
            return text.ToString();
        }
        /// <summary>
        /// One empty row is left for the user to fill; the four header names set the table width.
        /// </summary>
        private string InitZakladneInfoPoradneOrganyCSV() {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append(";\n");
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "Názov MZ a PK", "Vedúci", "Zastúpenie predmetov", "Poznámka" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 120, 150, 150, 200 });
            return text.ToString();
        }

        // načítajú sa údaje o rozdelení žiakov do ročníkov
        // pri načítavaní daného školského roku sa robí iteratívny pokus
        // o použitie nasledujúceho školského roku
        // kľúč je ročník žiaka presne, t.j. 0 - prvý rok, 1 - druhý rok atd.
        private Hashtable InitRocnik2Pocet() {
            // Passing true lets the next school year's data replace this year's when it is
            // markedly longer.
            string csv = InitCSVreportLepsiRok("{for:Trieda;rocnik_cislom;;rocnik_cislom}{prop:rocnik_cislom}={count};{endfor}", true);

            string[] lines  = csv.Split(';');
            Hashtable h = new Hashtable();
            foreach(string line in lines) {
                string[] tokens = line.Split('=');
                if(tokens.Length >= 2) {
                    int kluc = Tools.StrToInt(tokens[0], 0);
                    if(!h.ContainsKey(kluc))
                        h[kluc] = Tools.StrToInt(tokens[1], 0);
                }
            }
            return h;
        }

        /// <summary>
        /// Grades 1 to 9 each get a cell, 0 when missing, followed by their sum. Example: {1: 2, 2:
        /// 3} gives "počet tried;2;3;0;0;0;0;0;0;0;5", which is 11 cells matching the 11 header
        /// names.
        /// </summary>
        private string InitPoctyZiakovZSCSV() {
            Hashtable h = InitRocnik2Pocet();
            string res = "";
            int sum = 0;
            for(int iRoc = 1; iRoc <= 9; iRoc++) {
                if(h.ContainsKey(iRoc)) {
                    res += h[iRoc].ToString() + "";
                    // The hashtable holds boxed ints, hence the cast before adding.
                    sum += (int)(h[iRoc]);
                }
                else
                    res += "0";
                res += ";";
            }
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append("počet tried;" + res + sum + "\n");
            text.Append("počet žiakov;\n");
            text.Append("z toho ŠVVP;\n");
            text.Append("z toho v ŠKD;\n");
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "Ročník:", "1.", "2.", "3.", "4.", "5.", "6.", "7.", "8.", "9.", "Spolu" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 100, 30, 30, 30, 30, 30, 30, 30, 30, 30, 60 });
            return text.ToString();
        }
        private string InitPoctyZiakovSSCSV() {
            System.Text.StringBuilder data = new System.Text.StringBuilder();
            data.Append("{for:Trieda;p_order_sort_full}");
            data.Append("{prop:Meno};");
            data.Append("{prop:pocet_ziakov};");
            data.Append("\n");
            data.Append("{endfor}");
            // False keeps this year's export only, with no comparison against the next year.
            string text = InitCSVreportLepsiRok(data.ToString(), false);
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "Trieda", "Počet žiakov", "z toho ŠVVP" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 120, 80, 80 });
            return text;
        }
        private string InitPersonalCSV() {
            System.Text.StringBuilder data = new System.Text.StringBuilder();
            data.Append("{assign:nie}nie{endassign}{for:Ucitel;p_order_sort_hierarchia}");
            data.Append("{assign:zamestnany}{prop:p_momentalne_zamestnany}{endassign}{if:zamestnany=nie}{continue}{endif}");
            data.Append("{prop:plne_meno_titl};");
            data.Append("{prop:ZamestnanecTypRod};");
            data.Append("{prop:Triedny->Meno};");
            data.Append("\n");
            data.Append("{endfor}");
            // Each row's trailing ';' leaves an empty cell that trimCSV removes; the fourth header
            // column is then filled with &nbsp; by makeHTML.
            string text = InitCSVreportLepsiRok(data.ToString(), false);
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "Pedagóg / zamestnanec", "Funkcia", "Triednictvo", "Ďalšie úlohy a kompetencie" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 120, 80, 80, 200 });
            return text;
        }
        private string InitOrganizaciaRokaCSV() {
            // Holiday dates are filled in only for the 2011 plan year; any other year gets just
            // the labels. The spring row also depends on the school's region, and a region outside
            // the three cases adds nothing.
            Const.KRAJ kraj = m_pp.m_Form.m_DataManag.GetSchoolKraj();
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append("jesenné;");
            if(m_pp.m_YearID == 2011)
                text.Append("28. október – 31. október 2011;");
            text.Append("\n");
            text.Append("vianočné;");
            if(m_pp.m_YearID == 2011)
                text.Append("23. december 2011 – 5. január 2012;");
            text.Append("\n");
            text.Append("polročné;");
            if(m_pp.m_YearID == 2011)
                text.Append("3. február 2012;");
            text.Append("\n");
            text.Append("jarné;");
            if(m_pp.m_YearID == 2011) {
                switch(kraj) {
                    case Const.KRAJ.ZAPAD: text.Append("20. február - 24. február 2012"); break;
                    case Const.KRAJ.STRED: text.Append("5. marec - 9. marec 2012"); break;
                    case Const.KRAJ.VYCHOD: text.Append("27. február - 2. marec 2012"); break;
                }
            }
            text.Append("\n");
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "Prázdniny", "Termín prázdnin" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 100, 200 });
            return text.ToString();
        }
        /// <summary>
        /// One empty row under four header names gives the user a blank table to fill.
        /// </summary>
        private string InitKalendarAkciiCSV() {
            System.Text.StringBuilder data = new System.Text.StringBuilder();
            data.Append(";\n");
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "Dátum", "Názov", "Pre koho (účastníci)", "Organizuje (zodpovednosť)" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 100, 150, 150, 200 });
            return data.ToString();
        }
        /// <summary>
        /// Same pattern as the event calendar: one empty row and three header columns.
        /// </summary>
        private string InitKalendarPoradCSV() {
            System.Text.StringBuilder data = new System.Text.StringBuilder();
            data.Append(";\n");
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "Termín", "Čas", "Druh porady" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 100, 100, 200 });
            return data.ToString();
        }
        private string InitKruzky() {
            // The export specification is built by PrepareExportData with ';' as separator;
            // passing true allows the next year's data to be used.
            string text = InitCSVreportLepsiRok(frmCSV_Export.PrepareExportData("{;}Kruzok{;}p_name{;}Veduci->plne_meno_titl", false, ";"), true);
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "Názov záujmového krúžku", "Vedúci" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 160, 120 });
            return text;
        }
        /// <summary>
        /// One row per training type with an empty second cell; makeHTML pads the remaining header
        /// columns.
        /// </summary>
        private string InitDalsieVzdelavanieUcitelovCSV() {
            System.Text.StringBuilder data = new System.Text.StringBuilder();
            data.Append("Funkčné;\n");
            data.Append("Adaptačné;\n");
            data.Append("Aktualizačné;\n");
            data.Append("Inovačné;\n");
            data.Append("Špecializačné;\n");
            data.Append("Kvalifikačné;\n");
            m_dokument.NazvyStlpcovClear();
            m_dokument.NazvyStlpcov.AddRange(new string[] { "Typ vzdelávania", "Pedagóg", "Termín od-do", "Poskytovateľ" });
            m_dokument.SirkyStlpcovClear();
            m_dokument.SirkyStlpcov.AddRange(new int[] { 120, 120, 120, 200 });
            return data.ToString();
        }
        /// <summary>
        /// Evaluates a report template for the plan's year by temporarily switching the form's
        /// current year, which the finally block restores even if the export throws. With
        /// ajTentoRok true and the plan year below RecalcSchoolYearSkola(), the next year is
        /// exported as well. It replaces this year's result only when it is longer than 10
        /// characters and at least twice as long, or when this year's is null. Example: this year
        /// 40 characters and next 90 gives next; next 70 gives this year. A null result becomes "".
        /// </summary>
        private string InitCSVreportLepsiRok(string data, bool ajTentoRok) {
            string res = "";
            int oldRok = m_pp.m_Form.m_CurrentYear;
            try {
                m_pp.m_Form.m_CurrentYear = m_pp.m_YearID;
                string tentoRok = frmCSV_Export.ExportDataToString(m_pp.m_Form, data, false);
                if(!ajTentoRok)
                    res = tentoRok;
                else {
                    // nasledujúci rok
                    if(m_pp.m_YearID < m_pp.m_Form.m_DataManag.RecalcSchoolYearSkola()) {
                        m_pp.m_Form.m_CurrentYear = m_pp.m_YearID + 1;
                        string dalsiRok = frmCSV_Export.ExportDataToString(m_pp.m_Form, data, false);
                        if(dalsiRok != null && dalsiRok.Length > 10)
                            if(tentoRok == null || dalsiRok.Length >= 2 * tentoRok.Length)
                                res = dalsiRok;
                            else
                                res = tentoRok;
                        else
                            res = tentoRok;
                    } else
                        res = tentoRok;
                }
            } finally {
                m_pp.m_Form.m_CurrentYear = oldRok;
            }
            return (res != null) ? res : "";
        }
        #endregion
    }
}
