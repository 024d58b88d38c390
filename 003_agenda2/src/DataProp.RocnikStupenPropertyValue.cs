/*
 * Builds the text of one grade, stage or part property (rocnik, stupen, KV_cast, zus_stupen) for a
 * student printout, chosen by the property name in prop. Names ending in "SK_enter_" plus three
 * letters are split into two recursive calls whose results GetSKenterALTProperty joins. The
 * "_dalsi" suffix asks for the following year: rocnik is raised by one, a finished study gives an
 * empty string, and a year past the limit of the current part rolls over into the next study type.
 * After that the local stupen, KV_cast and zus_stupen are adjusted, and the property name picks
 * digits, Roman numerals or Slovak words.
 */
using System;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// vrati prislusnu vlastnost stupna/rocnika
        /// </summary>
        /// <param name="rocnik"></param>
        /// <param name="prop"></param>
        /// <param name="zus_stupen"></param>
        /// <param name="OdborID">Odbor ID, moze byt i null!</param>
        /// <param name="rokDochadzky"></param>
        /// <param name="triedaJeSpecialna"></param>
        /// <param name="sr">riadok studenta, pri dalsom rocniku sa podla neho kontroluje ukoncenie studia a pocet rokov casti</param>
        public string GetRocnikStupenPropertyValue(int rocnik, string prop, int zus_stupen, object OdborID, int rokDochadzky, bool triedaJeSpecialna, MainDataSet.StudentRow sr)
        {
            // Matches names such as "p_rocnikSK_enter_MAD", where the three characters after
            // "SK_enter_" choose the second language. Names of three characters or fewer skip this
            // check, so Substring never gets a negative length.
            if (prop.Length > 3 && prop.Substring(0, prop.Length - 3).EndsWith("SK_enter_"))
            {
                // "SK_enter_MAD".Length is 12, which is 9 for "SK_enter_" plus 3 for any suffix,
                // so "p_rocnikSK_enter_MAD" gives "p_rocnik". The second call then asks for
                // "p_rocnikMAD".
                string basePropName = prop.Substring(0, prop.Length - "SK_enter_MAD".Length);
                string skValue = GetRocnikStupenPropertyValue(rocnik, basePropName, zus_stupen, OdborID, rokDochadzky, triedaJeSpecialna, sr);
                string langSuffix = prop.Substring(prop.Length - 3);
                string altValue = GetRocnikStupenPropertyValue(rocnik, basePropName + langSuffix, zus_stupen, OdborID, rokDochadzky, triedaJeSpecialna, sr);
                return GetSKenterALTProperty(skValue, altValue, false);
            }

            bool dalsiRocnik = false;
            // Index must be greater than 0, so a name that starts with "_dalsi" is not treated as
            // next year. Replace strips every occurrence, so the rest of the method only sees the
            // base name.
            if (prop.IndexOf("_dalsi") > 0)
            {
                dalsiRocnik = true;
                // Raised before any limit check below, so every rollover test compares the next
                // year's number against the limit of the current part.
                rocnik++;
                prop = prop.Replace("_dalsi", "");
            }
            MainDataSet.StudentGlobalRow sgr;
            if (dalsiRocnik)
            {
                if (sr != null)
                {
                    // The StudentGlobal table is filled before FindByStudentIDKopia runs, because
                    // the lookup only searches rows already loaded into the dataset.
                    FillReportTable("StudentGlobal", false);
                    sgr = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(sr.StudentID, sr.Kopia);
                    if (sgr != null && !sgr.Isp_koniec_studiaNull())
                    {
                        // The cut-off is September 1 of the year after sr.YearID. An end of study
                        // before that day means the student has no next year, so every next-year
                        // property prints empty.
                        DateTime zacSkolRoka = new DateTime(sr.YearID + 1, 9, 1);
                        if (sgr.p_koniec_studia < zacSkolRoka) // v minulosti
                            return "";
                    }
                }
            }
            else if (prop == "zus_stupen_int")
                return zus_stupen.ToString();

            int stupen = 1;
            // For school type "1", grade 5 and up counts as stupen 2. The zus_stupen handling
            // below may override this.
            if (m_Form.m_DataManag.GetSchoolType() == "1" && rocnik >= 5)
            {
                stupen = 2;
            }

            int KV_cast = 0; // 1. alebo 2. cast studia

            switch (zus_stupen)
            {
                case 0:
                    break;
                // The two Zakladne types always reset stupen to 1. They can roll into stupen 2
                // only for next year and only when an Odbor is known. The (int) cast expects
                // OdborID to hold a boxed int.
                case (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobne:
                case (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneTanecne:
                    stupen = 1;
                    MainDataSet.OdborRow or;
                    if (dalsiRocnik && OdborID != null && OdborID != DBNull.Value)
                    {
                        FillReportTable("Odbor", false);
                        or = m_Form.GetDataSet().Odbor.FindByOdborID((int)OdborID);
                        if (or != null)
                        {
                            // The limit is 7 by default, 6 for Kod "LDO" and 8 for "VO". A
                            // positive p_pocet_rokov_casti on the student row replaces all of
                            // these. Example: "LDO", current rocnik 6, "_dalsi" gives 7 > 6, so
                            // the result is rocnik 1, stupen 2 and the matching Rozsirne...Veda
                            // type.
                            int iMaxRoc = 7; // do 7 (vratane) je mozne ostat v 1. stupni
                            if (or["Kod"].ToString() == "LDO")
                                iMaxRoc = 6;
                            else if (or["Kod"].ToString() == "VO")
                                iMaxRoc = 8;
                            if (sr != null && !sr.Isp_pocet_rokov_castiNull() && sr.p_pocet_rokov_casti > 0)
                                iMaxRoc = sr.p_pocet_rokov_casti;
                            if (rocnik > iMaxRoc)
                            {
                                rocnik = 1;
                                stupen = 2;
                                if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobne)
                                    zus_stupen = (int)DBConvertor.ENUM_ZUS_STUDIA.RozsirneHudobneVeda;
                                else if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneTanecne)
                                    zus_stupen = (int)DBConvertor.ENUM_ZUS_STUDIA.RozsirneTanecneVeda;
                            }
                        }
                    }
                    break;
            }
            // This is an else-if chain, so a type changed by a rollover in one branch is not
            // handled again by the branch for its new type in the same call. Each call advances at
            // most one step.
            if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneVeda || zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneTanecneVeda)
            {
                stupen = 1;
                KV_cast = 1;
                // Part 1 of the Veda types lasts 4 years by default. Past that, the student moves
                // to the C2 type with KV_cast 2 and rocnik 1, still in stupen 1.
                if (dalsiRocnik)
                {
                    //Cast 1 hudobná veda bude trvať 4 roky a Casť 2 hudobná veda 5 rokov. Tanečná obdobne. Preto vetva inak.
                    int iMaxRocCast1 = 4;
                    if (sr != null && !sr.Isp_pocet_rokov_castiNull() && sr.p_pocet_rokov_casti > 0)
                        iMaxRocCast1 = sr.p_pocet_rokov_casti;
                    if (rocnik > iMaxRocCast1) 
                    {
                        rocnik = 1;
                        stupen = 1;
                        KV_cast = 2;
                        if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneVeda)
                            zus_stupen = (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneVedaC2;
                        if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneTanecneVeda)
                            zus_stupen = (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneTanecneVedaC2;
                    }
                }
            }
            else if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneVedaC2 || zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneTanecneVedaC2)
            {
                stupen = 1;
                KV_cast = 2;
                if (dalsiRocnik)
                {
                    // Part 2 defaults to 5 years. Past that, the student enters Rozsirne...Veda in
                    // stupen 2, and KV_cast goes back to 0, so "cast" properties print empty.
                    int iMaxRocCast2 = 5;
                    if (sr != null && !sr.Isp_pocet_rokov_castiNull() && sr.p_pocet_rokov_casti > 0)
                        iMaxRocCast2 = sr.p_pocet_rokov_casti;
                    if (rocnik > iMaxRocCast2)
                    {
                        rocnik = 1;
                        stupen = 2;
                        KV_cast = 0;
                        if (zus_stupen == (int) DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneVedaC2)
                            zus_stupen = (int)DBConvertor.ENUM_ZUS_STUDIA.RozsirneHudobneVeda;
                        if (zus_stupen == (int) DBConvertor.ENUM_ZUS_STUDIA.ZakladneTanecneVedaC2)
                            zus_stupen = (int)DBConvertor.ENUM_ZUS_STUDIA.RozsirneTanecneVeda;
                    }
                }
            }
            else if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.RozsirneHudobneVeda || zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.RozsirneTanecneVeda)
            {
                stupen = 2;
                if (dalsiRocnik)
                {
                    // Past 4 years, the type becomes StudiumProDospele with rocnik 1 and stupen
                    // left at 2. The StudiumProDospele branch below is not reached in this call,
                    // so no "ŠPD" short-circuit happens here.
                    int iMaxRocCast1 = 4; // v rozsirenom studiu spolu 4
                    if (sr != null && !sr.Isp_pocet_rokov_castiNull() && sr.p_pocet_rokov_casti > 0)
                        iMaxRocCast1 = sr.p_pocet_rokov_casti;
                    if (rocnik > iMaxRocCast1) 
                    {
                        rocnik = 1;
                        zus_stupen = (int) DBConvertor.ENUM_ZUS_STUDIA.StudiumProDospele;
                    }
                }
            }
            else if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.PripravneStudium)
            {
                // The default of 2 years applies to PripravneStudium. The limit is computed even
                // for the current year, but the rollover into ZakladneHudobneVeda part 1 needs
                // dalsiRocnik.
                int iMaxRocCast1 = 2;
                if (sr != null && !sr.Isp_pocet_rokov_castiNull() && sr.p_pocet_rokov_casti > 0)
                    iMaxRocCast1 = sr.p_pocet_rokov_casti;
                if (rocnik > iMaxRocCast1 && dalsiRocnik != false)
                {
                    rocnik = 1;
                    stupen = 1;
                    KV_cast = 1;
                    zus_stupen = (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneVeda;
                }
                else
                {
                    // Without a rollover, the two genitive stage names print empty. Every other
                    // name, including the rocnik properties but not "stupen_rozsirene...", returns
                    // the "PŠ" abbreviation.
                    if (prop == "stupen_slovom_2pad" || prop == "stupen_slovom_12pad")
                    {
                        return "";
                    }
                    if (!prop.StartsWith("stupen_rozsirene"))
                        return "PŠ";
                }
            }
            else if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.PripravneStudium2)
            {
                // PripravneStudium2 allows 1 year by default, and next year moves straight into
                // RozsirneHudobneVeda, stupen 2.
                int iMaxRocCast1 = 1;
                if (sr != null && !sr.Isp_pocet_rokov_castiNull() && sr.p_pocet_rokov_casti > 0)
                    iMaxRocCast1 = sr.p_pocet_rokov_casti;
                if (rocnik > iMaxRocCast1 && dalsiRocnik != false)
                {
                    rocnik = 1;
                    stupen = 2;
                    zus_stupen = (int)DBConvertor.ENUM_ZUS_STUDIA.RozsirneHudobneVeda;
                }
                else
                {
                    if (prop == "stupen_slovom_2pad" || prop == "stupen_slovom_12pad")
                    {
                        return "";
                    }
                    // Names starting with "cast_" also fall through here. Since KV_cast stays 0
                    // for this type, they end as empty strings below. "cast" itself has no
                    // underscore, so it returns "PŠ2".
                    if (!prop.StartsWith("stupen_rozsirene") && !prop.StartsWith("cast_"))
                        return "PŠ2";
                }
            }
            else if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.StudiumProDospele)
            {
                // Only stage names are replaced by the abbreviation. rocnik and "stupen_rozsirene"
                // properties still use the normal formatting below.
                if (prop.StartsWith("stupen") && !prop.StartsWith("stupen_rozsirene"))
                {
                    if (prop == "stupen_slovom_2pad" || prop == "stupen_slovom_12pad")
                    {
                        return "";
                    }
                    return "ŠPD";
                }
            }
            else if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneSkrateneForma)
            {
                // Same rule as the branch above, with "SKR" for the shortened form.
                if (prop.StartsWith("stupen") && !prop.StartsWith("stupen_rozsirene"))
                {
                    if (prop == "stupen_slovom_2pad" || prop == "stupen_slovom_12pad")
                    {
                        return "";
                    }
                    return "SKR";
                }
            }

            // Returns the type after any rollover, so "zus_stupen_dalsi" gives next year's type
            // number. A value of 0 falls through and ends as an empty string.
            if (prop == "zus_stupen" && zus_stupen != 0)
                return zus_stupen.ToString();

            // Placed after the abbreviation returns and the zus_stupen answer, so those are
            // unaffected. Other next-year values are blanked when the last report was for the
            // first half-year only.
            if (dalsiRocnik && m_lastReport != null && m_lastReport.Polrok1 && !m_lastReport.Polrok2)
                return "";

            if (prop.StartsWith("stupen_rozsirene"))
            {
                bool baseStupen = true;
                // Only the four dance types count as not base. Every other value, including 0 and
                // the hudobne types, takes the base-study texts.
                switch (zus_stupen)
                {
                    case (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneTanecne:
                    case (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneTanecneVeda:
                    case (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneTanecneVedaC2:
                    case (int)DBConvertor.ENUM_ZUS_STUDIA.RozsirneTanecneVeda:
                        baseStupen = false;
                        break;
                }

                if (prop.EndsWith("_0_1"))
                {
                    if (baseStupen)
                        return "0";
                    return "1";
                }
                else if (prop.EndsWith("_studium_slovom"))
                {
                    if (baseStupen)
                        return "základné štúdium";
                    return "rozšírené štúdium";
                }
                else if (prop.EndsWith("_slovom"))
                {
                    if (baseStupen)
                        return "základné";
                    return "rozšírené";
                }
                else if (prop.EndsWith("_studium_slovom_2pad"))
                {
                    if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.PripravneStudium || zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.PripravneStudium2)
                        return "prípravného štúdia";
                    if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.StudiumProDospele)
                        return "štúdia pre dospelých";
                    if (zus_stupen == (int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneSkrateneForma)
                        return "skráteného štúdia";
                    if (baseStupen)
                        return "základného štúdia";
                    return "rozšíreného štúdia";
                }
                else
                {
                    // Any other "stupen_rozsirene..." name gets a yes/no answer, with "áno" for
                    // the dance types.
                    if (baseStupen)
                        return "nie";
                    return "áno";
                }
            }
            else if (rocnik >= 0)
            {
                if (prop == "rocnik_cislom")
                {
                    return rocnik.ToString();
                }
                else if (prop == "rocnik_cislom00")
                {
                    // Pads to at least two digits: 3 gives "03", while 12 stays "12".
                    return (rocnik.ToString().PadLeft(2, '0'));
                }
                if (prop == "p_rocnik")
                {
                    // The last argument is true for a special class, or when the last generic
                    // form's school type, compared as text, equals the number of
                    // ZakladneHudobneSkrateneForma.
                    return GetRocnikString(rocnik, rokDochadzky, "", triedaJeSpecialna || (m_lastGenerickeTlacivo != null && m_lastGenerickeTlacivo.Settings.m_typSkoly.ToString() == ((int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneSkrateneForma).ToString()));
                }
                else if (prop == "p_rocnik_pad")
                {
                    return GetRocnikaString(rocnik, rokDochadzky, triedaJeSpecialna || (m_lastGenerickeTlacivo != null && m_lastGenerickeTlacivo.Settings.m_typSkoly.ToString() == ((int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneSkrateneForma).ToString()));
                }
                else if (prop == "p_rocnikMad" || prop == "p_rocnikMAD")
                {
                    return GetRocnikString(rocnik, rokDochadzky, "mad", triedaJeSpecialna || (m_lastGenerickeTlacivo != null && m_lastGenerickeTlacivo.Settings.m_typSkoly.ToString() == ((int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneSkrateneForma).ToString()));
                }
                else if (prop == "p_rocnikNem" || prop == "p_rocnikNEM")
                {
                    return GetRocnikString(rocnik, rokDochadzky, "nem", triedaJeSpecialna || (m_lastGenerickeTlacivo != null && m_lastGenerickeTlacivo.Settings.m_typSkoly.ToString() == ((int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneSkrateneForma).ToString()));
                }
                else if (prop == "p_rocnikAng" || prop == "p_rocnikANG")
                {
                    return GetRocnikString(rocnik, rokDochadzky, "ang", triedaJeSpecialna || (m_lastGenerickeTlacivo != null && m_lastGenerickeTlacivo.Settings.m_typSkoly.ToString() == ((int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneSkrateneForma).ToString()));
                }
                else if (prop == "p_rocnikUkr" || prop == "p_rocnikUKR")
                {
                    // The Ukrainian and Spanish texts are passed through FixCodePage with
                    // "UNIVERZAL" and "SPA" respectively. The other languages are returned as
                    // built.
                    return FixCodePage(GetRocnikString(rocnik, rokDochadzky, "ukr", triedaJeSpecialna || (m_lastGenerickeTlacivo != null && m_lastGenerickeTlacivo.Settings.m_typSkoly.ToString() == ((int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneSkrateneForma).ToString())), "UNIVERZAL");
                }
                else if (prop == "p_rocnikSpa" || prop == "p_rocnikSPA")
                {
                    return FixCodePage(GetRocnikString(rocnik, rokDochadzky, "spa", triedaJeSpecialna || (m_lastGenerickeTlacivo != null && m_lastGenerickeTlacivo.Settings.m_typSkoly.ToString() == ((int)DBConvertor.ENUM_ZUS_STUDIA.ZakladneHudobneSkrateneForma).ToString())), "SPA");
                }
            }
            // Picks the case by part. With KV_cast 0 it becomes nominative "stupen_slovom",
            // otherwise genitive "stupen_slovom_2pad". Example: a ZakladneHudobneVeda student has
            // KV_cast 1 and stupen 1, so the result is "prvého".
            if (prop == "stupen_slovom_12pad")
            {
                if (KV_cast == 0)
                    prop = "stupen_slovom";
                else
                    prop = "stupen_slovom_2pad";
            }
            if (prop == "stupen_rimsky")
            {
                // stupen values outside 1 to 5 print "?".
                if (stupen == 1)
                    return "I";
                else if (stupen == 2)
                    return "II";
                else if (stupen == 3)
                    return "III";
                else if (stupen == 4)
                    return "IV";
                else if (stupen == 5)
                    return "V";
                else
                    return "?";
            }
            else if (prop == "stupen_slovom")
            {
                if (stupen == 1)
                    return "prvý";
                else if (stupen == 2)
                    return "druhý";
                else if (stupen == 3)
                    return "tretí";
                else if (stupen == 4)
                    return "štvrtý";
                else if (stupen == 5)
                    return "piaty";
                else
                    return "?";
            }
            else if (prop == "stupen_slovom_2pad")
            {
                if (stupen == 1)
                    return "prvého";
                else if (stupen == 2)
                    return "druhého";
                else if (stupen == 3)
                    return "tretieho";
                else if (stupen == 4)
                    return "štvrtého";
                else if (stupen == 5)
                    return "piateho";
                else
                    return "?";
            }
            else if (prop == "stupen")
                return stupen.ToString();
            else if (prop == "cast")
            {
                if (KV_cast == 0)
                    return "";
                return KV_cast.ToString();
            }
            else if (prop == "cast_slovom_2pad")
            {
                if (KV_cast == 0)
                    return "";
                if (KV_cast == 1)
                    return "prvej";
                else if (KV_cast == 2)
                    return "druhej";
                else
                    return "?";
            }
            else if (prop == "cast_slovom_4pad")
            {
                if (KV_cast == 0)
                    return "";
                if (KV_cast == 1)
                    return "prvú";
                else if (KV_cast == 2)
                    return "druhú";
                else
                    return "?";
            }
            // Any name no branch above matched gives an empty string.
            return "";
        }
    }
}
