/*
 * Assembles a school's yearly work plan from a fixed, ordered set of sections and renders it as
 * one HTML page. The constructor loads the data tables, then passes each section through
 * pridajCast. That method either loads the section's stored content or gives it a new empty
 * document row. makeHTML walks the sections in that same order and joins the HTML of those that
 * have content under a title that names the school year.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace agenda2
{
    // trieda reprezentujuca obsah plana prace skoly
    public class PlanPrace
    {
        /// <summary>
        /// Plan type code, used as the first part of the key when looking up stored section rows.
        /// </summary>
        public const int PlanPraceTypPlanPrace = 0;
        public int m_YearID;
        /// <summary>
        /// Sections in the order they are added in the constructor, which is also the order they
        /// are rendered; their numbers do not set the order.
        /// </summary>
        public List<PlanPraceCast> m_casti;
        public MainForm m_Form;
        public static bool ZVEREJNIT = true;

        /// <summary>
        /// Section 19 is added between sections 8 and 9, so it prints after the action calendar
        /// even though its number is the highest.
        /// </summary>
        public PlanPrace(MainForm aForm, int YearID)
        {
            m_Form = aForm;
            m_YearID = YearID;
            // Runs before any section is added, because pridajCast reads the PlanPrace and
            // Dokument tables of the data set.
            m_Form.m_DataManag.FillSimple("Dokument");
            m_Form.m_DataManag.FillSimple("PlanPrace");

            m_casti = new List<PlanPraceCast>();
            pridajCast(new PlanPraceCast(this, "zakladne_info", 1, "Základné identifikačné údaje", "Základné identifikačné údaje o škole: názov, adresa, telefónne a faxové čísla, internetová a elektronická adresa, údaje o zriaďovateľovi"));
            pridajCast(new PlanPraceCast(this, "zakladne_info_veduci", 2, "Vedúci zamestnanci školy", "Mená vedúcich zamestnancov školy s určením ich funkcie"));
            pridajCast(new PlanPraceCast(this, "zakladne_info_rada_skoly", 3, "Rada školy", "Údaje o rade školy"));
            pridajCast(new PlanPraceCast(this, "zakladne_info_poradne_organy", 4, "Poradné orgány školy", "Údaje o iných poradných orgánoch školy"));
            pridajCast(new PlanPraceCast(this, "personal", 5, "Personálne zabezpečenie vyučovania", "Údaje o personálnom zabezpečení vyučovania (kvalifikovanosť pedagógov, rozdelenie kompetencií)"));
            pridajCast(new PlanPraceCast(this, "pocty_ziakov", 6, "Údaje o počte žiakov", "Údaje o počte žiakov školy, o triedach, odboroch, zameraniach"));
            pridajCast(new PlanPraceCast(this, "organizacia_roka", 7, "Organizácia školského roka", "Termíny fixné (začiatok, koniec, prázdniny, sviatky) a plánované"));
            pridajCast(new PlanPraceCast(this, "kalendar_akcii", 8, "Kalendár akcií školy", "Súťaže, exkurzie, výlety, kultúrne podujatia..."));
            pridajCast(new PlanPraceCast(this, "kalendar_porad", 19, "Kalendár porád", "Pedagogické rady, pracovné porady, hodnotiace pedagogické rady"));
            pridajCast(new PlanPraceCast(this, "swot_analyza", 9, "SWOT analýza", "Hodnotenie silných a slabých stránok školy"));
            pridajCast(new PlanPraceCast(this, "hlavne_ulohy", 10, "Konkrétne hlavné úlohy vo výchovno – vzdelávacom procese", "Sformulovať úlohy a aktivity k nim"));
            pridajCast(new PlanPraceCast(this, "vztahy", 11, "Spolupráca s rodičmi a verejnosťou", "Vzájomné vzťahy medzi školou a deťmi alebo žiakmi, rodičmi a ďalšími fyzickými osobami a právnickými osobami, ktoré sa na výchove a vzdelávaní v školách podieľajú"));
            pridajCast(new PlanPraceCast(this, "", 12, "Zabezpečenie materiálno technických podmienok vzdelávania", ""));
            pridajCast(new PlanPraceCast(this, "projekty", 13, "Projekty", "Údaje o projektoch, do ktorých je škola zapojená alebo sa plánuje zapojiť"));
            pridajCast(new PlanPraceCast(this, "volnocasove_aktivity", 14, "Zabezpečenie voľnočasovej aktivity žiakov", ""));
            pridajCast(new PlanPraceCast(this, "psychohygiena", 15, "Psychohygienické podmienky žiakov a učiteľov", "Psychohygienické podmienky výchovy a vzdelávania v škole"));
            pridajCast(new PlanPraceCast(this, "dalsie_vzdelavanie", 16, "Ďalšie vzdelávanie učiteľov", ""));
            pridajCast(new PlanPraceCast(this, "vnutro_kontrola", 17, "Vnútroškolská kontrola", ""));
            pridajCast(new PlanPraceCast(this, "zaver", 18, "Záver", "Autor, schválenie plánu"));
        }

        /// <summary>
        /// Every section ends up in m_casti, whether or not stored data was found for it.
        /// </summary>
        private void pridajCast(PlanPraceCast ppc)
        {
            // The key is the plan type, the school year and the section's Cast value, so each year
            // holds its own content for each section.
            MainDataSet.PlanPraceRow row = m_Form.GetDataSet().PlanPrace.FindByp_typ_planuYearIDp_cast(PlanPrace.PlanPraceTypPlanPrace, m_YearID, ppc.Cast);
            if (row != null)
            {
                ppc.Nacitaj(row);
            }
            else
            {
                // With no stored row, a new Dokument row with a freshly issued ID is added to the
                // data set and handed to the section as its document.
                MainDataSet.DokumentRow dokumentRow = m_Form.GetDataSet().Dokument.NewDokumentRow();
                dokumentRow.DokumentID = m_Form.m_DataManag.GetNewID();
                m_Form.GetDataSet().Dokument.AddDokumentRow(dokumentRow);
                ppc.SetNewDokument(new DokumentDB(dokumentRow));
            }
            m_casti.Add(ppc);
        }

        /// <summary>
        /// ajStyle adds inline CSS: Tahoma as the body font and two alternating background colours
        /// for rows of standard tables.
        /// </summary>
        public string makeHTML(bool ajStyle)
        {
            StringBuilder s = new StringBuilder();
            s.Append("<html>\n");
            s.Append("<head>\n");
            s.Append("<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=utf-8\">\n");
            if (ajStyle)
            {
                s.Append("<style>\n");
                s.Append("body {font-family: Tahoma}\n");
                s.Append("table.standard tr.row1 {\n");
                s.Append("background-color: #E9F7FF;\n }");
                s.Append("table.standard tr.row2 {\n");
                s.Append("background-color: #D3E8FC;\n }");
                s.Append("</style>\n");
            }
            s.Append("</head>\n");
            s.Append("<body>\n");
            s.Append("<h1><center>Plán práce</center></h1>\n");
            s.Append("<h2><center>");
            // For example, m_YearID 2010 produces the heading "na školský rok 2010/2011".
            s.Append("na školský rok " + m_YearID + "/" + (m_YearID+1) + "</center></h2>\n");
            string casthtml;
            foreach (PlanPraceCast ppc in m_casti)
            {
                casthtml = ppc.makeHTML();
                // A section is written out only if its HTML is non-empty and its document has main
                // text, pasted HTML or CSV data. This keeps empty sections and their headings out
                // of the output.
                if (casthtml != "" && casthtml != null)
                {
                    if (ppc.Dokument.HlavnyText != "" || ppc.Dokument.PastedHTML != "" || ppc.Dokument.CSV != "")
                    {
                        s.Append(casthtml);
                    }
                }
            }
            s.Append("</body>\n");
            s.Append("</html>");
            return s.ToString();
        }
    }

}
