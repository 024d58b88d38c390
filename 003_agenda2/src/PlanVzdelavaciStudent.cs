/*
 * Keeps a student's list of subjects, each with weekly and total hours, plus an optional comment,
 * and moves it between three forms. Load(string) and Save() convert it to and from a
 * "{;}"-separated string kept in StudentProperty. The ToString overloads render it as a text table
 * with optional header rows in a main and a second language, and switch to tab codes when the
 * separator is " ?|?". The static Load first returns the stored list if it has subjects. Otherwise
 * it derives the list from the student's study plan, grades and per-year subject lists.
 */
using MainTools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace agenda2
{
    /// <summary>
    /// Kompletná informácia o preberaných/abzenmetraých predmetoch žiaka
    /// </summary>
    public class PlanVzdelavaciStudent
    {
        /// <summary>
        /// zoznam triednych predmetov žiaka, každý objekt je typu PlanVzdelavaciStudentPredmet
        /// </summary>
        public ArrayList m_predmety;
        /// <summary>
        /// Free text saved as a segment prefixed with "com;". ToString passes it through
        /// GetLangText and GetALTLangText, and prints it after the subject rows unless only the
        /// subject column is requested.
        /// </summary>
        public string m_komentar;

        public PlanVzdelavaciStudent() { }

        // nacitanie dat z formatu aky je pouzity v StudentProperty
        public bool Load(string data)
        {
            // Both fields are cleared first so nothing from an earlier load survives. Empty
            // segments, such as those from two separators in a row, are skipped. If several "com;"
            // segments occur, the last one wins. Every other segment is parsed as a subject and
            // dropped silently when its own Load returns false, so this method always returns
            // true. Example: "X{;}{;}com;note" tries to parse one subject from "X" and sets the
            // comment to "note".
            m_predmety = null;
            m_komentar = null;
            ArrayList predmety = new ArrayList();
            string[] arr = Tools.Split(data, "{;}");
            foreach (string s in arr)
            {
                if (s == "") continue;

                if (s.StartsWith("com;"))
                {
                    m_komentar = s.Substring("com;".Length);
                }
                else
                {
                    PlanVzdelavaciStudentPredmet predmet = new PlanVzdelavaciStudentPredmet();
                    if (predmet.Load(s)) predmety.Add(predmet);
                }
            }
            m_predmety = predmety;
            return true;
        }

        // aky format pouzit do StudentProperty
        public string Save()
        {
            // Subjects are joined with "{;}" and the comment is appended as a final "com;"
            // segment. The comment is trimmed, and a comment that is blank after trimming is left
            // out. Its semicolons become commas so that it can never contain the "{;}" separator
            // and be split into extra segments when it is loaded again. A null subject list yields
            // only the comment segment.
            StringBuilder sb = new StringBuilder();
            if (m_predmety != null)
            {
                foreach (PlanVzdelavaciStudentPredmet predmet in m_predmety)
                {
                    // The separator goes only between segments, so the result never starts with
                    // "{;}".
                    if (sb.Length > 0) sb.Append("{;}");
                    sb.Append(predmet.Save());
                }
            }
            if (m_komentar != null && m_komentar.Trim() != "")
            {
                if (sb.Length > 0) sb.Append("{;}");
                sb.Append("com;");
                sb.Append(m_komentar.Trim().Replace(";", ","));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the header cells joined by the separator. A backslash inside a cell splits it
        /// over lines: the text before the first backslash goes on the current line and the rest is
        /// carried to the next pass. Cells without a continuation add an empty string so the
        /// columns stay aligned. Example with ", ": ["A\\B", "C"] gives "A, C, \r\nB, ". The output
        /// does not end with a line break, so callers append their own.
        /// </summary>
        private void PridajRiadokHlavicky(StringBuilder sb, string oddelovac, ArrayList hlavicka)
        {
            while (true)
            {
                ArrayList pokracovanie = new ArrayList();

                bool prva = true;
                bool ma_pokracovanie = false;
                foreach (string s in hlavicka)
                {
                    if (prva) prva = false;
                    else sb.Append(oddelovac);

                    int index = s.IndexOf("\\");
                    if (index < 0)
                    {
                        sb.Append(s);
                        pokracovanie.Add("");
                    }
                    else
                    {
                        sb.Append(s.Substring(0, index));
                        ma_pokracovanie = true;
                        pokracovanie.Add(s.Substring(index + 1));
                    }
                }

                if (!ma_pokracovanie) break;

                hlavicka = pokracovanie;
                // Each line that has a continuation ends with the separator before its break. The
                // last line has no trailing separator.
                sb.Append(oddelovac);
                sb.Append("\r\n");
            }
        }

        /// <summary>
        /// Uzasadnenie doplňovania učebných predmetov
        /// </summary>
        /// <param name="m_Form"></param>
        /// <param name="sr"></param>
        /// <returns></returns>
        public string ToString(MainForm m_Form, MainDataSet.StudentRow sr)
        {
            // Uses ", " and no second language. Through the next overload this also means main
            // language "SK" with only the subject column, so no hours, no language column, no
            // comment and no common-language sentence are printed.
            return ToString(m_Form, sr, ", ", null);
        }

        /// <summary>
        /// Uzasadnenie doplňovania učebných predmetov, v objekte je zoznam triednych predmetov a pripojenie k triede aktuálneho žiaka.
        /// Voliteľne je možné určiť oddelovač položiek v zozname (u maturitného vysvedčenia bude ", ", existujú aj špeciálne kódy na jeho
        /// presné doladenie).
        /// </summary>
        /// <param name="m_Form"></param>
        /// <param name="sr"></param>
        /// <param name="oddelovac"></param>
        /// <param name="ajCudziJazyk">Druhý, cudzí jazyk popisu predmetu</param>
        /// <returns></returns>
        public string ToString(MainForm m_Form, MainDataSet.StudentRow sr, string oddelovac, string ajCudziJazyk)
        {
            // Forces main language "SK" and only the subject column, so callers of this overload
            // never get hour or language columns.
            return ToString(m_Form, sr, oddelovac, "SK", ajCudziJazyk, true);
        }

        /// <summary>
        /// Builds the text in two passes: the first resolves every subject and its teaching
        /// language, the second writes one line per subject. A main language other than "SK"
        /// suppresses every main-language text and leaves only the second-language parts. A null or
        /// empty second language suppresses those parts. The result goes through
        /// DataProp.FixCodePage with "UNIVERZAL" unless the second language is null or "MAD".
        /// </summary>
        public string ToString(MainForm m_Form, MainDataSet.StudentRow sr, string oddelovac, string hlavnyJazyk, string ajCudziJazyk, bool ibaStlpecPredmet)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (m_predmety != null)
            {
                // The class row is used only as a fallback source of the teaching language. It is
                // null when no student is given, the student has no class, or the class is not
                // found.
                MainDataSet.TriedaRow tr = sr == null || sr.IsTriedaIDNull() ? null : m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);

                ArrayList nazvyPredmetov = new ArrayList();
                ArrayList nazvyHodin = new ArrayList();
                ArrayList nazvyHodinCelkovo = new ArrayList();
                ArrayList nazvyVyucJazyk = new ArrayList();
                bool vsetkyPredmetyVRovnakomJazyku = true;
                Jazyk spolocnyJazyk = null;

                // Subject IDs that are missing from the Predmet table are skipped here. The four
                // parallel lists therefore hold only found subjects, and index i in the writing
                // loop refers to the same subject in all of them.
                foreach (PlanVzdelavaciStudentPredmet ps in m_predmety)
                {
                    MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID(ps.PredmetID);
                    if (pr == null) continue;

                    Jazyk jzKnihy = null;
                    // A subject value of 0 is looked up as 100. A result with ID 100 is replaced
                    // by the class's language when the class has one. Anything still null, 0 or
                    // 100 falls back to Jazyk.Najdi(1). Example: subject 0 with class language 5
                    // resolves to Jazyk.Najdi(5). The class override applies only if Najdi(100)
                    // returned a non-null object.
                    if (!pr.Isp_vyucovaci_jazykNull()) jzKnihy = Jazyk.Najdi(pr.p_vyucovaci_jazyk == 0 ? 100 : pr.p_vyucovaci_jazyk);

                    if (jzKnihy != null && jzKnihy.ID == 100 && tr != null && !tr.Isp_vyucovaci_jazykNull())
                    {
                        jzKnihy = Jazyk.Najdi(tr.p_vyucovaci_jazyk);
                    }
                    
                    if (jzKnihy == null || jzKnihy.ID == 0 || jzKnihy.ID == 100) jzKnihy = Jazyk.Najdi(1);

                    nazvyPredmetov.Add(pr);
                    nazvyHodin.Add(ps.pocet_hodin);
                    nazvyHodinCelkovo.Add(ps.pocet_hodin_celkovo);
                    nazvyVyucJazyk.Add(jzKnihy);
                    // The first resolved language becomes the common one. Any later language that
                    // differs by != clears the all-same flag. The flag decides whether the
                    // language column is dropped in favour of one closing sentence.
                    if (spolocnyJazyk == null) spolocnyJazyk = jzKnihy;
                    else if (jzKnihy != null && spolocnyJazyk != jzKnihy)
                        vsetkyPredmetyVRovnakomJazyku = false;
                }

                if (nazvyPredmetov.Count > 0)
                {
                    if (oddelovac == " ?|?")
                        sb.Append("?$"); // vsetko za "?$" je priklad len pre SQL, tato hlavicka a priklady existuju len v SQL, v reportovacom formate nie

                    // Up to two header rows are written: one with the main texts when the main
                    // language is "SK", and one with the alternative texts when a second language
                    // is given and at least one of its texts differs. A blank line then separates
                    // the headers from the subject rows.
                    if (DataFormat.pref_maturita_dodatok_hlavicka)
                    {
                        string sText1 = "Vyučovací predmet";
                        string sText1ALT = sText1;
                        // The hour headers come from preference texts through GetLangText and
                        // GetALTLangText. The fixed translations below overwrite an hour header
                        // only when the alternative equals the main text, meaning the preference
                        // has no separate translation. The subject and language headers are always
                        // overwritten for the listed codes. A backslash in a text, as in the "MAD"
                        // ones, splits the header over two lines.
                        string sText2 = MainTools.Tools.GetLangText(DataFormat.pref_maturita_dodatok_hodiny_tyzdenne_hlavicka);
                        string sText2ALT = MainTools.Tools.GetALTLangText(DataFormat.pref_maturita_dodatok_hodiny_tyzdenne_hlavicka, ajCudziJazyk);
                        string sText3 = MainTools.Tools.GetLangText(DataFormat.pref_maturita_dodatok_hodiny_celkovo_hlavicka);
                        string sText3ALT = MainTools.Tools.GetALTLangText(DataFormat.pref_maturita_dodatok_hodiny_celkovo_hlavicka, ajCudziJazyk);
                        string sText4 = "Vyučovací jazyk";
                        string sText4ALT = sText4;

                        if (ajCudziJazyk == "MAD")
                        {
                            sText1ALT = "Tantárgy";
                            if (sText2 == sText2ALT) sText2ALT = "A teljes képzési id" + "Ő".ToLower() + " alatt\\" + "a heti óraszám";
                            if (sText3 == sText3ALT) sText3ALT = "A képzési id" + "Ő".ToLower() + "re\\" + "jutó teljes órakeret";
                            sText4ALT = "Tanítási nyelv";
                        }
                        else if (ajCudziJazyk == "FRA")
                        {
                            sText1ALT = "Matière";
                            if (sText2 == sText2ALT) sText2ALT = "Nombre d´heures par semaine";
                            if (sText3 == sText3ALT) sText3ALT = "Nombre total d´heures";
                            sText4ALT = "Langue";
                        }
                        else if (ajCudziJazyk == "SPA")
                        {
                            sText1ALT = "Asignatura";
                            if (sText2 == sText2ALT) sText2ALT = "Número de horas a la semana";
                            if (sText3 == sText3ALT) sText3ALT = "Número de horas en total";
                            sText4ALT = "Idioma";
                        }
                        else if (ajCudziJazyk == "ANG")
                        {
                            sText1ALT = "Subject";
                            if (sText2 == sText2ALT) sText2ALT = "Number of hours weekly";
                            if (sText3 == sText3ALT) sText3ALT = "Total number of hours";
                            sText4ALT = "Language";
                        }
                        else if (ajCudziJazyk == "NEM")
                        {
                            sText1ALT = "Unterrichtsfach";
                            if (sText2 == sText2ALT) sText2ALT = "Anzahl der Wochenstunden";
                            if (sText3 == sText3ALT) sText3ALT = "Gesamtstundenzahl";
                            sText4ALT = "Unterrichtssprache";
                        }
                        else if (ajCudziJazyk == "TAL")
                        {
                            sText1ALT = "Materia";
                            if (sText2 == sText2ALT) sText2ALT = "Numero di ore alla settimana";
                            if (sText3 == sText3ALT) sText3ALT = "Numero totale di ore";
                            sText4ALT = "Lingua";
                        }

                        if (hlavnyJazyk == "SK")
                        {
                            ArrayList hlavicka = new ArrayList();
                            hlavicka.Add(sText1);
                            if (DataFormat.pref_maturita_dodatok_hodiny_tyzdenne && !ibaStlpecPredmet) hlavicka.Add(sText2);
                            if (DataFormat.pref_maturita_dodatok_hodiny_celkovo && !ibaStlpecPredmet) hlavicka.Add(sText3);
                            if (DataFormat.pref_maturita_dodatok_vyuc_jazyk && !ibaStlpecPredmet)
                            {
                                // The language column is left out when compression is on and every
                                // subject shares one language, because a closing sentence then
                                // states that language. The same test controls the language cells
                                // in each row, so headers and cells stay in step.
                                if (!DataFormat.pref_maturita_dodatok_vyuc_jazyk_kompres || !vsetkyPredmetyVRovnakomJazyku)
                                    hlavicka.Add(sText4);
                            }
                            PridajRiadokHlavicky(sb, oddelovac, hlavicka);
                            if (oddelovac == " ?|?") sb.Append("?|?"); // vsetko za "?|?" je priklad len pre SQL, tato hlavicka a priklady existuju len v SQL, v reportovacom formate nie
                            sb.Append("\r\n");
                        }

                        if (ajCudziJazyk != null && ajCudziJazyk != "")
                        {
                            // For codes with no fixed translation and no distinct preference
                            // texts, every alternative equals its main text, so no second header
                            // row is written and the main header is not duplicated.
                            if (sText4 != sText4ALT ||
                                sText1 != sText1ALT ||
                                sText3 != sText3ALT ||
                                sText2 != sText2ALT)
                            {
                                ArrayList hlavicka = new ArrayList();
                                hlavicka.Add(sText1ALT);
                                if (DataFormat.pref_maturita_dodatok_hodiny_tyzdenne && !ibaStlpecPredmet) hlavicka.Add(sText2ALT);
                                if (DataFormat.pref_maturita_dodatok_hodiny_celkovo && !ibaStlpecPredmet) hlavicka.Add(sText3ALT);
                                if (DataFormat.pref_maturita_dodatok_vyuc_jazyk && !ibaStlpecPredmet)
                                {
                                    if (!DataFormat.pref_maturita_dodatok_vyuc_jazyk_kompres || !vsetkyPredmetyVRovnakomJazyku)
                                        hlavicka.Add(sText4ALT);
                                }
                                PridajRiadokHlavicky(sb, oddelovac, hlavicka);
                                if (oddelovac == " ?|?") sb.Append("?|?"); // vsetko za "?|?" je priklad len pre SQL, tato hlavicka a priklady existuju len v SQL, v reportovacom formate nie
                                sb.Append("\r\n");
                            }
                        }

                        sb.Append("\r\n");
                    }
                }

                // The tab code is used only for the hour columns in the " ?|?" format. With any
                // other separator it stays null and the plain separator is used instead.
                string kodTabulatoru = null;
                if (oddelovac == " ?|?")
                {
                    if (frmChooseReport.m_iReportovacVerzia >= 117)
                        kodTabulatoru = " ?|d?"; // v reportovacej 1.17 sa ?|c? pouziva na nove riadky a normalny tab sa existujucim sposobom
                    else
                        kodTabulatoru = " ?|c?"; // v reportovacej 1.16 a starsich sa normalny tab existujucim sposobom
                }

                // Lines are joined by "\r\n" only between subjects, so the list never starts or
                // ends with a break of its own.
                for (int i = 0; i < nazvyPredmetov.Count; i++)
                {
                    MainDataSet.PredmetRow pr = (MainDataSet.PredmetRow)nazvyPredmetov[i];
                    double nh = (double)nazvyHodin[i];
                    double nhc = (double)nazvyHodinCelkovo[i];
                    Jazyk nvj = (Jazyk)nazvyVyucJazyk[i];

                    if (i > 0) sb.Append("\r\n");
                    // The name is read by column name and trimmed. With the capital-letter
                    // preference on, only a lowercase first character is raised, and an empty name
                    // is left as it is.
                    string txt = pr["p_meno"].ToString().Trim();

                    if (DataFormat.pref_vysvedcenie_predmet_velke_pismeno && txt != "" && Char.IsLower(txt, 0)) txt = Char.ToUpper(txt[0]) + txt.Substring(1);

                    if (hlavnyJazyk == "SK")
                        sb.Append(txt);

                    if (ajCudziJazyk != null && ajCudziJazyk != "")
                    {
                        string txtCudz = "";
                        // A non-blank p_menoALT takes priority. Otherwise GenerickeTlacivo
                        // supplies a translation of the main name. " / " goes between the two
                        // names only when the main name was written, and an empty translation adds
                        // nothing.
                        if (!pr.Isp_menoALTNull() && pr.p_menoALT.Trim() != "")
                            txtCudz = pr.p_menoALT.Trim();
                        else
                            txtCudz = GenerickeTlacivo.GetStaticTextPreklad(txt, ajCudziJazyk);
                        if (txtCudz != null && txtCudz != "")
                        {
                            if (hlavnyJazyk == "SK") sb.Append(" / ");

                            // upravenie velkeho pismena aj pre cudzi jazyk
                            if (DataFormat.pref_vysvedcenie_predmet_velke_pismeno && txtCudz != "" && Char.IsLower(txtCudz, 0)) txtCudz = Char.ToUpper(txtCudz[0]) + txtCudz.Substring(1);

                            sb.Append(txtCudz);
                        }
                    }

                    // Weekly hours are written with one decimal place. Without a header the cell
                    // carries its own unit: " hod.", plus " týždenne" when the total column is
                    // also shown, so that the two numbers can be told apart.
                    if (DataFormat.pref_maturita_dodatok_hodiny_tyzdenne && !ibaStlpecPredmet)
                    {
                        if (oddelovac == " ?|?")
                            sb.Append(kodTabulatoru);
                        else
                            sb.Append(oddelovac);
                        sb.Append(MainTools.Tools.DoubleToStr(nh, 1));

                        if (!DataFormat.pref_maturita_dodatok_hlavicka)
                        {
                            sb.Append(" hod.");
                            if (DataFormat.pref_maturita_dodatok_hodiny_celkovo)
                                sb.Append(" týždenne");
                        }
                    }

                    // The total is the sum built by the static Load, which adds weekly hours
                    // multiplied by the number of weeks in each year. Without a header it is
                    // marked " hod. spolu".
                    if (DataFormat.pref_maturita_dodatok_hodiny_celkovo && !ibaStlpecPredmet)
                    {
                        if (oddelovac == " ?|?")
                            sb.Append(kodTabulatoru);
                        else
                            sb.Append(oddelovac);

                        sb.Append(MainTools.Tools.DoubleToStr(nhc, 1));
                        if (!DataFormat.pref_maturita_dodatok_hlavicka)
                        {
                            sb.Append(" hod. spolu");
                        }
                    }

                    if (nvj != null && DataFormat.pref_maturita_dodatok_vyuc_jazyk && !ibaStlpecPredmet)
                    {
                        if (!DataFormat.pref_maturita_dodatok_vyuc_jazyk_kompres || !vsetkyPredmetyVRovnakomJazyku)
                        {
                            // In the " ?|?" format without a header, the language cell uses "
                            // ?|c?" whatever the report version, unlike the hour cells that use
                            // the version-dependent code.
                            if (oddelovac == " ?|?" && !DataFormat.pref_maturita_dodatok_hlavicka)
                                sb.Append(" ?|c?");
                            else
                                sb.Append(oddelovac);

                            if (hlavnyJazyk == "SK")
                                sb.Append(nvj.Nazov);
                            if (ajCudziJazyk != null && ajCudziJazyk != "")
                            {
                                // FIXNA implementacia pre specificke jazyky
                                if (ajCudziJazyk == "FRA" || ajCudziJazyk == "SPA" || ajCudziJazyk == "ANG" || ajCudziJazyk == "MAD" || ajCudziJazyk == "NEM" || ajCudziJazyk == "RUS" || ajCudziJazyk == "TAL")
                                {
                                    if (hlavnyJazyk == "SK") sb.Append(" / ");

                                    if (ajCudziJazyk == "FRA")
                                        sb.Append(nvj.NazovFRA);
                                    else if (ajCudziJazyk == "SPA")
                                        sb.Append(nvj.NazovSPA);
                                    else if (ajCudziJazyk == "ANG")
                                        sb.Append(nvj.NazovANGLICKY);
                                    else if (ajCudziJazyk == "MAD")
                                        sb.Append(nvj.NazovMAD);
                                    else if (ajCudziJazyk == "NEM")
                                        sb.Append(nvj.NazovNEM);
                                    else if (ajCudziJazyk == "RUS")
                                        sb.Append(nvj.NazovRUS);
                                    else if (ajCudziJazyk == "TAL")
                                        sb.Append(nvj.NazovTAL);
                                }
                                    
                            }
                        }
                    }

                    if (oddelovac == " ?|?")
                        sb.Append("?|?"); // vsetko za "?|?" je priklad len pre SQL, tato hlavicka a priklady existuju len v SQL, v reportovacom formate nie
                }

                // The comment follows the rows after a blank line. The second-language text is
                // written only when it is non-empty and either the main text is hidden or the two
                // differ, so the same sentence is not printed twice.
                if (m_komentar != null && m_komentar.Trim() != "" && !ibaStlpecPredmet)
                {
                    if (sb.Length > 0) sb.Append("\r\n\r\n");

                    string txt = MainTools.Tools.GetLangText(m_komentar);
                    if (hlavnyJazyk == "SK")
                        sb.Append(txt);

                    if (ajCudziJazyk != null && ajCudziJazyk != "")
                    {
                        string txtCudz = MainTools.Tools.GetALTLangText(m_komentar, ajCudziJazyk);
                        if (txtCudz != "")
                        {
                            if (hlavnyJazyk != "SK" || txtCudz != txt)
                            {
                                if (hlavnyJazyk == "SK")
                                    sb.Append("\r\n");
                                sb.Append(txtCudz);
                            }
                        }
                    }
                }
                
                // This sentence replaces the language column left out above. It needs a non-null
                // common language, and a translated line is added only for "MAD" and "ANG".
                if (DataFormat.pref_maturita_dodatok_vyuc_jazyk && DataFormat.pref_maturita_dodatok_vyuc_jazyk_kompres)
                {
                    if (vsetkyPredmetyVRovnakomJazyku && !ibaStlpecPredmet && spolocnyJazyk != null)
                    {
                        sb.Append("\r\n\r\nVšetky predmety boli vyučované v " + spolocnyJazyk.Nazov6pad + " jazyku.");
                        if (ajCudziJazyk != null && ajCudziJazyk == "MAD")
                            sb.Append("\r\nMinden tantárgy oktatása " + spolocnyJazyk.NazovMAD + " nyelven történt.");
                        else if (ajCudziJazyk != null && ajCudziJazyk == "ANG")
                            sb.Append("\r\nAll subjects were educated in " + spolocnyJazyk.NazovANGLICKY + " language.");
                    }
                }
            }
            // madarcina sa necha bez upravy kodovej stranky
            if (ajCudziJazyk == null || ajCudziJazyk == "MAD")
                return sb.ToString();
            else
                return DataProp.FixCodePage(sb.ToString(), "UNIVERZAL");
        }

        /// <summary>
        /// Urci predmety ucebneho planu, ktore absolvoval/prebiera student. Ak nie su ulozene pri studentovi, rozpocita
        /// hodiny z ucebneho planu na konkretne predmety podla znamok studenta a triednych predmetov v jednotlivych rocnikoch.
        /// </summary>
        /// <param name="m_Form"></param>
        /// <param name="sr"></param>
        /// <returns></returns>
        public static PlanVzdelavaciStudent Load(MainForm m_Form, MainDataSet.StudentRow sr)
        {
            // A stored list with key year 0 is returned as it is only if it parses to at least one
            // subject. Stored data holding just a comment keeps that object, and the derived
            // subjects are put into it at the end, so the comment survives.
            MainDataSet.StudentPropertyRow spr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(sr.Kopia, "PlanVzdelavaciStudent", sr.StudentID, 0);
            PlanVzdelavaciStudent pvs = null;
            if (spr != null && spr.RowState != System.Data.DataRowState.Deleted && !spr.IsdataNull() && spr.data != "")
            {
                pvs = new PlanVzdelavaciStudent();
                if (pvs.Load(spr.data) && pvs.m_predmety != null && pvs.m_predmety.Count > 0)
                {
                    return pvs;
                }
            }

            // The plan ID is taken from the student's "UcebnyPlan" property, or else from the
            // class. The method returns null when the student has no class, even if the property
            // gives a plan. It also returns null when no plan ID is found or the plan row does not
            // exist.
            int iUcebnyPlan = 0;
            MainDataSet.StudentPropertyRow sprUP = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(sr.Kopia, "UcebnyPlan", sr.StudentID, 0);
            if (sprUP != null && !sprUP.IsdataNull()) iUcebnyPlan = Tools.StrToInt(sprUP.data, 0);

            MainDataSet.TriedaRow tr = null;

            if (sr.IsTriedaIDNull()) return null;
            tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);

            if (iUcebnyPlan == 0)
            {
                if (tr == null || tr.Isp_ucebny_planNull()) return null;
                iUcebnyPlan = tr.p_ucebny_plan;
            }

            if (iUcebnyPlan == 0) return null;
            MainDataSet.PlanVzdelavaciRow pploh = m_Form.GetDataSet().PlanVzdelavaci.FindByPlanVzdelavaciID(iUcebnyPlan);
            if (pploh == null) return null;

            // The student's year of study comes from the student row, or from the class when the
            // student has none. It is used only to turn a plan year into a school year when
            // looking up StudentPredmet rows further down.
            int nprospechovy_rocnik = sr.Isp_rocnikNull() ? 0 : sr.p_rocnik;
            if (nprospechovy_rocnik <= 0 && tr != null && !tr.Isp_rocnikNull()) nprospechovy_rocnik = tr.p_rocnik;

            ArrayList predmety = new ArrayList();
            PlanVzdelavaci pv = new PlanVzdelavaci(m_Form, pploh);
            // Applies when the plan has at most five years, the class's p_osemrocna flag is above
            // 0, and the year of study is at least 5. Example: year 6 becomes 2.
            if (pv.MaxRocnik <= 5 && tr != null && !tr.Isp_osemrocnaNull() && tr.p_osemrocna > 0 && nprospechovy_rocnik >= 5)
            {
                nprospechovy_rocnik -= 4;
            }

            // Grade years are indexed as YearID - current YearID + MaxRocnik. The current school
            // year therefore lands on index MaxRocnik and each earlier year one lower. Example:
            // MaxRocnik 4 and a grade from the previous year gives index 3. The same indices are
            // later read as plan years, from MinRocnik to MaxRocnik.
            Dictionary<int, bool[]> dictPredmetySRocniky = new Dictionary<int, bool[]>();
            // pocet znamok v jednotlivych rocnikoch a rocniky, v ktorych ma student znamku z daneho predmetu
            int[] vsetkyRocnikyZnamok = null;
            if (DataFormat.pref_plan_vzdelavaci_student_podla_znamok)
            {
                MainDataSet.ZnamkyRow[] zr = (MainDataSet.ZnamkyRow[])m_Form.GetDataSet().Znamky.Select("StudentID=" + sr.StudentID, "YearID");

                vsetkyRocnikyZnamok = new int[pv.MaxRocnik + 1];
                for (int ii = 0; ii < vsetkyRocnikyZnamok.Length; ii++) vsetkyRocnikyZnamok[ii] = 0;
                foreach (MainDataSet.ZnamkyRow znr in zr)
                {
                    if (znr.RowState == System.Data.DataRowState.Deleted) continue;
                    if (znr.YearID > sr.YearID || znr.YearID < sr.YearID - pv.MaxRocnik) continue; // nezaujimaju nas znamky mimo rocnikov planu

                    if (znr["V1"].ToString() == "" && znr["V2"].ToString() == "") continue; // nezaujimaju nas prazdne znamky

                    // The range check above keeps this index between 0 and MaxRocnik, inside both
                    // arrays. The per-year count includes grades from every subject, and is later
                    // used to tell years with no grades at all from years with many.
                    int index = znr.YearID - sr.YearID + pv.MaxRocnik;
                    vsetkyRocnikyZnamok[index]++;

                    bool[] ak = null;
                    if (!dictPredmetySRocniky.ContainsKey(znr.PredmetID))
                    {
                        ak = new bool[vsetkyRocnikyZnamok.Length];
                        dictPredmetySRocniky[znr.PredmetID] = ak;
                        for (int j = 0; j < ak.Length; j++)
                            ak[j] = false;
                    }
                    else
                    {
                        ak = dictPredmetySRocniky[znr.PredmetID];
                    }

                    ak[index] = true;
                }
            }

            MainDataSet.StudentDataTable st = m_Form.GetDataSet().Student;
            // predmety studenta (alebo jeho triedy) v jednotlivych rocnikoch
            Dictionary<int, TriedaPredmet> predmetyStudentaPodlaRocnika = new Dictionary<int, TriedaPredmet>();
            {
                // The student's own rows are processed first, newest year first, and the first row
                // found for a year wins. Class rows are used only for years in which the student
                // has no row of their own. Any index in the plan range may be missing from the
                // dictionary.
                MainDataSet.StudentRow[] strArr = (MainDataSet.StudentRow[])st.Select("StudentID=" + sr.StudentID + " and Kopia=" + sr.Kopia, "YearID desc");
                foreach (MainDataSet.StudentRow str in strArr)
                {
                    int index = str.YearID - sr.YearID + pv.MaxRocnik;
                    if (str.YearID <= sr.YearID && str.YearID >= sr.YearID - pv.MaxRocnik)
                    {
                        if (!predmetyStudentaPodlaRocnika.ContainsKey(index))
                        {
                            predmetyStudentaPodlaRocnika[index] = TriedaPredmet.InitFromStudent(m_Form, str, false);
                        }
                    }
                }

                if (!sr.IsTriedaIDNull())
                {
                    MainDataSet.TriedaRow[] triAll = (MainDataSet.TriedaRow[])m_Form.GetDataSet().Trieda.Select("TriedaID=" + sr.TriedaID, "YearID desc");
                    foreach (MainDataSet.TriedaRow tri in triAll)
                    {
                        int index = tri.YearID - sr.YearID + pv.MaxRocnik;
                        if (tri.YearID <= sr.YearID && tri.YearID >= sr.YearID - pv.MaxRocnik)
                        {
                            if (!predmetyStudentaPodlaRocnika.ContainsKey(index))
                            {
                                predmetyStudentaPodlaRocnika[index] = TriedaPredmet.InitFromTrieda(m_Form, tri);
                            }
                        }
                    }
                }
            }

            // Maps a subject ID to its single result entry, so a subject that appears in several
            // plan items adds all its hours into one line of output.
            Hashtable htRocnikyPlanPredmetu = new Hashtable();
            Dictionary<string, int> htCasoveRozoberatelnePredmetyPoradie = new Dictionary<string, int>();
            // Walks the plan forwards so that, for each subject and year key, the entry kept is
            // the lowest plan index that gives the subject hours in that year. A grade is later
            // credited only to that plan item.
            for (int j = 0; j < pv.PlanPredmety.Count; j++)
            {
                PlanPredmet pp = (PlanPredmet)pv.PlanPredmety[j];
                if ((pp.Typ != PlanPredmet.TypPredmetov.JEDEN_PREDMET) && (pp.Typ != PlanPredmet.TypPredmetov.SKUPINA_PREDMETOV)) continue;
                if (pp.Predmety != null && pp.Predmety.Count > 0)
                {
                    for (int kk = 0; kk < pp.Predmety.Count; kk++)
                    {
                        int iPP = pp.Predmety[kk];
                        for (int iP = pv.MinRocnik; iP <= pv.MaxRocnik; iP++)
                        {
                            if (pp.GetHodiny(iP) > 0)
                            {
                                string sHT_ID_RO = iPP.ToString() + "#" + iP.ToString();
                                if (!htCasoveRozoberatelnePredmetyPoradie.ContainsKey(sHT_ID_RO))
                                {
                                    // pamata si poradie polozky planu, do ktorej predmet v danom rocniku patri
                                    htCasoveRozoberatelnePredmetyPoradie[sHT_ID_RO] = j;
                                }
                            }
                        }
                    }
                }
            }
            // The student's own subject order is applied only to groups of two or more while
            // grades are in use. This matters because earlier members of a group claim years
            // first.
            StudentPredmetPoradie poradieStudenta = null;
            if (!sr.Isp_predmet_orderNull() && sr.p_predmet_order != "")
                poradieStudenta = new StudentPredmetPoradie(sr.p_predmet_order);

            TriedaPredmet.InitFromStudent(m_Form, sr.StudentID, sr.YearID, sr.Kopia, false);
            // Each plan item of a single-subject or subject-group type goes through three steps.
            // First the members that may apply to the student are filtered. Then members whose
            // grades match the plan years exactly are preferred. Finally hours are added year by
            // year.
            for (int i = 0; i < pv.PlanPredmety.Count; i++)
            {
                PlanPredmet pp = (PlanPredmet)pv.PlanPredmety[i];
                if ((pp.Typ != PlanPredmet.TypPredmetov.JEDEN_PREDMET) && (pp.Typ != PlanPredmet.TypPredmetov.SKUPINA_PREDMETOV)) continue;
                List<int> predmetyPlanu = pp.Predmety;
                if (predmetyPlanu != null && predmetyPlanu.Count > 0)
                {
                    // Records which plan years have already been credited to a member of this
                    // group. A later member gets hours for such a year only with its own direct
                    // grade there.
                    bool[] slzzk = null;
                    if (vsetkyRocnikyZnamok != null && predmetyPlanu.Count >= 2)
                    {
                        slzzk = new bool[vsetkyRocnikyZnamok.Length];
                        for (int ii = 0; ii < slzzk.Length; ii++) slzzk[ii] = false;

                        // usporiadanie skupiny predmetov podla poradia predmetov studenta
                        if (poradieStudenta != null)
                        {
                            predmetyPlanu = poradieStudenta.Preusporiadaj(predmetyPlanu);
                        }
                    }

                    // vyber predmetov skupiny, ktore sa studenta mozu tykat
                    if (predmetyPlanu.Count >= 1)
                    {
                        List<int> noveZRegistra = new List<int>();
                        for (int kk = 0; kk < predmetyPlanu.Count; kk++)
                        {
                            int iPP = predmetyPlanu[kk];
                            // In a group, a member is dropped when its StudentPredmet row for the
                            // current year has p_uci_sa null or 0 and the member has no grades.
                            // With a single member this test is skipped here and made per year
                            // further down.
                            if (predmetyPlanu.Count > 1)
                            {
                                MainDataSet.StudentPredmetRow tutuRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(iPP, sr.StudentID, Const.STUDENT_PREDMET_NEMA, sr.YearID);
                                if (tutuRow != null && (tutuRow.Isp_uci_saNull() || tutuRow.p_uci_sa == 0)
                                    && (dictPredmetySRocniky == null || dictPredmetySRocniky.Count == 0 || !dictPredmetySRocniky.ContainsKey(iPP)))
                                    continue;
                            }

                            // predmet bez znamok sa berie iba ak je v skupine sam a v niektorom jeho rocniku chybaju znamky
                            if (dictPredmetySRocniky != null && dictPredmetySRocniky.Count > 0 && !dictPredmetySRocniky.ContainsKey(iPP))
                            {
                                // This applies only when the student has at least one grade.
                                // Example: plan hours in years 1 and 2, grades exist in year 1 but
                                // none at all in year 2, so the ungraded single subject is kept.
                                if (predmetyPlanu.Count != 1 || vsetkyRocnikyZnamok == null) continue;

                                bool vsetkyRocnikyNull = true;
                                for (int ij = pv.MinRocnik; ij <= pv.MaxRocnik; ij++)
                                {
                                    if (pp.GetHodiny(ij) > 0 && vsetkyRocnikyZnamok[ij] == 0)
                                    {
                                        vsetkyRocnikyNull = false;
                                        break;
                                    }
                                }
                                if (vsetkyRocnikyNull) continue;
                            }

                            // A subject that already has hours from an earlier plan item is not
                            // reused to fill a group of two or more, so the group's hours go to
                            // another member.
                            if (htRocnikyPlanPredmetu.ContainsKey(iPP))
                            {
                                PlanVzdelavaciStudentPredmet existujuci = (PlanVzdelavaciStudentPredmet)htRocnikyPlanPredmetu[iPP];
                                if (existujuci.pocet_hodin > 0 && predmetyPlanu.Count >= 2)
                                    continue;
                            }

                            noveZRegistra.Add(iPP);
                        }
                        predmetyPlanu = noveZRegistra;
                    }

                    // zo skupiny sa uprednostnia predmety, ktorych znamky presne zodpovedaju rocnikom planu
                    if (predmetyPlanu.Count >= 2 && dictPredmetySRocniky != null)
                    {
                        // A member matches exactly when it has grades in precisely the plan years
                        // that have hours. Example: hours in years 1 and 2 with grades in both
                        // years matches, but grades only in year 1 does not. If no member matches,
                        // the filtered list is kept unchanged.
                        List<int> predmetyPodlaZnamok = new List<int>();
                        for (int kk = 0; kk < predmetyPlanu.Count; kk++)
                        {
                            int iPP = predmetyPlanu[kk];
                            if (!dictPredmetySRocniky.ContainsKey(iPP)) continue;

                            bool[] rocnikyZnamok = dictPredmetySRocniky[iPP];
                            bool zhoda = true;
                            for (int ij = pv.MinRocnik; ij <= pv.MaxRocnik; ij++)
                            {
                                if ((pp.GetHodiny(ij) != 0) != rocnikyZnamok[ij])
                                {
                                    zhoda = false;
                                    break;
                                }
                            }
                            if (zhoda) predmetyPodlaZnamok.Add(iPP);
                        }
                        if (predmetyPodlaZnamok.Count > 0) predmetyPlanu = predmetyPodlaZnamok;
                    }

                    for (int kk = 0; kk < predmetyPlanu.Count; kk++)
                    {
                        int iPP = predmetyPlanu[kk];
                        // The entry is created the first time a subject is credited and added to
                        // both the result list and the lookup. Later items then add to the same
                        // totals.
                        PlanVzdelavaciStudentPredmet existujuci = null;
                        if (htRocnikyPlanPredmetu.ContainsKey(iPP))
                        {
                            existujuci = (PlanVzdelavaciStudentPredmet)htRocnikyPlanPredmetu[iPP];
                        }
                        else
                        {
                            existujuci = new PlanVzdelavaciStudentPredmet();
                            existujuci.PredmetID = iPP;
                            existujuci.pocet_hodin = 0;
                            existujuci.pocet_hodin_celkovo = 0;
                            predmety.Add(existujuci);
                            htRocnikyPlanPredmetu.Add(iPP, existujuci);
                        }

                        bool[] rrrkkk = (dictPredmetySRocniky.ContainsKey(iPP)) ? dictPredmetySRocniky[iPP] : null;
                        // With grade-based derivation off, every subject takes this branch,
                        // because no grades were collected. The plan's full weekly and total sums
                        // up to MaxRocnik are added at once.
                        if (rrrkkk == null && vsetkyRocnikyZnamok == null)
                        {
                            // bez znamok sa beru vsetky hodiny planu
                            double ihc = existujuci.pocet_hodin_celkovo;
                            existujuci.pocet_hodin += pp.GetSpoluHodiny(pv.MaxRocnik, false);
                            existujuci.pocet_hodin_celkovo = ihc + pp.GetSpoluHodiny(pv.MaxRocnik, true);

                            if (slzzk != null)
                            {
                                for (int ii = 0; ii < slzzk.Length; ii++)
                                    slzzk[ii] = true;
                            }
                            continue;
                        }

                        // Set for a single-subject item whose grades fall in any array index from
                        // 1 upward. For that subject, plan years without its own grade are then
                        // credited indirectly.
                        bool bIbaJedenPredmetVt1Janv = false;
                        if (predmetyPlanu.Count == 1 && rrrkkk != null)
                        {
                            for (int ij = 1; ij < rrrkkk.Length; ij++)
                            {
                                if (rrrkkk[ij])
                                {
                                    bIbaJedenPredmetVt1Janv = true;
                                    break;
                                }
                            }
                        }

                        for (int ii = pv.MinRocnik; ii <= pv.MaxRocnik; ii++)
                        {
                            double ihodinZmena = pp.GetHodiny(ii);
                            if (ihodinZmena != 0)
                            {
                                bool bPodlaZnamky = false; // znamka v rocniku patri k tejto polozke planu
                                bool bNepriamo = false; // hodiny sa priratavaju bez priamej znamky k tejto polozke planu

                                // A grade in this year is direct only when no plan item claims
                                // this subject and year or this item is the claiming one.
                                // Otherwise the hours count as indirect.
                                if (rrrkkk != null && rrrkkk[ii])
                                {
                                    string sHT_ID_RO = iPP.ToString() + "#" + ii.ToString();
                                    if (!htCasoveRozoberatelnePredmetyPoradie.ContainsKey(sHT_ID_RO)
                                        || htCasoveRozoberatelnePredmetyPoradie[sHT_ID_RO] == i)
                                    {
                                        bPodlaZnamky = true;
                                    }
                                    else
                                    {
                                        bNepriamo = true;
                                    }
                                }

                                bool bJeznamkaVRocniku = false;
                                if (slzzk != null && slzzk[ii])
                                {
                                    bJeznamkaVRocniku = true;
                                }

                                // A year in which the student has no grades at all is credited
                                // indirectly, because no grade exists to confirm or rule out the
                                // subject.
                                if (vsetkyRocnikyZnamok != null && vsetkyRocnikyZnamok[ii] == 0)
                                {
                                    bNepriamo = true;
                                }

                                if (!bNepriamo && !bPodlaZnamky && predmetyPlanu.Count == 1 && rrrkkk != null)
                                {
                                    if (bIbaJedenPredmetVt1Janv) bNepriamo = true;
                                }

                                bool bVynechaj = false;
                                if (bNepriamo || bPodlaZnamky)
                                {
                                    // For a single subject, the year is skipped when the
                                    // StudentPredmet row for the matching school year exists with
                                    // p_uci_sa null or 0. That school year is YearID - year of
                                    // study + plan year. Example: year of study 2 and plan year 1
                                    // gives the previous school year.
                                    if (predmetyPlanu.Count == 1)
                                    {
                                        MainDataSet.StudentPredmetRow tutuRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetyPlanu[kk], sr.StudentID,
                                            Const.STUDENT_PREDMET_NEMA, sr.YearID - nprospechovy_rocnik + ii);
                                        if (tutuRow != null)
                                        {
                                            if (tutuRow.Isp_uci_saNull() || tutuRow.p_uci_sa == 0)
                                            {
                                                bVynechaj = true;
                                            }
                                        }
                                    }
                                }

                                // ak ma rocnik dost predmetov a tento medzi nimi nie je, hodiny sa nepriratavaju
                                if (!bVynechaj && predmetyStudentaPodlaRocnika != null && predmetyStudentaPodlaRocnika.ContainsKey(ii))
                                {
                                    // The threshold of ten entries is applied only when that
                                    // year's subject list is known. A shorter list is not used to
                                    // rule the subject out.
                                    TriedaPredmet tp = predmetyStudentaPodlaRocnika[ii];
                                    if (tp.GetCount() >= 10 && !tp.Exists(iPP)) bVynechaj = true;
                                }

                                if (!bVynechaj)
                                {
                                    // A year with more than five grades in total but none for this
                                    // subject is treated as covered. Since there is then no direct
                                    // grade, its hours are not added.
                                    if (vsetkyRocnikyZnamok != null && vsetkyRocnikyZnamok[ii] > 5 && rrrkkk != null && !rrrkkk[ii]) bJeznamkaVRocniku = true;

                                    if (!bJeznamkaVRocniku || bPodlaZnamky)
                                    {
                                        // The weekly sum adds up each year's weekly hours. The
                                        // total adds weekly hours times the number of weeks for
                                        // that year. Example: if GetMaturitaDodatokPocetTyzdnov
                                        // returns 33, 2 hours add 2 to the weekly sum and 66 to
                                        // the total.
                                        if (bNepriamo || bPodlaZnamky)
                                        {
                                            double ihc = existujuci.pocet_hodin_celkovo;
                                            existujuci.pocet_hodin += ihodinZmena;
                                            existujuci.pocet_hodin_celkovo = ihc + ihodinZmena * DataFormat.GetMaturitaDodatokPocetTyzdnov(ii);

                                            if (slzzk != null)
                                            {
                                                slzzk[ii] = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The derived list is returned but not stored here. A stored object that had only a
            // comment keeps it, with its subjects replaced.
            if (pvs == null) pvs = new PlanVzdelavaciStudent();
            pvs.m_predmety = predmety;
            return pvs;
        }

    }
}
