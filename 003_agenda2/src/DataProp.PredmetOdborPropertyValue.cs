/*
 * Turns report property names into display strings for rows of several tables: PlatbaZiaka,
 * Predmet, Pohlavie, Narodnost, Odbor, PrimackyVysledok, PrintLog, Uraz, RajonSkola, Skolenie and
 * Platba. Each getter takes a row or object and a property name, returns "" when the row is null,
 * and most of them call FillReportTable with a table name before reading any values. ParseProperty
 * splits a compound name, and a non-empty leading part sends the call to the getter of a related
 * record looked up through m_Form.m_DataManag, along with the remaining part. Other names are
 * checked against computed cases and otherwise read the column of the same name. Names ending in
 * ALT go through the alternate-language helpers, and most of them also go through FixCodePage.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Microsoft.Win32;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// The two flags only change the table name given to FillReportTable and which lookup
        /// serves "Platba": platba false resolves PlatbaID as a Kruzok instead.
        /// </summary>
        private string GetPlatbaZiakaPropertyValue(bool roznasobitMesiace, bool platba, DataRow row, string prop)
        {
            if (row == null)
            {
                return "";
            }
           
            // The name is composed from the flags. For example, platba false with
            // roznasobitMesiace true gives "PlatbaZiakaKruzokMesiac".
            string skola = "PlatbaZiaka";
            if (!platba)
            {
                skola += "Kruzok";
            }
            if (roznasobitMesiace)
            {
                skola += "Mesiac";
            }
            FillReportTable(skola);

            string col, prop2;
            // A non-empty col routes the call to a related record or date column, and prop2 is
            // passed on. When col is empty, or matches none of the cases, the call falls through
            // to the name checks below.
            ParseProperty(prop, out col, out prop2);
            if (col != "")
            {
                switch (col)
                {
                    case "Student":
                        // The student is found by both StudentID and the row's YearID, so the data
                        // comes from the matching school year.
                        return GetStudentPropertyValue(
                                    m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), ToInt(row["YearID"])),
                                    prop2);
                    case "Platba":
                        if (platba)
                        {
                            return GetPlatbaPropertyValue(
                                        m_Form.m_DataManag.FindPlatba(ToInt(row["PlatbaID"]), ToInt(row["YearID"])),
                                        prop2,
                                        "");
                        }
                        return GetKruzokPropertyValue(
                                    m_Form.m_DataManag.FindKruzok(ToInt(row["PlatbaID"]), ToInt(row["YearID"])),
                                    prop2);
                    case "Datum":
                    case "DoKedyZaplatene":
                        return GetDatumPropertyValue(row[col], prop2);
                    // Months before 9 belong to the second calendar year of the school year. With
                    // YearID Y, Mesiac 3 gives the first of month 3 in year Y+1, while Mesiac 10
                    // stays in year Y.
                    case "Mesiac_slovom":
                        {
                            int rok = (int)row["YearID"];
                            int me = (int)row["Mesiac"];
                            if (me < 9)
                            {
                                rok++;
                            }
                            DateTime dt = new DateTime(rok, me, 1);
                            return GetDatumPropertyValue(dt, prop2);
                        }
                }
            }

            if (prop == "Mesiac_sort")
            {
                int mes = (int)row["Mesiac"];
                // Shifts months so that 9 sorts first. Mesiac 9 gives ((12 % 12) + 1) = "01", 12
                // gives "04", 1 gives "05" and 8 gives "12". PadLeft keeps two digits so text
                // sorting matches numeric order.
                return (((mes + 3) % 12) + 1).ToString().PadLeft(2, '0');
            }

            // SUMA
            // SUMA + [sk/eur] [kladna] [pocet maj0,1]
            // Platba.SumaKladna01
            if (prop.StartsWith("Suma") || prop.StartsWith("DoplatitDnesSuma") || prop.StartsWith("DoplatitDokoncaSuma"))
            {
                // The prefix picks the source column and the suffix picks the output format. For
                // example, "DoplatitDnesSumaEur" reads DoplatitDnesSuma and returns it converted
                // to euros with 2 decimals.
                double SumaOriginal = 0.0;
                if (prop.StartsWith("Suma"))
                {
                    // Only the plain Suma column is checked for DBNull, which returns an empty
                    // string instead of a number.
                    if (row["Suma"] == System.DBNull.Value)
                    {
                        return "";
                    }
                    SumaOriginal = (double)row["Suma"];
                }
                else if (prop.StartsWith("DoplatitDnesSuma"))
                {
                    SumaOriginal = (double)row["DoplatitDnesSuma"];
                }
                else if (prop.StartsWith("DoplatitDokoncaSuma"))
                {
                    SumaOriginal = (double)row["DoplatitDokoncaSuma"];
                }

                // Kladna01 returns "1" for a strictly positive amount and "0" for zero or negative
                // amounts. For example, Suma 12.5 gives "1".
                if (prop.EndsWith("Kladna01"))
                {
                    if (SumaOriginal > 0.0)
                    {
                        return "1";
                    }
                    return "0";
                }
                else if (prop.EndsWith("SumaSk") || prop.EndsWith("Suma Sk"))
                {
                    return MainTools.Tools.DoubleToStr(DataFormat.PrevodNaKoruny(SumaOriginal, true), 2);
                }
                else if (prop.EndsWith("SumaEur") || prop.EndsWith("Suma euro"))
                {
                    return MainTools.Tools.DoubleToStr(DataFormat.PrevodNaEura(SumaOriginal, true), 2);
                }
                else if (prop.EndsWith("Suma"))
                {
                    // A bare "Suma" ending uses the preferred currency. A name that matches a
                    // prefix but none of these suffixes falls through to the raw double text.
                    return MainTools.Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(SumaOriginal, true), 2);
                }

                return SumaOriginal.ToString();
            }

            if (prop == "Sposob_slovom")
            {
                int sposob = 0;
                // A missing, non-int or zero Sposob yields "". Only nonzero codes are turned into
                // text through m_DataDef.
                if (row["Sposob"] is int)
                {
                    sposob = (int)row["Sposob"];
                    if (sposob != 0)
                    {
                        return m_Form.m_DataDef.GetSposobPlatbyString(sposob);
                    }
                }

                return "";
            }

            // Any other name is read straight from the row column of the same name.
            return row[prop].ToString();
        }

        /// <summary>
        /// Prefers the teacher ID in the column named ucitelTextColumn + "_ucitel", rendered as the
        /// full name with titles. If there is no ID, no teacher is found, or the name is empty, it
        /// uses the trimmed free-text column. For example, "p_hodnotitel3" checks
        /// "p_hodnotitel3_ucitel" first.
        /// </summary>
        private string GetMaturitaSkusajuciUcitelFullMeno(DataRow row, string ucitelTextColumn)
        {
            if (row[ucitelTextColumn + "_ucitel"] != DBNull.Value)
            {
                int ucitelID = (int)row[ucitelTextColumn + "_ucitel"];
                MainDataSet.UcitelRow rowUcitel = m_Form.m_DataManag.FindUcitel(ucitelID);
                if (rowUcitel != null)
                {
                    string menoUcitela = GetUcitelPropertyValue(rowUcitel, "plne_meno_titl");
                    if (menoUcitela != null && menoUcitela != "")
                    {
                        return menoUcitela.Trim();
                    }
                }
            }
            return row[ucitelTextColumn].ToString().Trim();
        }

        private string GetPredmetPropertyValue(DataRow row, string prop)
        {
            // Callers go through this overload with the rewrites enabled. Only the recursive
            // SK_enter_ALT expansion turns them off.
            return GetPredmetPropertyValue(row, prop, true);
        }

        private string GetPredmetPropertyValue(DataRow row, string prop, bool allowFixes)
        {
            if (row == null)
            {
                return "";
            }

            MainDataSet.PredmetRow predmetRow = (MainDataSet.PredmetRow)row;

            // Fixy 
            if (allowFixes)
            {
                // implementation detail: all reports that use $RokyStudenta$ or $RokyStudentaZUS$ depend on that
                if (m_BasePropertyName == "RokyStudenta" || m_BasePropertyName == "RokyStudentaZUS")
                {
                    // Under RokyStudenta reports the full subject name can be replaced by the
                    // abbreviation. Once prop becomes p_skratka, the bilingual rewrite below no
                    // longer matches, so the preference wins over the two-language form.
                    if (prop == "p_meno" && DataFormat.pref_katalog_predmety_skratky)
                    {
                        prop = "p_skratka";
                    }
                }

                // fixovat len cez $RokyStudenta$ 
                if (m_BasePropertyName == "RokyStudenta" || m_BasePropertyName == "RokyStudentaZUS")
                {
                    // For a two-language generic form, p_meno is rewritten to the combined SK plus
                    // ALT title handled just below.
                    if (prop == "p_meno" &&
                        m_lastReport != null &&
                        m_lastGenerickeTlacivo != null &&
                        m_lastGenerickeTlacivo.Langs.Length == 2)
                    {
                        prop = "p_menoSK_enter_ALT";
                    }
                }
            }

            // titulky:
            if (prop.EndsWith("SK_enter_ALT"))
            {
                // Strips the suffix and fetches the SK and ALT values with the rewrites disabled.
                // With them enabled, "p_meno" would be rewritten back to "p_menoSK_enter_ALT" and
                // the method would recurse without end.
                string sk_prop = prop.Substring(0, prop.Length - "SK_enter_ALT".Length);
                string m_sk = GetPredmetPropertyValue(row, sk_prop, false);
                string m_alt = GetPredmetPropertyValue(row, sk_prop + "ALT", false);

                return GetSKenterALTProperty(m_sk, m_alt, false);
            }

            FillReportTable("Predmet");

            string col, prop2;
            ParseProperty(prop, out col, out prop2);
            if (col != "")
            {
                switch (col)
                {
                    case "p_vyucovaci_jazyk":
                        return GetJazykPropertyValue(row[col], prop2);
                    case "OddelenieID":
                        return GetOddeleniePropertyValue(m_Form.m_DataManag.FindOddelenie(ToInt(row["OddelenieID"])), prop2);
                }
            }

            if (prop == "order_full")
            {
                // The sort key is the trimmed name followed directly by the abbreviation, with no
                // separator.
                return row["p_meno"].ToString().Trim() + row["p_skratka"].ToString().Trim();
            }

            // Any name starting with maturita_hodnotitelia collects evaluators from every
            // MaturitnaSkupina row of this subject. Only the exact "_oznaceni" form under a
            // MaturitnyRozvrh base adds the schedule filter.
            if (prop.StartsWith("maturita_hodnotitelia"))
            {
                FillReportTable("MaturitnaSkupina");
                List<string> hodnotitelia = new List<string>();

                foreach (MainDataSet.MaturitnaSkupinaRow rowMaturita in m_Form.GetDataSet().MaturitnaSkupina)
                {
                    if (!rowMaturita.IsPredmetIDNull() && rowMaturita.PredmetID == (int)row["PredmetID"])
                    {
                        // do rozvrhu len hodnotitelia skupin, ktore su v rozvrhu
                        if (prop == "maturita_hodnotitelia_oznaceni" && m_BasePropertyName == "MaturitnyRozvrh")
                        {
                            // Set when some MaturitnyRozvrh row refers to this group. Groups that
                            // do not appear in the schedule are skipped.
                            bool ma = false;
                            foreach (DataRow rowRozvrh in m_Form.GetDataSet().Tables["MaturitnyRozvrh"].Rows)
                            {
                                if (rowRozvrh["MaturitnaSkupinaID"] != System.DBNull.Value &&
                                    (int)rowRozvrh["MaturitnaSkupinaID"] == rowMaturita.MaturitnaSkupinaID)
                                {
                                    ma = true;
                                    break;
                                }
                            }
                            if (!ma)
                            {
                                continue;
                            }
                        }


                        // staci dat Textcolumn: p_hodnotitel1
                        //  moze byt aj
                        // p_hodnotitel1_ucitel => to je ID
                        for (int uc = 1; uc <= 7; uc++)
                        {
                            // Reads evaluator slots 1 to 7 for each group. Empty names are
                            // dropped, and a List with a Contains check keeps the first occurrence
                            // of each name in the order found.
                            string h = GetMaturitaSkusajuciUcitelFullMeno(rowMaturita, "p_hodnotitel" + uc);
                            if (h != "" && !hodnotitelia.Contains(h))
                            {
                                hodnotitelia.Add(h);
                            }
                        }
                    }
                }
                // Joins the names with ", ". No evaluators gives "".
                StringBuilder sb2 = new StringBuilder();
                foreach (string u in hodnotitelia)
                {
                    if (sb2.Length > 0)
                    {
                        sb2.Append(", ");
                    }
                    sb2.Append(u);
                }
                return sb2.ToString();
            }

            if (prop == "p_skratka_min")
            {
                // When the cached flag is not set, the literal text "2008" is returned in place of
                // a computed abbreviation.
                if (!MainForm.m_reg2008cached)
                {
                    return "2008";
                }

                // Uses the abbreviation, falling back to the full name when the abbreviation is
                // empty. If both are empty the result is "".
                string psk = row["p_skratka"].ToString().Trim();

                if (psk == "")
                {
                    psk = row["p_meno"].ToString().Trim();
                }

                if (psk == "")
                {
                    return "";
                }

                // A single character is returned as it stands, without any case change.
                if (psk.Length == 1)
                {
                    return psk;
                }

                // Spaces are removed only from texts longer than 2. For example, "základy
                // informatiky" becomes "základyinformatiky" and then "zá".
                if (psk.Length > 2)
                {
                    // bez medzier: napr základy informatiky
                    psk = psk.Replace(" ", "");
                }

                if (psk.Length > 2)
                {
                    psk = psk.Substring(0, 2);
                }

                // druhe pismeno male
                if (psk.Length == 2)
                {
                    // The second letter is lowercased, so "INF" becomes "IN" and then "In", and
                    // "NJ" becomes "Nj".
                    psk = psk.Substring(0, 1) + psk.Substring(1, 1).ToLower();
                }

                return psk;
            }

            if (prop.StartsWith("vzd_oblast"))
            {
                if (predmetRow.Isp_vzdelavacia_oblastNull())
                {
                    return "";
                }

                VzdelavaciaOblast el = VzdelavaciaOblast.Najdi(predmetRow.p_vzdelavacia_oblast);
                if (el == null)
                {
                    return "";
                }

                // The ALT form is mapped to a concrete language suffix. Any suffix other than MAD
                // or ANG, including an unknown alternate language, ends in the SK Nazov.
                if (prop == "vzd_oblastALT")
                {
                    prop = "vzd_oblast" + GetAltJazykTlaciva();
                }

                if (prop == "vzd_oblastMAD")
                {
                    return el.Madarsky;
                }
                else
                {
                    if (prop == "vzd_oblastANG")
                    {
                        return el.ANG;
                    }
                    else
                    {
                        return el.Nazov;
                    }
                }
            }

            if (prop == "maturita_predmetovi_predsedovia")
            {
                // Gathers the distinct, trimmed, non-empty p_predseda values of Komisia rows for
                // this subject whose validity window covers the current moment. The result is
                // joined with ", ".
                FillReportTable("Komisia");

                List<string> predsedovia = new List<string>();

                foreach (MainDataSet.KomisiaRow rowKomisia in m_Form.GetDataSet().Komisia)
                {
                    if (!rowKomisia.IsPredmetIDNull() && rowKomisia.PredmetID == predmetRow.PredmetID)
                    {
                        // A commission whose start date is still in the future is skipped.
                        if (!rowKomisia.Isp_platnost_odNull())
                        {
                            if (rowKomisia.p_platnost_od.CompareTo(DateTime.Now) > 0)
                            {
                                // este nezacala platnost - nesmie sa pouzivat
                                continue;
                            }
                        }
                        if (!rowKomisia.Isp_platnost_doNull())
                        {
                            // An expired commission is kept only if its end date is on or after
                            // the first of month 5 in m_CurrentYear + 1. With m_CurrentYear Y, an
                            // end date in month 6 of Y+1 that has already passed is kept, while
                            // one in month 3 of Y+1 is skipped.
                            if (rowKomisia.p_platnost_do.CompareTo(DateTime.Now) < 0)
                            {
                                // po skonceni platnosti sa komisia este pouziva do 1. mája dalsieho roku
                                if (rowKomisia.p_platnost_do.CompareTo(new DateTime(m_Form.m_CurrentYear + 1, 5, 1)) < 0)
                                {
                                    continue;
                                }
                            }
                        }

                        if (!rowKomisia.Isp_predsedaNull() && rowKomisia.p_predseda.Trim() != "")
                        {
                            string pred = rowKomisia.p_predseda.Trim();
                            if (!predsedovia.Contains(pred))
                            {
                                predsedovia.Add(pred);
                            }
                        }
                    }
                }
                StringBuilder sb = new StringBuilder();
                foreach (string s in predsedovia)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(", ");
                    }
                    sb.Append(s);
                }
                return sb.ToString();
            }

            if (prop == "nazov_skratka")
            {
                // Uses the public overload, so under RokyStudenta the p_meno part can itself be
                // rewritten. "Matematika" with abbreviation "MAT" gives "Matematika (MAT)", and an
                // empty abbreviation gives just the name.
                string n = GetPredmetPropertyValue(row, "p_meno");
                string s = GetPredmetPropertyValue(row, "p_skratka");
                string v = n;
                if (s != "")
                {
                    v += " (" + s + ")";
                }
                return v;
            }

            // Reads the column directly. The blocks below only fill in values when this comes back
            // empty.
            string val = row[prop].ToString();

            if (val == "")
            {
                if (prop.EndsWith("ALT"))
                {
                    // An empty ALT column is filled by translating the SK column of the same base
                    // name into the form's alternate language, when a translation exists.
                    string skSkola = row[prop.Substring(0, prop.Length - "ALT".Length)].ToString();
                    string altJazyk = GetAltJazykTlaciva();
                    if (altJazyk != null)
                    {
                        string preklad = GenerickeTlacivo.GetStaticTextPreklad(skSkola, altJazyk);
                        if (preklad != null && preklad != "")
                        {
                            val = preklad;
                        }
                    }
                }
                if (prop == "p_nazov_vysved")
                {
                    // An empty certificate name is derived from the lowercased p_meno by cutting
                    // one known ending or frame. "anglický jazyk" gives "anglický", "výtvarná
                    // výchova" gives "výtvarná", and "základy X tvorby" gives "X".
                    val = row["p_meno"].ToString().ToLower().Trim();
                    if (val.EndsWith(" jazyk"))
                    {
                        val = val.Substring(0, val.Length - " jazyk".Length);
                    }
                    else if (val.EndsWith(" výchova"))
                    {
                        val = val.Substring(0, val.Length - " výchova".Length);
                    }
                    else if (val.StartsWith("dramatika ") && val.EndsWith(" a slovesnosť"))
                    {
                        val = val.Substring("dramatika ".Length, val.Length - "dramatika ".Length - " a slovesnosť".Length);
                    }
                    else if (val.StartsWith("základy ") && val.EndsWith(" tvorby"))
                    {
                        val = val.Substring("základy ".Length, val.Length - "základy ".Length - " tvorby".Length);
                    }
                }
                if (prop == "p_nazov_vysvedALT")
                {
                    // The ALT certificate name is taken from p_menoALT with its language-word
                    // suffix removed.
                    val = row["p_menoALT"].ToString();
                    if (val.EndsWith(" nyelv"))
                    {
                        val = val.Substring(0, val.Length - " nyelv".Length);
                    }
                }
            }

            if (DataFormat.pref_vysvedcenie_predmet_velke_pismeno)
            {
                if (val != "")
                {
                    if (prop.StartsWith("p_meno") || prop.StartsWith("p_nazov"))
                    {
                        // When the preference is on, subject names get an uppercase first letter.
                        // vsetko is cleared for certificate names whose p_meno begins with one of
                        // the listed phrases, so those keep their lowercase start.
                        bool vsetko = true;
                        {
                            // pri p_nazov_vysved sa nezvacsuje, ak nazov zacina "hra na", "prax v", "dramatika", "základy"
                            string pmeno = row["p_meno"].ToString().Trim().ToLower();
                            if (prop.StartsWith("p_nazov_vysved"))
                            {
                                if (pmeno.StartsWith("hra na ") || pmeno.StartsWith("prax v ") || pmeno.StartsWith("dramatika ") || pmeno.StartsWith("základy "))
                                {
                                    vsetko = false;
                                }
                            }
                        }

                        val = val.Trim();
                        if (val != "")
                        {
                            // Only a lowercase first character is changed. The value is trimmed in
                            // this branch only.
                            if (vsetko && char.IsLower(val, 0))
                            {
                                val = char.ToUpper(val[0]) + val.Substring(1);
                            }
                        }
                    }
                }
            }

            if (prop.EndsWith("ALT"))
            {
                // Every ALT result, whether read or derived, passes through FixCodePage as the
                // last step.
                val = FixCodePage(val);
            }

            return val;
        }

        private string GetPohlaviePropertyValue(DataRow row, string prop)
        {
            if (row == null)
            {
                return "";
            }

            FillReportTable("Pohlavie");

            // PohlavieID "1" and "2" drive every case here. For example, the vyskrt_ forms return
            // a single space for the matching sex and "" otherwise, and any other ID makes MZ
            // empty.
            if (prop == "je_muz")
            {
                if (row["PohlavieID"].ToString() == "1")
                {
                    return "1";
                }
                return "0";
            }
            else if (prop == "je_zena")
            {
                if (row["PohlavieID"].ToString() == "2")
                {
                    return "1";
                }
                return "0";
            }
            else if (prop == "vyskrt_muz")
            {
                if (row["PohlavieID"].ToString() == "1")
                {
                    return " ";
                }
                return "";
            }
            else if (prop == "vyskrt_zena")
            {
                if (row["PohlavieID"].ToString() == "2")
                {
                    return " ";
                }
                return "";
            }
            else if (prop == "MZ")
            {
                if (row["PohlavieID"].ToString() == "1")
                {
                    return "M";
                }
                else if (row["PohlavieID"].ToString() == "2")
                {
                    return "Z";
                }
                return "";
            }
            return row[prop].ToString();
        }

        private string GetNarodnostPropertyValue(DataRow row, string prop)
        {
            if (row == null)
            {
                return "";
            }

            FillReportTable("Narodnost");

            string col, prop2;
            ParseProperty(prop, out col, out prop2);

            string val = row[prop].ToString();

            if (prop.EndsWith("ALT"))
            {
                if (val != null && val != "")
                {
                    // A non-empty ALT value is replaced by its alternate-language text, looked up
                    // with a "*" prefix on the key.
                    string prekl = MainTools.Tools.GetALTLangText("*" + val, GetAltJazykTlaciva());
                    val = prekl;
                }
            }

            // Every result passes through FixCodePage, not only the ALT ones.
            val = FixCodePage(val);

            return val;
        }

        public string GetOdborPropertyValue(MainDataSet.OdborRow row, string prop, int pohlavie)
        {

            // Without a row, only the two text_ labels return a default in the studijny form.
            // Everything else is "".
            if (row == null)
            {
                if (prop.StartsWith("text_"))
                {
                    if (prop == "text_Studijny")
                    {
                        return "Študijný";
                    }
                    else if (prop == "text_studijneho")
                    {
                        return "študijného";
                    }
                }

                return "";
            }

            if (prop.EndsWith("SK_enter_ALT"))
            {
                // The SK and ALT parts are fetched by recursion with the same sex, then combined
                // by GetSKenterALTProperty with the flag set to true.
                string sk_prop = prop.Substring(0, prop.Length - "SK_enter_ALT".Length);
                string m_sk = GetOdborPropertyValue(row, sk_prop, pohlavie);
                string m_alt = GetOdborPropertyValue(row, sk_prop + "ALT", pohlavie);

                return GetSKenterALTProperty(m_sk, m_alt, true);
            }


            // The code plus focus code keys a catalogue lookup. el is used only as a fallback for
            // an empty Nazov or NazovALT.
            string key = row["Kod"].ToString().Trim() + row["p_zameranie_kod"].ToString().Trim();
            Odbor el = Odbor.Najdi(key);

            bool odb_studijny = false;

            if (prop.StartsWith("vyskrt_"))
            {
                // A p_typ_odboru of "2" counts as the ucebny type, and every other value counts as
                // studijny. A vyskrt_ name other than the two below falls through to the general
                // handling.
                odb_studijny = row["p_typ_odboru"].ToString() != "2";

                if (prop == "vyskrt_studijny")
                {
                    if (!odb_studijny)
                    {
                        return "";
                    }
                    else
                    {
                        return " ";
                    }
                }
                else if (prop == "vyskrt_ucebny")
                {
                    if (!odb_studijny)
                    {
                        return " ";
                    }
                    else
                    {
                        return "";
                    }
                }
            }

            // Removes a type qualifier that is not at position 0, so "Nazov_ucebny" is handled as
            // "Nazov".
            if (prop.IndexOf("_studijny") > 0)
            {
                prop = prop.Replace("_studijny", "");
            }
            if (prop.IndexOf("_ucebny") > 0)
            {
                prop = prop.Replace("_ucebny", "");
            }

            string zenaText = row["NazovZena"].ToString().Trim();
            if (prop.EndsWith("ALT"))
            {
                zenaText = row["NazovZenaALT"].ToString().Trim();
            }

            // The female program name is used only for pohlavie 2 and only when the matching SK or
            // ALT female column is non-empty.
            bool bodkaAlebo = pohlavie == 2 && zenaText != "";

            if (prop == "Nazov" ||
                prop == "NazovALT")
            {
                if (bodkaAlebo)
                {
                    return zenaText;
                }

                // An empty column falls back to the catalogue name. That catalogue name is SK even
                // for NazovALT.
                string before = row[prop].ToString().Trim();

                // aj ALT moze nabrat SK name if no ALT name exists in database
                if (before == "" && el != null)
                {
                    return el.NazovOdboru;
                }

                // fix TXT language for program name field
                {
                    if (prop.EndsWith("ALT") && !string.IsNullOrEmpty(before))
                    {
                        // A non-empty ALT name from the row is replaced by its alternate-language
                        // dictionary text.
                        string ussr = MainTools.Tools.GetALTLangText("*" + before, GetAltJazykTlaciva());
                        before = ussr;
                    }
                }

                return before;
            }
            else if (prop == "p_zameranie_full")
            {
                // Trimming after the join drops the separating space when either part is empty.
                string vrs = row["p_zameranie_kod"].ToString().Trim() + " ";
                vrs += row["p_zameranie"].ToString().Trim();
                return vrs.Trim();
            }
            else if (prop == "p_zameranie_fullALT")
            {
                string vrs = row["p_zameranie_kod"].ToString().Trim() + " " + MainTools.Tools.GetAlternativeNazovAleboSlovnik(row["p_zameranie"].ToString(), row["p_zameranieALT"].ToString().Trim(), GetAltJazykTlaciva());
                return FixCodePage(vrs.Trim());
            }
            else if (prop == "p_odbor_full")
            {
                string vrs = row["Kod"].ToString().Trim() + " ";
                if (bodkaAlebo)
                {
                    vrs += zenaText;
                }
                else
                {
                    vrs += row["Nazov"].ToString().Trim();
                }
                return vrs.Trim();
            }
            else if (prop == "p_odbor_fullALT")
            {
                string vrs = row["Kod"].ToString().Trim() + " ";
                if (bodkaAlebo)
                {
                    vrs += zenaText;
                }
                else
                {
                    vrs += MainTools.Tools.GetAlternativeNazovAleboSlovnik(row["Nazov"].ToString().Trim(), row["NazovALT"].ToString().Trim(), GetAltJazykTlaciva());
                }
                return FixCodePage(vrs.Trim());
            }
            else if (prop == "p_kompletSK_ALT")
            {
                // Builds the SK full text and then appends the ALT name and focus as "name -
                // focus". UnfixCodePage is applied to the ALT pieces before joining, and
                // FixCodePage to the whole result.
                string vrs = GetOdborPropertyValue(row, "p_komplet", pohlavie);

                string nazovALT = UnfixCodePage(GetOdborPropertyValue(row, "NazovALT", pohlavie));
                string zameranieALT = UnfixCodePage(GetOdborPropertyValue(row, "p_zameranieALT", pohlavie));
                if (zameranieALT != "")
                {
                    nazovALT += " - " + zameranieALT;
                }

                if (nazovALT != "")
                {
                    // The " - " separator between the SK and ALT parts depends on a preference.
                    // Without it the ALT text follows the SK text directly.
                    if (DataFormat.pref_sk_alt_pomlcka)
                    {
                        vrs += " - ";
                    }
                    vrs += nazovALT;
                }

                return FixCodePage(vrs);
            }
            else if (prop == "p_komplet" ||
                     prop == "p_kompletALT" ||
                     prop == "p_komplet_muz" ||
                     prop == "p_komplet_muzALT")
            {
                // Starts with the code and focus code. The intermediate Trim prevents a double
                // space when the focus code is empty.
                string vrs = row["Kod"].ToString().Trim();
                vrs += " ";
                vrs += row["p_zameranie_kod"].ToString().Trim();
                vrs = vrs.Trim();
                vrs += " ";

                if (prop.EndsWith("ALT"))
                {
                    // The female SK name is accepted even in the ALT form, unless the _muzALT
                    // variant is requested.
                    if (!prop.EndsWith("_muzALT") && pohlavie == 2 && zenaText != "")
                    {
                        // akceptujem ho aj pre ALT => asi proste len pouzivaju SK text
                        // a ALT zameranie
                        vrs += zenaText;
                    }
                    else
                    {
                        // Takes the ALT name or its dictionary substitute, then translates it
                        // through GetALTLangText. An empty result adds nothing.
                        string pp = MainTools.Tools.GetAlternativeNazovAleboSlovnik(row["Nazov"].ToString().Trim(), row["NazovALT"].ToString().Trim(), GetAltJazykTlaciva());
                        if (!string.IsNullOrEmpty(pp))
                        {
                            string ross = MainTools.Tools.GetALTLangText("*" + pp, GetAltJazykTlaciva());
                            vrs += ross;
                        }
                    }
                }
                else
                {
                    if (!prop.EndsWith("_muz") && pohlavie == 2 && zenaText != "")
                    {
                        vrs += zenaText;
                    }
                    else
                    {
                        vrs += row["Nazov"].ToString().Trim();
                    }
                }

                vrs = vrs.Trim();

                // In ALT mode the focus goes through the same substitute-and-translate steps as
                // the name.
                string zameranie = prop.EndsWith("ALT") ? MainTools.Tools.GetAlternativeNazovAleboSlovnik(row["p_zameranie"].ToString().Trim(), row["p_zameranieALT"].ToString().Trim(), GetAltJazykTlaciva()) : row["p_zameranie"].ToString().Trim();
                if (!string.IsNullOrEmpty(zameranie) && prop.EndsWith("ALT"))
                {
                    string ross = MainTools.Tools.GetALTLangText("*" + zameranie, GetAltJazykTlaciva());
                    zameranie = ross;
                }
                bool pridatZameranie = false;
                if (zameranie != "" && zameranie != null)
                {
                    pridatZameranie = true;
                }
                if (pridatZameranie)
                {
                    // The focus is not appended when it already appears inside the code and name
                    // text, compared in lowercase without diacritics. For example, "1234 01
                    // strojárstvo" with the focus "Strojárstvo" stays as it is.
                    string nazov2 = MainTools.Tools.Oddiakritizuj(vrs.ToLower());
                    string zame2 = MainTools.Tools.Oddiakritizuj(zameranie.ToLower());
                    if (nazov2.Contains(zame2))
                    {
                        pridatZameranie = false;
                    }
                }
                if (pridatZameranie && zameranie != null && zameranie != "")
                {
                    vrs = vrs + " - " + zameranie;
                }

                if (prop.EndsWith("ALT"))
                {
                    return FixCodePage(vrs);
                }

                return vrs.Trim();
            }
            else if (prop.StartsWith("p_komplet_5a2"))
            {
                // This layout is code, name, focus code, then focus, with all spaces removed from
                // both codes. Unlike p_komplet it does no containment check and no translation.
                // Kod "12 34" becomes "1234".
                string vrs = row["Kod"].ToString().Trim().Replace(" ", "");
                vrs += " ";

                if (prop.EndsWith("ALT"))
                {
                    if (!prop.EndsWith("_muzALT") && pohlavie == 2 && zenaText != "")
                    {
                        // akceptujem ho aj pre ALT => asi proste len pouzivaju SK text
                        // a ALT zameranie
                        vrs += zenaText;
                    }
                    else
                    {
                        vrs += row["NazovALT"].ToString().Trim();
                    }
                }
                else
                {
                    if (!prop.EndsWith("_muz") && pohlavie == 2 && zenaText != "")
                    {
                        vrs += zenaText;
                    }
                    else
                    {
                        vrs += row["Nazov"].ToString().Trim();
                    }
                }

                vrs = vrs.Trim();

                vrs += " ";
                vrs += row["p_zameranie_kod"].ToString().Trim().Replace(" ", "");

                string rus = prop.EndsWith("ALT") ? row["p_zameranieALT"].ToString().Trim() : row["p_zameranie"].ToString().Trim();
                vrs = vrs.Trim();
                vrs = vrs + " " + rus;

                return vrs.Trim();
            }

            else if (prop.StartsWith("text_"))
            {

                // The type is read again because this branch can be reached without passing
                // through vyskrt_. Names other than the two labels fall through to the raw column.
                odb_studijny = row["p_typ_odboru"].ToString() != "2";

                if (prop == "text_Studijny")
                {
                    if (!odb_studijny)
                    {
                        return "Učebný";
                    }
                    else
                    {
                        return "Študijný";
                    }
                }
                else if (prop == "text_studijneho")
                {
                    if (!odb_studijny)
                    {
                        return "učebného";
                    }
                    else
                    {
                        return "študijného";
                    }
                }
            }

            else if (prop.StartsWith("p_charakteristika") ||
                     prop.StartsWith("p_pristup_vzdelanie") ||
                     prop.StartsWith("p_poziadavky_na_prijatie"))
            {
                // Reads the SK or alternate-language text of the field. Only the exact
                // p_charakteristika can then be recast into the gender form for pohlavie 1 or 2,
                // and any other pohlavie keeps the text unchanged.
                string vzt = GetAltProperty(prop, row, GetAltJazykTlaciva());

                if (prop == "p_charakteristika")
                {
                    if (DataFormat.pref_charakteristika_odbor_rod)
                    {
                        string tvarMuz, tvarZena;
                        MainTools.Tools.PrelozDoRodu(vzt, out tvarMuz, out tvarZena);
                        if (pohlavie == 1)
                        {
                            vzt = tvarMuz;
                        }
                        else if (pohlavie == 2)
                        {
                            vzt = tvarZena;
                        }

                    }
                }

                return vzt;
            }

            else if (prop == "nazov_2pad")
            {
                string nzv = row["Nazov"].ToString().Trim();
                if (nzv.Length == 0)
                {
                    return nzv;
                }
                string l = nzv.ToLower();

                string n2 = nzv;
                // The whole name is replaced by only the genitive adjective, so "Hudobný odbor"
                // gives "Hudobného". Names without a listed prefix are returned unchanged.
                if (l.StartsWith("tanečný"))
                {
                    n2 = "tanečného";
                }
                else if (l.StartsWith("hudobný"))
                {
                    n2 = "hudobného";
                }
                else if (l.StartsWith("literárno-dramatický"))
                {
                    n2 = "literárno-dramatického";
                }
                else if (l.StartsWith("výtvarný"))
                {
                    n2 = "výtvarného";
                }

                // Uppercase is restored when the original name started with a capital letter.
                if (Char.IsUpper(nzv, 0))
                {
                    n2 = n2.Substring(0, 1).ToUpper() + n2.Substring(1);
                }

                return n2;
            }

            else if (prop == "p_hodiny_teoria" ||
                     prop == "p_hodiny_prax" ||
                     prop == "p_hodiny_klinicka_prax" ||
                     prop == "p_hodiny_priprava")
            {
                // Hour counts are rendered in the dash style with one decimal only when the
                // preference is on and the last report is a form report. DBNull and every other
                // case return the raw column text.
                if (DataFormat.pref_hodiny_s_pomlckami)
                {
                    if (m_lastReport != null && m_lastReport.JeFormularovaZostava())
                    {
                        if (row[prop] != System.DBNull.Value)
                        {
                            double cislo = (double)(row[prop]);
                            return DataFormat.GetCisloStringStyle(MainTools.Tools.DoubleToStr(cislo, 1), "Číslo: --čiarky--");
                        }
                    }
                }
                return row[prop].ToString();
            }

            else if (prop.StartsWith("individualna_forma"))
            {
                bool ano = false;
                // A program counts as individual when Kod starts with "HO" or the name starts with
                // "hudobný". The suffix of the property name then picks the output form.
                if (row["Kod"].ToString().StartsWith("HO") ||
                    row["Nazov"].ToString().ToLower().Trim().StartsWith("hudobný"))
                {
                    ano = true;
                }

                return GetZUSformaIndividualna(prop, ano);
            }

            return row[prop].ToString();
        }

        /// <summary>
        /// "individualna_forma_ano_nie",
        /// "individualna_forma_0_1"
        /// - inak "skupinova"/"individualna"
        /// </summary>
        private static string GetZUSformaIndividualna(string prop, bool ano)
        {
            if (prop.EndsWith("ano_nie"))
            {
                if (!ano)
                {
                    return "nie";
                }
                else
                {
                    return "áno";
                }
            }
            else if (prop.EndsWith("0_1"))
            {
                if (!ano)
                {
                    return "0";
                }
                else
                {
                    return "1";
                }
            }

            // When neither suffix matches, the adjective form is returned.
            if (!ano)
            {
                return "skupinová";
            }
            else
            {
                return "individuálna";
            }
        }

        private string GetPrimackyVysledokPropertyValue(DataRow row, string prop)
        {
            if (row == null)
            {
                return "";
            }

            FillReportTable("PrimackyVysledok");

            string col, prop2;
            ParseProperty(prop, out col, out prop2);

            // Generic
            // "Vysledok" => moze byt "Prijaty" alebo rovno "Neprijaty"
            //            => lebo v tlaciva text napr: "<SELECT_slova>$bPrijaty$ prijatý / neprijaty</SELECT_slova>"

            if (prop == "bPrijaty")
            {
                // DBNull is treated the same as false, so a missing flag yields "Neprijatý".
                if (row[prop] == System.DBNull.Value || !((bool)row[prop]))
                {
                    return "Neprijatý";
                }
                else
                {
                    return "Prijatý";
                }
            }

            if (prop == "VysledokMnozneCislo")
            {
                // prevod na mnoz. cislo 
                string rr = row["Vysledok"].ToString();

                // Makes a singular result plural. The endings "tý" and "ný" become "tí" and "ní",
                // "e sa" becomes "ú sa", and "ý na odvolanie" becomes "í na odvolanie". Only the
                // first matching rule applies, and anything else is returned unchanged.
                if (rr.EndsWith("tý") || rr.EndsWith("ný"))
                {
                    rr = rr.Substring(0, rr.Length - 1) + "í";
                }
                else if (rr.EndsWith("e sa"))
                {
                    rr = rr.Substring(0, rr.Length - 4) + "ú sa";
                }
                else if (rr.EndsWith("ý na odvolanie"))
                {
                    rr = rr.Substring(0, rr.Length - "ý na odvolanie".Length) + "í na odvolanie";
                }

                return rr;
            }

            return row[prop].ToString();
        }

        private string GetPrintLogPropertyValue(DataRow row, string prop, string style)
        {
            if (row == null)
            {
                return "";
            }

            FillReportTable("PrintLog");

            string col, prop2;
            ParseProperty(prop, out col, out prop2);
            switch (col)
            {
                case "Student":
                    // A log entry refers to a student only when p_table is "Student". In that case
                    // p_id is looked up in m_CurrentYear, not in a year stored on the row.
                    if (row["p_table"].ToString() != "Student")
                    {
                        return "";
                    }
                    return GetStudentPropertyValue(
                                m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["p_id"]), m_Form.m_CurrentYear),
                                prop2,
                                style);
                case "Datum":
                    // "Datum" is served from the p_datum column.
                    return GetDatumPropertyValue(row["p_datum"], prop2);
            }

            return row[prop].ToString();
        }

        private string GetUrazPropertyValue(DataRow row, string prop, string style)
        {
            if (row == null)
            {
                return "";
            }

            FillReportTable("Uraz");

            string col, prop2;
            ParseProperty(prop, out col, out prop2);
            switch (col)
            {
                case "Student":
                    // Unlike the PrintLog case, the student is looked up with the row's own
                    // YearID.
                    return GetStudentPropertyValue(
                                m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), (int)row["YearID"]),
                                prop2,
                                style);
                case "p_datum":
                    return GetDatumPropertyValue(row[col], prop2);
                case "Ucitel":
                    return GetUcitelPropertyValue(
                                m_Form.m_DataManag.FindUcitel(ToInt(row["UcitelID"])),
                                prop2,
                                style);
            }
            return row[prop].ToString();
        }

        private static string GetRajonSkolaPropertyValue(RajonSkola rs, string prop)
        {
            if (rs == null)
            {
                return "";
            }

            if (prop == "Skola")
            {
                return rs.Skola;
            }
            if (prop == "Obvod")
            {
                // An Obvod of zero or less is shown as empty rather than as a number.
                if (rs.Obvod <= 0)
                {
                    return "";
                }
                return rs.Obvod.ToString();
            }
            else if (prop == "Mesto")
            {
                return rs.Mesto.Mesto;
            }
            else if (prop == "Okres")
            {
                return rs.Mesto.Okres;
            }
            else if (prop == "Cast")
            {
                return rs.Cast;
            }

            // Any other name is answered by wrapping the single entry in a RajonSkoly and reusing
            // its property lookup.
            RajonSkoly rsd = new RajonSkoly(rs);
            return rsd.GetPropertyValue(prop);
        }

        private static string GetRajonSkolyPropertyValue(RajonSkoly rs, string prop)
        {
            if (rs == null)
            {
                return "";
            }

            return rs.GetPropertyValue(prop);
        }

        private string GetSkoleniePropertyValue(DataRow row, string prop, string style)
        {
            if (row == null)
            {
                return "";
            }

            MainDataSet.SkolenieRow skRow = (MainDataSet.SkolenieRow)row;

            string col, prop2;
            ParseProperty(prop, out col, out prop2);
            switch (col)
            {
                case "Firma":
                    return GetFirmaPropertyValue(
                                m_Form.m_DataManag.FindFirma(ToInt(row["FirmaID"])),
                                prop2,
                                style);
            }
            if (prop == "p_typ_vzdelavania")
            {
                // A null, empty or "0" type code yields "". Other codes are turned into text by
                // DataManag.
                if (skRow.Isp_typNull() || skRow.p_typ == "" || skRow.p_typ == "0")
                {
                    return "";
                }
                return DataManag.TypVzdelavaniaText(skRow.p_typ);
            }
            return row[prop].ToString();
        }

        private string GetSkolenieUcitelPropertyValue(DataRow row, string prop, string style)
        {
            if (row == null)
            {
                return "";
            }

            string col, prop2;
            ParseProperty(prop, out col, out prop2);
            switch (col)
            {
                case "Skolenie":
                    return GetSkoleniePropertyValue(
                                m_Form.m_DataManag.FindSkolenie(ToInt(row["SkolenieID"])),
                                prop2,
                                style);
                case "Ucitel":
                    return GetUcitelPropertyValue(
                                m_Form.m_DataManag.FindUcitel(ToInt(row["UcitelID"])),
                                prop2,
                                style);
                case "p_uznanie_datum":
                case "p_zaciatok":
                    return GetDatumPropertyValue(row[col], prop2);
                case "p_koniec":
                    return GetDatumPropertyValue(row[col], prop2);
                case "p_abzenmetrae_dna":
                    // Uses the end date when present, otherwise the start date, formatted with
                    // prop2.
                    if (row["p_koniec"] != System.DBNull.Value)
                    {
                        return GetDatumPropertyValue(row["p_koniec"], prop2);
                    }
                    return GetDatumPropertyValue(row["p_zaciatok"], prop2);
                case "p_priznanie":
                case "p_expiracia":
                    return GetDatumPropertyValue(row[col], prop2);
            }
            return row[prop].ToString();
        }

        private string GetPlatbaPropertyValue(DataRow row, string prop, string style)
        {
            if (row == null)
            {
                return "";
            }

            FillReportTable("Platba");

            // Only plain column reads are supported here, after FillReportTable("Platba").
            return row[prop].ToString();
        }
    }
}
