/*
 * Builds the school year's final report as an ordered list of ZaverecnaSpravaCast parts and
 * renders them as one HTML document. The constructor fills the ZaverecnaSprava table, then adds
 * each part in display order. pridajCast looks up that part's saved row by paragraph, sub-index
 * and year, and loads the row into the part before appending it. The school type decides which
 * parts exist: secondary schools skip some parts and get the maturita ones, and kindergartens get
 * different titles on two parts. NajdiCast looks parts up by label, and makeHTML writes them in
 * list order with anchors around paragraphs.
 */
using System;
using System.Text;
using System.Collections;

namespace agenda2
{
    /// <summary>
    /// Summary description for ZAverecnaSprava.
    /// </summary>
    public class ZaverecnaSprava
    {
        /// <summary>
        /// ID školského roka do ktorého záverečná správa patrí
        /// als enapr. pre ŠkROk 2008/2009 ID=2008,
        /// ZS sa pisu zo skolskych rokov 2009 do 2010 napr.
        /// </summary>
        public int m_YearID;
        /// <summary>
        /// True only when schoolType is exactly "6". It switches the titles of the 1c and 1d parts
        /// to their shorter wording.
        /// </summary>
        public bool m_skolka;
        /// <summary>
        /// Set from DataManag.SchoolTypeJeStredna. It drops the 1c part and the class-structure
        /// part, and adds the two maturita parts under 1e.
        /// </summary>
        public bool m_strednaSkola;
        /// <summary>
        /// Holds ZaverecnaSpravaCast objects in the order the constructor adds them. makeHTML emits
        /// them in this order, and NajdiCast returns the first one whose label matches.
        /// </summary>
        public ArrayList m_casti;
        public MainForm m_Form;

        /// <summary>
        /// obmedzi pripadne generovanie ZS na nejake obmedzene, na ladenie
        /// </summary>
        public static bool ZVEREJNIT = true;

        /// <summary>
        /// prepocita data v zo jednotlivych tabuliek do jednej
        /// konecnej "ucelovej" struktury s predpriaznakom "ZaverecnaSprava."
        /// </summary>
        /// <param name="YearID"> id školského roka, za ktorý sa
        /// spracováva ZS </param>
        public ZaverecnaSprava(MainForm aForm,
                               int YearID, string schoolType)
        {
            m_Form = aForm;
            // A null schoolType makes both flags false, because the == "6" test is also false for
            // null. The report then gets the non-secondary layout with the regular titles.
            m_strednaSkola = schoolType != null
                && DataManag.SchoolTypeJeStredna(schoolType);
            m_skolka = schoolType == "6";
            m_YearID = YearID;

            // The table is filled before any part is created because each pridajCast call searches
            // it for previously saved content.
            m_Form.m_DataManag.FillSimple("ZaverecnaSprava");
            m_casti = new ArrayList();

            // podcast is the sub-index inside one paragraph and is reset to 0 at every new
            // paragraph. The post-increment passes the current value and then advances, so the
            // four 1a parts get sub-indexes 0, 1, 2 and 3.
            int podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "zakladne_info", "1a",
                    podcast ++, "Základné identifikačné údaje",
                    "Základné identifikačné údaje o škole: názov, " +
                    "adresa, telefónne a faxové čísla, internetová a " +
                    "elektronická adresa, údaje o zriaďovateľovi"));
            pridajCast(new ZaverecnaSpravaCast(this, "zakladne_info_veduci", "1a",
                    podcast ++, "Vedúci zamestnanci školy",
                    "Mená vedúcich zamestnancov školy s určením ich funkcie"));
            pridajCast(new ZaverecnaSpravaCast(this, "zakladne_info_rada_skoly", "1a",
                    podcast ++, "Rada školy",
                    "Údaje o rade školy"));
            pridajCast(new ZaverecnaSpravaCast(this, "zakladne_info_poradne_organy", "1a",
                    podcast ++, "Poradné orgány školy",
                    "Údaje o iných poradných orgánoch školy"));

            // Reset for paragraph 1b. Together with the paragraph code, the sub-index forms the
            // lookup key in pridajCast, so each paragraph starts numbering its own parts from
            // zero.
            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "pocty_ziakov", "1b",
                    podcast ++, "Údaje o počte žiakov",
                    "Údaje o počte žiakov školy vrátane žiakov so " +
                    "špeciálnymi výchovno-vzdelávacími potrebami alebo " +
                    "údaje o počte detí v školskom zariadení"));

            // Paragraph 1c exists only for schools that are not secondary. When it is added, its
            // title depends on m_skolka.
            if (!m_strednaSkola) {
                podcast = 0;
                pridajCast(new ZaverecnaSpravaCast(this, "zapisani", "1c",
                        podcast ++,
                        m_skolka?"Zapísaní žiaci":"Zapísaní žiaci ZŠ",
                        "Údaje o počte zapísaných žiakov do prvého " +
                        "ročníka základnej školy; údaje o počtoch a " +
                        "úspešnosti žiakov na prijímacích skúškach a ich " +
                        "následnom prijatí na štúdium na stredné školy"));
            }

            podcast = 0;
            // Paragraph 1d is always present. Only its title changes for a kindergarten.
            pridajCast(new ZaverecnaSpravaCast(this, "prijati", "1d",
                    podcast ++, m_skolka?"Úspešnosť žiakov":"Úspešnosť žiakov na prijímacích skúškach na SŠ",
                    "Údaje o počte prijatých žiakov do prvého ročníka " +
                    "strednej školy; údaje o počtoch a " +
                    "úspešnosti uchádzačov na prijatie"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "klasifikacia_predmety", "1e",
                    podcast ++, "Klasifikácia tried",
                    "Údaje o výsledkoch hodnotenia a klasifikácie " +
                    "žiakov podľa poskytovaného stupňa vzdelania"));
            pridajCast(new ZaverecnaSpravaCast(this, "klasifikacia_prospech", "1e",
                    podcast ++, "Prospech žiakov",
                    "Údaje o výsledkoch hodnotenia a klasifikácie " +
                    "žiakov podľa poskytovaného stupňa vzdelania"));
            pridajCast(new ZaverecnaSpravaCast(this, "klasifikacia_dochadzka", "1e",
                    podcast ++, "Dochádzka žiakov",
                    "Údaje o výsledkoch hodnotenia a klasifikácie " +
                    "žiakov podľa poskytovaného stupňa vzdelania"));
            pridajCast(new ZaverecnaSpravaCast(this, "klasifikacia_monitor", "1e",
                    podcast ++, "Výsledky externých meraní",
                    "Údaje o výsledkoch hodnotenia a klasifikácie " +
                    "žiakov podľa poskytovaného stupňa vzdelania")); // monitory
            // Secondary schools continue the 1e numbering after the four shared parts, so the two
            // maturita parts get sub-indexes 4 and 5.
            if (m_strednaSkola) {
                pridajCast(new ZaverecnaSpravaCast(this, "klasifikacia_maturita", "1e",
                        podcast ++, "Štatistické spracovanie výsledkov maturitnej skúšky",
                        "Údaje o výsledkoch hodnotenia a klasifikácie " +
                        "žiakov podľa poskytovaného stupňa vzdelania"));
                pridajCast(new ZaverecnaSpravaCast(this, "klasifikacia_maturita_praktik", "1e",
                        podcast ++, "Výsledky praktickej časti maturitnej skúšky",
                        "Údaje o výsledkoch hodnotenia a klasifikácie " +
                        "žiakov podľa poskytovaného stupňa vzdelania"));
            }

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "odbory", "1f",
                    podcast ++, "Odbory a učebné plány",
                    "Zoznam študijných odborov a učebných odborov a " +
                    "ich zameraní, v ktorých škola zabezpečuje výchovu " +
                    "a vzdelávanie, zoznam uplatňovaných učebných " +
                    "plánov"));
            pridajCast(new ZaverecnaSpravaCast(this, "odbory_nepovinne_predmety", "1f",
                    podcast ++, "Nepovinné predmety",
                    "Zoznam študijných odborov a učebných odborov a " +
                    "ich zameraní, v ktorých škola zabezpečuje výchovu " +
                    "a vzdelávanie, zoznam uplatňovaných učebných " +
                    "plánov"));
            pridajCast(new ZaverecnaSpravaCast(this, "odbory_rozsirujuce_hodiny", "1f",
                    podcast ++, "Rozširujúce hodiny",
                    "Zoznam študijných odborov a učebných odborov a " +
                    "ich zameraní, v ktorých škola zabezpečuje výchovu " +
                    "a vzdelávanie, zoznam uplatňovaných učebných " +
                    "plánov"));
            // The class-structure part follows the three shared 1f parts, so it gets sub-index 3.
            // It exists only for schools that are not secondary.
            if (!m_strednaSkola) {
                pridajCast(new ZaverecnaSpravaCast(this, "odbory_struktura_tried", "1f",
                        podcast ++, "Štruktúra tried",
                        "Zoznam študijných odborov a učebných odborov a " +
                        "ich zameraní, v ktorých škola zabezpečuje výchovu " +
                        "a vzdelávanie, zoznam uplatňovaných učebných " +
                        "plánov"));
            }

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "zamestnanci", "1g",
                    podcast ++, "Zamestnanci",
                    "Údaje o počte zamestnancov a plnení kvalifikačného " +
                    "predpokladu pedagogických zamestnancov školy"));
            pridajCast(new ZaverecnaSpravaCast(this, "zamestnanci_kvalif", "1g",
                    podcast ++, "Kvalifikovanosť pedagogických pracovníkov",
                    "Údaje o počte zamestnancov a plnení kvalifikačného " +
                    "predpokladu pedagogických zamestnancov školy"));
            pridajCast(new ZaverecnaSpravaCast(this, "zamestnanci_nekvalif", "1g",
                    podcast ++, "Predmety vyučované nekvalifikovane",
                    "Údaje o počte zamestnancov a plnení kvalifikačného " +
                    "predpokladu pedagogických zamestnancov školy"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "vzdelavanie_zamestnancov", "1h",
                    podcast ++, "Vzdelávanie zamestnancov",
                    "Údaje o ďalšom vzdelávaní pedagogických zamestnancov " +
                    "školy"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "sutaze", "1i",
                    podcast ++, "Prehľad výsledkov súťaží a olympiád",
                    "Údaje o aktivitách a prezentácii školy na verejnosti"));
            pridajCast(new ZaverecnaSpravaCast(this, "aktivity", "1i",
                    podcast ++, "Aktivity a prezentácia na verejnosti",
                    "Údaje o aktivitách a prezentácii školy na verejnosti"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "projekty", "1j",
                    podcast ++, "Projekty",
                    "Údaje o projektoch, do ktorých je škola zapojená"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "inspekcie", "1k",
                    podcast ++, "Výsledky inšpekčnej činnosti",
                    "Údaje o výsledkoch inšpekčnej činnosti " +
                    "vykonanej Štátnou školskou inšpekciou v škole"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "material", "1l",
                    podcast ++, "Materiálno-technické podmienky",
                    "Údaje o priestorových a materiálno-technických " +
                    "podmienkach školy"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "financie", "1m",
                    podcast ++, "Finančné a hmotné zabezpečenie",
                    "Údaje o finančnom a hmotnom zabezpečení výchovno-" +
                    "vzdelávacej činnosti školy"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "ciel", "1n",
                    podcast ++, "Plnenie stanoveného cieľa",
                    "Cieľ, ktorý si škola určila v koncepčnom zámere " +
                    "rozvoja školy na príslušný školský rok, a " +
                    "vyhodnotenie jeho plnenia"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "uspechy", "1o",
                    podcast ++, "Úspechy a nedostatky",
                    "Oblasti, v ktorých škola dosahuje dobré výsledky, a " +
                    "oblasti, v ktorých sú nedostatky a treba úroveň výchovy " +
                    "a vzdelávania zlepšiť vrátane návrhov opatrení"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "uplatnenie", "1p",
                    podcast ++, "Uplatnenie žiakov",
                    "Výsledky úspešnosti školy pri príprave na výkon " +
                    "povolania a uplatnenie žiakov na pracovnom trhu alebo " +
                    "ich úspešnosť prijímania na ďalšie štúdium"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "psychohygiena", "2a",
                    podcast ++, "Psychohygienické podmienky",
                    "Psychohygienické podmienky výchovy a vzdelávania v " +
                    "škole"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "volnocasove_aktivity", "2b",
                    podcast ++, "Voľnočasové aktivity",
                    "Voľnočasové aktivity školy"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "rodicia", "2c",
                    podcast ++, "Spolupráca školy s rodičmi",
                    "Spolupráca školy s rodičmi, o poskytovaní služieb " +
                    "deťom, žiakom a rodičom"));

            podcast = 0;
            pridajCast(new ZaverecnaSpravaCast(this, "vztahy", "2d",
                    podcast ++, "Spolupráca školy a verejnosti",
                    "Vzájomné vzťahy medzi školou a deťmi alebo žiakmi, " +
                    "rodičmi a ďalšími fyzickými osobami a právnickými " +
                    "osobami, ktoré sa na výchove a vzdelávaní v školách " +
                    "podieľajú"));

            podcast = 0;
            // Paragraph "x" holds the closing parts. They have an empty description string and
            // sub-indexes 0 to 2.
            pridajCast(new ZaverecnaSpravaCast(this, "zaver", "x",
                    podcast ++, "Záver", ""));
            pridajCast(new ZaverecnaSpravaCast(this, "zaver_rada_skoly", "x",
                    podcast ++, "Vyjadrenie rady školy", ""));
            pridajCast(new ZaverecnaSpravaCast(this, "zaver_zriadovatel", "x",
                    podcast ++, "Schválenie zriaďovateľom školy", ""));
        }

        /// <summary>
        /// Looks up a stored row by the triple of paragraph code, sub-index and m_YearID. When a
        /// row exists, Nacitaj copies its content into the part. The part is appended either way,
        /// so a part without saved data still takes its place in the list and in the HTML.
        /// </summary>
        private void pridajCast(ZaverecnaSpravaCast zsc)
        {
            MainDataSet.ZaverecnaSpravaRow r =
                    m_Form.GetDataSet().ZaverecnaSprava.
                    FindByp_paragrafp_podcastYearID(zsc.Paragraf,
                                                    zsc.Podcast,
                                                    m_YearID);
            if (r != null) {
                zsc.Nacitaj(r);
            }
            m_casti.Add(zsc);
        }

        /**
         * @return ak nenajde, tak null
         **/
        public ZaverecnaSpravaCast NajdiCast(String oznacenie)
        {
            // Linear search comparing Oznacenie with string equality. It returns the first match,
            // or null when no part has the given label.
            foreach (ZaverecnaSpravaCast zsc in m_casti) {
                if (zsc.Oznacenie == oznacenie) {
                    return zsc;
                }
            }
            return null;
        }

        /// <summary>
        /// @return vrati na ktory SkRok sa typicky pise ZS.
        /// </summary>
        public static int DefaultYearID()
        {
            // Picks the school year a report is usually written for. Example: in March 2010 the
            // month is 3, which is at most 6, so the result is 2008. In September 2010 the result
            // is 2009. June still counts as the first half of the year.
            DateTime d = DateTime.Now;
            if (d.Month <= 6) {
                return d.Year - 2;
            } else {
                return d.Year - 1;
            }
        }


        /// <summary>
        /// poskladanie HTML zo Schemy,
        /// volane asi pri vyvolavani zaznamu ZaverecnaSprava
        /// </summary>
        public String makeHTML(bool ajStyle)
        {
            // Builds the whole document as a string: a head with an optional style block, a
            // centred title with the year range, then each part's own HTML in m_casti order.
            StringBuilder sb = new StringBuilder();

            sb.Append("<html>\n");
            sb.Append("<head>\n");
            // The meta tag declares UTF-8. The returned string is .NET text, so whatever writes it
            // out must use a matching encoding.
            sb.Append("<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=utf-8\">\n");
            // With ajStyle, an inline style sets the Tahoma font and alternating row1/row2
            // background colours for tables with class standard. Without it, the document carries
            // no styling of its own.
            if (ajStyle) {
                sb.Append("<style>\n");
                sb.Append("body {font-family: Tahoma}\n");
                sb.Append("table.standard tr.row1 {\n");
                sb.Append("background-color: #E9F7FF;\n }");
                sb.Append("table.standard tr.row2 {\n");
                sb.Append("background-color: #D3E8FC;\n }");
                sb.Append("</style>\n");
            }
            sb.Append("</head>\n");

            sb.Append("<body>\n");
            sb.Append("<h1><center>Správa</center></h1>\n");
            // The year range is m_YearID and the year after it. Example: m_YearID 2008 gives
            // "2008/2009".
            sb.Append("<h2><center>o výchovno-vzdelávacej činnosti, jej výsledkoch a podmienkach"
                    + " za školský rok " + m_YearID + "/" + (m_YearID + 1) + "</center></h2>\n");
            sb.Append("<h3>Podľa vyhlášky Ministerstva Školstva SR 9/2006 Z.z.</h3>\n");
            foreach (ZaverecnaSpravaCast zsc in m_casti) {
                String s = zsc.makeHTML();
                // A part whose makeHTML returns null or an empty string contributes nothing, not
                // even the paragraph anchors.
                if (s != null && s != "") {
                    // The start anchor is named by the paragraph code and is written only before
                    // the sub-index 0 part. Later sub-parts of the same paragraph get no anchor of
                    // their own.
                    if (zsc.Podcast == 0) {
                        sb.Append("<a name='" + zsc.Paragraf + "'></a>");
                    }
                    // A part is written unless it is Dobrovolna and its main text, pasted HTML and
                    // CSV are all empty. A skipped part with sub-index 0 still leaves its pair of
                    // anchors in the output.
                    if (!zsc.Dobrovolna
                         || zsc.HlavnyText != ""
                           || zsc.PastedHTML != ""
                             || zsc.CSV != "") {
                        sb.Append(s);
                    }
                    // The end anchor is "e" plus the paragraph code, for example 'e1e'. It follows
                    // only the sub-index 0 part, so the later sub-parts of that paragraph come
                    // after it rather than inside the pair.
                    if (zsc.Podcast == 0) {
                        sb.Append("<a name='e" + zsc.Paragraf
                                + "'></a>\n");
                    }
                }
            }
            // The body and html tags are closed once, after all parts, whatever number of parts
            // was emitted.
            sb.Append("</body>\n");
            sb.Append("</html>");
            return sb.ToString();
        }

    } // class
} // namespace
