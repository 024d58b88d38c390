/*
 * Computes averages and outcomes for the grade grid's table "tZnamky", where each student row
 * carries StudentID and Kopia and negative StudentIDs mark non-student rows. SetPriemer fills one
 * student row's "Priemer". In certificate view over all subjects it averages the subject columns
 * and also sets "p_prospech". In single-subject view it averages that subject's monthly grades and
 * events with their weights. SetPriemerColumn averages one column across student rows into the row
 * with StudentID -1, and in certificate view it relies on the "p_prospech" values SetPriemer
 * wrote. UzavriZnamky turns each student's current "Priemer" into a final grade through
 * UzatvaraciaTabulka, so SetPriemer must have run first. LegalizujZnamkuNaVysvedceni reduces typed
 * input to one allowed character.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace agenda2
{
public partial class ZnamkyDataGrid : ZnamkyKruzkyCommon
{
    /// <summary>
    /// Recomputes one student's average, writing it into the given row and into
    /// tooltipPriemerRiadokString as a formula text. It returns without computing anything when
    /// m_bViemStudentPriemer is off, the ID is negative or the row is null. When certificate view
    /// is on but all subjects are not shown, neither branch runs and only the old tooltip is
    /// dropped.
    /// </summary>
    public void SetPriemer(int StudentID, DataRow studentZnamky)
    {
        // vycisti aj starý tooltip
        if (tooltipPriemerRiadokString.ContainsKey(StudentID))
        {
            // The old tooltip is removed before any early return, so a student that is not
            // recomputed ends up with no tooltip rather than a stale one.
            tooltipPriemerRiadokString.Remove(StudentID);
        }

        // Negative IDs belong to helper rows such as the -1 result row and the -2 row that
        // SetPriemerColumn inspects, so they never get a row average.
        if (!m_bViemStudentPriemer || StudentID < 0 || studentZnamky == null)
        {
            return;
        }
        // Serializes this computation with any other code that locks on this grid instance,
        // because the shared tooltip and cache dictionaries are written inside.
        lock (this)
        {
            // Collects the addends shown on the tooltip's second line, for example "1+2+2" or
            // "(1.0*20.0)+(3.0*20.0)".
            StringBuilder sb = new StringBuilder();
            double priemer = 0.0;
            int PocetZn = 0;
            int maximum = 0; // najvyssia znamka v predmetoch do prospechu
            int maximumEx = 0; // najvyssia znamka v extra predmetoch (napr. saso)
            // Set when a counted subject holds "-", "n" or "a". These cells never enter the
            // average but are passed to GetProspechShort.
            bool nedostatocne = false;
            bool neznamkovane = false;
            bool absencia = false;
            // Certificate view with all subjects: one column per subject. Numeric grades are
            // averaged and then classified into a short prospech string.
            if (IsPohladVysvedcenie() && IsVsetkyPredmety())
            {
                // Grade of the main subject, or of the first subject when no main subject is set.
                // It stays -1 if none was parsed and is passed to GetProspechShort.
                int predmetyZnamky = -1;
                int studentKopia = (int)studentZnamky["Kopia"];
                int predmetHlavny = 0;
                // The key joins student and copy, e.g. student 15 with Kopia 0 gives "15#0". The
                // same form is used later for m_studentKopia2typProspechu.
                string studentHlavnyPredmetKey = StudentID + "#" + studentKopia;
                // Served from the m_studentHlavnyPredmet cache when present. On a miss the
                // StudentExtra row of the current year is read and the result, even 0, is cached
                // so later calls skip the dataset lookup.
                if (m_studentHlavnyPredmet != null && m_studentHlavnyPredmet.ContainsKey(studentHlavnyPredmetKey))
                {
                    predmetHlavny = (int)m_studentHlavnyPredmet[studentHlavnyPredmetKey];
                }
                else
                {
                    MainDataSet.StudentExtraRow extraRow = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, studentKopia);
                    if (extraRow != null && !extraRow.Isp_hlavny_predmetNull())
                    {
                        predmetHlavny = extraRow.p_hlavny_predmet;
                    }
                    if (m_studentHlavnyPredmet != null)
                        m_studentHlavnyPredmet[studentHlavnyPredmetKey] = predmetHlavny;
                }
                // Walks the class subjects. It skips TypNepovinny subjects and, unless all odbory
                // are shown, subjects that lack the selected odbor.
                for (int predmetIndex = 0; predmetIndex < m_TrPr.GetCount(); predmetIndex++)
                {
                    xTrPr xtrpr = m_TrPr.Get(predmetIndex);
                    int predmetPredmetID = xtrpr.PredmetID;
                    if (xtrpr.TypID != xTrPr.PredmetTyp.TypNepovinny && (IsVsetkyOdbory() || xtrpr.MaOdbor(int.Parse(m_SelectedOdbor))))
                    {
                        // The try covers one subject, so a failure in one cell only drops that
                        // subject from the average.
                        try
                        {
                            String predmets = xtrpr.GetPredmetIDFormated();
                            // The placeholder main-subject column is resolved to this student's
                            // own main subject for the PocitatPredmetDoProspechu check and the
                            // main-grade match. The value is still read from the placeholder's
                            // column name predmets.
                            if (predmetPredmetID == Const.PREDMET_HLAVNY_ID)
                                predmetPredmetID = predmetHlavny;
                            if (!m_Form.m_DataManag.PocitatPredmetDoProspechu(predmetPredmetID))
                                continue;
                            // A missing column or a DBNull cell contributes nothing and sets no
                            // flag.
                            if (studentZnamky.Table.Columns.Contains(predmets) && studentZnamky[predmets] != DBNull.Value)
                            {
                                String aux = studentZnamky[predmets].ToString();
                                // "-", "n" and "a" only raise their flags and skip the subject.
                                // Values accepted by NemaVplyvNaPriemer are skipped without any
                                // flag.
                                if (aux == "-")
                                {
                                    nedostatocne = true;
                                    continue;
                                }
                                if (aux == "n")
                                {
                                    neznamkovane = true;
                                    continue;
                                }
                                if (aux == "a")
                                {
                                    absencia = true;
                                    continue;
                                }
                                if (DataFormat.NemaVplyvNaPriemer(aux))
                                {
                                    continue;
                                }
                                if (aux != "")
                                {
                                    bool length1_slovne = false;
                                    // Columns marked true in m_stlpecSlovneHodnotenie count as
                                    // slovne. Their grade feeds maximumEx only, not the average or
                                    // maximum.
                                    if (m_stlpecSlovneHodnotenie != null && m_stlpecSlovneHodnotenie.ContainsKey(predmets) && ((bool)m_stlpecSlovneHodnotenie[predmets]) == true)
                                    {
                                        length1_slovne = true;
                                    }
                                    // Maps the letters i..l onto digits 1..4 and marks them
                                    // slovne. For example 'k' gives '1' + ('k' - 'i') = '1' + 2 =
                                    // '3'.
                                    if (aux == "i" || aux == "j" || aux == "k" || aux == "l")
                                    {
                                        aux = ((char)('1' + aux[0] - 'i')).ToString();
                                        length1_slovne = true;
                                    }
                                    // Text that is not an integer yields -1. It is excluded from
                                    // the sums below, but it can still be stored as
                                    // predmetyZnamky.
                                    int pz = MainTools.Tools.StrToInt(aux, -1);
                                    // With no main subject, only the subject at index 0 supplies
                                    // predmetyZnamky. If that subject was filtered out or empty,
                                    // the value stays -1.
                                    if (predmetHlavny == 0)
                                    {
                                        if (predmetIndex == 0)
                                        {
                                            predmetyZnamky = pz;
                                        }
                                    }
                                    else if (predmetHlavny > 0 && predmetPredmetID == predmetHlavny)
                                    {
                                        predmetyZnamky = pz;
                                    }
                                    // Numeric, non-slovne grades build the sum, count and maximum.
                                    // For example, grades 1, 2 and 2 give priemer 5, PocetZn 3,
                                    // maximum 2 and sb "1+2+2".
                                    if (pz != -1)
                                    {
                                        if (length1_slovne)
                                        {
                                            maximumEx = Math.Max(maximumEx, pz);
                                        }
                                        else
                                        {
                                            if (sb.Length > 0)
                                            {
                                                sb.Append("+");
                                            }
                                            sb.Append(pz);
                                            priemer += pz;
                                            PocetZn++;
                                            if (pz > maximum)
                                            {
                                                maximum = pz;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // chyba pri vypocte priemeru jedneho predmetu
                        }
                    }
                }

                // Per-student lookups that default to 0 when the maps are null or lack the
                // student. Both values only feed GetProspechShort.
                int studZrocnik = 0;
                if (m_student2rocnik != null && m_student2rocnik.ContainsKey(StudentID))
                {
                    studZrocnik = (int)m_student2rocnik[StudentID];
                }

                int studZzus_stupen = 0;
                if (m_student2zus_stupen != null && m_student2zus_stupen.ContainsKey(StudentID))
                {
                    studZzus_stupen = (int)m_student2zus_stupen[StudentID];
                }

                // Calculate prospech
                if ((priemer != 0 && PocetZn != 0) || maximumEx > 0 || neznamkovane || absencia)
                {
                    // Reached when a numeric grade was counted, a slovne grade above 0 exists, or
                    // an "n" or "a" flag was set. A row whose only marks are "-" falls to the else
                    // branch and gets "-" as its prospech.
                    double vypocitany_priemer = 0;
                    if (PocetZn != 0)
                    {
                        // For example, 5 / 3 = 1.667 for the grades 1, 2 and 2. With only slovne
                        // grades or flags PocetZn is 0 and the average stays 0.
                        vypocitany_priemer = priemer / PocetZn;
                    }
                    string sum = MainTools.Tools.DoubleToStr(priemer, 3);

                    if (vypocitany_priemer != 0)
                    {
                        // The first tooltip line reads average=sum/count, e.g. 1.667=5.000/3, in
                        // the number format DoubleToStr produces.
                        string priemerRiadokString = MainTools.Tools.DoubleToStr(vypocitany_priemer, 3) + "=" + sum + "/" + PocetZn;
                        // pridaj aj TooltipPriemerRiadokString
                        if (sb.ToString().IndexOf('+') > 0)
                            priemerRiadokString = priemerRiadokString + "\n" + sum + "=" + sb.ToString();
                        tooltipPriemerRiadokString[StudentID] = priemerRiadokString;
                    }
                    // Rounded to two decimals before storing. An average of 0, meaning no numeric
                    // grade, is stored as DBNull instead of 0.
                    vypocitany_priemer = m_Form.m_DataFormat.RoundDouble(vypocitany_priemer, 2);
                    if (vypocitany_priemer != 0)
                    {
                        studentZnamky["Priemer"] = vypocitany_priemer;
                    }
                    else
                    {
                        studentZnamky["Priemer"] = DBNull.Value;
                    }

                    // znamka zo spravania, ak sa spravanie zobrazuje
                    int maximumEx_sprav = -1; // znamka zo spravania - ak nie je uvedena tak -1
                    bool maximumEx_sprav_neklasif = false;
                    try
                    {
                        if (UkazatAjSpravanie())
                        {
                            string aux = (string)studentZnamky[Const.PREDMET_SPRAVANIE_ID.ToString()];
                            // The value "e" is passed to GetProspechShort as its own flag instead
                            // of as a number.
                            maximumEx_sprav_neklasif = aux == "e";
                            if (!maximumEx_sprav_neklasif)
                                maximumEx_sprav = MainTools.Tools.StrToInt(aux, -1);
                        }
                    }
                    catch { }

                    // The class-wide prospech type applies unless this student and copy have their
                    // own TypProspechuZiakRok. In that case the type for the current half-year
                    // from GetPolrok is used.
                    int studTypProspechu = this.m_nTypProspechu;
                    if (this.m_studentKopia2typProspechu != null && this.m_studentKopia2typProspechu.ContainsKey(StudentID + "#" + studentKopia))
                    {
                        TypProspechuZiakRok tpzr = this.m_studentKopia2typProspechu[StudentID + "#" + studentKopia];
                        if (tpzr != null)
                            studTypProspechu = tpzr.GetTypProspechu(GetPolrok());
                    }

                    string prospech = m_Form.m_DataFormat.GetProspechShort(vypocitany_priemer, maximum, maximumEx_sprav, predmetyZnamky, studTypProspechu, nedostatocne, absencia, neznamkovane,
                        maximumEx, studZrocnik, studZzus_stupen, maximumEx_sprav_neklasif);
                    // An empty classification is stored as "-", so this branch never leaves
                    // "p_prospech" empty.
                    if (prospech == "")
                    {
                        prospech = "-";
                    }
                    studentZnamky["p_prospech"] = prospech;
                }
                else
                {
                    studentZnamky["Priemer"] = DBNull.Value;
                    studentZnamky["p_prospech"] = "-";
                }
                // ak doplnok polrok ... pokus sa naplnit aj prospech z druheho polroka
                if (m_znamkyDoplnokUvadzat)
                {
                    // Only when m_znamkyDoplnokUvadzat is on, the stored certificate row is used
                    // to pair the other half-year's result with the one just computed.
                    MainDataSet.VysvedcenieRow vysRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, studentKopia);
                    if (vysRow != null)
                    {
                        string hashKey = StudentID + "_p_prospech";
                        // 3 - KtoryJePolrok selects the other half-year's column. Half-year 1
                        // reads "p_prospech_2" and half-year 2 reads "p_prospech_1".
                        string prosp_rok = vysRow["p_prospech_" + (3 - KtoryJePolrok(SelectedObdobie))].ToString();
                        if (prosp_rok != "")
                        {
                            // Both dictionaries use the key "<StudentID>_p_prospech", e.g.
                            // "15_p_prospech". They hold the other half-year's short form and the
                            // current value.
                            m_znamkyDoplnokPolrok[hashKey] = DataFormat.GetProspechStringShortFromLong(prosp_rok);
                            m_znamkyDoplnokTeraz[hashKey] = studentZnamky["p_prospech"];
                        }
                    }
                }
                // These caches receive the results even when they are "-" or DBNull.
                m_studentVypocitanyProspech[StudentID] = studentZnamky["p_prospech"];
                m_studentVypocitanyPriemer[StudentID] = studentZnamky["Priemer"];
            }
            else if (!IsVsetkyPredmety())
            {
                // Single-subject view. Each month's entries of the selected subject are gathered
                // per event and combined by the event's type and weight.
                bool nedostatocny = false;
                // sucetBodov and sucetVah hold weighted type-1 grades. Type-2 values and their
                // weights are summed separately, and type-3 values are summed weighted by their
                // own weights.
                double sucetBodov = 0.0; double sucetVah = 0.0;
                bool existujeUdalostBezUvedenejVahy = false;
                bool existujeUdalostNultehoStupna = false;
                // riesi udalosti percenta x%, najskor spocitam udalosti percenta
                double priemerPercentPlne = 0.0;
                double sucetVahPercentPlne = 0.0;
                double sucetPriemerPercentPlne = 0.0; // priemerPercentualneX * sucetVahPercentualneX
                double sucetVahPercentX = 0.0;
            // riesi udalosti percenta x%; koniec

                // ak nema v polroku ziadnu znamku
                MainDataSet.ZnamkyRow znamkyRow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(m_selectedPredmetID, StudentID, m_Form.m_CurrentYear);
                // A student with no grade row keeps whatever "Priemer" it had. Only its tooltip
                // was removed above.
                if (znamkyRow == null)
                {
                    return;
                }
                // The view's category value "1" selects the first half-year's months; any other
                // value selects the second.
                string columnName = m_Kategorie[m_Pohlad, 2];
                string[] mesiace = GetMesiacePrePolrok((columnName == "1" ? 1 : 2));
                // Created on first use. It records half-year or year events already gathered
                // across all months so they are counted once.
                Dictionary<int, bool> spocitaneKategorieUdalosti = null;
                foreach (string mesiac in mesiace)
                {
                    ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, znamkyRow, mesiac);
                    for (int cmZnamok = 0; cmZnamok < zm.PocetUdalosti; cmZnamok++)
                    {
                        // Plain subject grades (event 0) always carry weight 20.
                        double vaha = 20;
                        string znamkyText = zm.Znamka(cmZnamok);
                        int udalostID = zm.UdalostID(cmZnamok);
                        String[] znamky = ZnamkaMesiac.SplitZnamky(znamkyText);
                        // Event 0 grades are parsed as 1..5 grades. A result of 0 sets
                        // nedostatocny, which later blanks the whole average. For example, grades
                        // 1 and 3 give sucetBodov 80 and sucetVah 40.
                        if (udalostID == 0)
                        {
                            // Zadana znamka z predmetu, ohodnot 20 bodmi (ako kontrolna prace)
                            for (int i = 0; i < znamky.Length; i++)
                            {
                                if (znamky[i] == "")
                                {
                                    continue;
                                }
                                try
                                {
                                    double x = MainTools.Tools.ParseZnamka1az5(znamky[i]);
                                    if (x == 0)
                                    {
                                        nedostatocny = true;
                                    }
                                    else  // nedostatocne znamky sa v priemere nerataju !
                                    {
                                        sucetBodov += x * vaha;
                                        if (vaha != 20)
                                            existujeUdalostBezUvedenejVahy = true;
                                        if (sb.Length > 0)
                                        {
                                            sb.Append("+");
                                        }
                                        sb.Append("(" + MainTools.Tools.DoubleToStr(x, 1) + "*" + MainTools.Tools.DoubleToStr(vaha, 1) + ")");
                                        PocetZn++;
                                        sucetVah += vaha;
                                    }
                                }
                                catch
                                {
                                    // chyba pri priemere (neocakavana hodnota pre Double.Parse(vaha), Double.Parse(znamky[i]))
                                }
                            }
                        }
                        else
                        {
                            // A grade tied to an event missing from m_udalostiVsetky sets
                            // nedostatocny, so the average is blanked.
                            ZnamkyUdalost zu = m_udalostiVsetky.ContainsKey(udalostID) ? m_udalostiVsetky[udalostID] : null;
                            if (zu == null)
                            {
                                nedostatocny = true;
                            }
                            else
                            {
                                // Any type other than 1, 2 or 3 is treated as type 1.
                                int TypUdalosti = 1;
                                vaha = zu.Vaha;
                                if (zu.TypUdalosti == 1 || zu.TypUdalosti == 2 || zu.TypUdalosti == 3)
                                    TypUdalosti = zu.TypUdalosti;
                                // Without NajskorPriemer, every grade of the event is counted on
                                // its own with the event weight.
                                if (zu.NajskorPriemer == false)
                                {
                                    for (int i = 0; i < znamky.Length; i++)
                                    {
                                        if (znamky[i] == "")
                                        {
                                            continue;
                                        }
                                        try
                                        {
                                            double x = MainTools.Tools.ParseBody(znamky[i]);
                                            if (TypUdalosti == 1)
                                            {
                                                // A type-1 value outside
                                                // 1..pref_znamkovanie_znamky_do_kolko sets
                                                // nedostatocny but is still added. Either way the
                                                // average is blanked at the end.
                                                if (x < 1 || x > DataFormat.pref_znamkovanie_znamky_do_kolko)
                                                {
                                                    nedostatocny = true;
                                                }
                                                // When non-integer grades are switched off, values
                                                // are truncated, so 2.5 counts as 2.
                                                if (DataFormat.pref_znamkovanie_necelociselne == 0)
                                                {
                                                    x = (int)x;
                                                } // necelociselne sa znizi o cele cislo
                                                sucetBodov += x * vaha;
                                                sucetVah += vaha;
                                                if (vaha != 20)
                                                    existujeUdalostBezUvedenejVahy = true;
                                                if (sb.Length > 0)
                                                {
                                                    sb.Append("+");
                                                }
                                                sb.Append("(" + MainTools.Tools.DoubleToStr(x, 1) + "*" + MainTools.Tools.DoubleToStr(vaha, 1) + ")");
                                            }
                                            else if (TypUdalosti == 2)
                                            {
                                                // Type-2 values are summed raw. Their weight is
                                                // summed separately and is not multiplied in.
                                                priemerPercentPlne += x;
                                                sucetVahPercentPlne += vaha;
                                                if (sb.Length > 0)
                                                {
                                                    sb.Append("+");
                                                }
                                                sb.Append(MainTools.Tools.DoubleToStr(x, 1));
                                            }
                                            else if (TypUdalosti == 3)
                                            {
                                                // Type-3 values are multiplied by their weight and
                                                // later divided by 100 when folded into the percent
                                                // totals.
                                                sucetPriemerPercentPlne += x * vaha;
                                                sucetVahPercentX += vaha;
                                                if (vaha != 20)
                                                    existujeUdalostBezUvedenejVahy = true;
                                                if (sb.Length > 0)
                                                {
                                                    sb.Append("+");
                                                }
                                                sb.Append("(" + MainTools.Tools.DoubleToStr(x, 1) + "%*" + MainTools.Tools.DoubleToStr(vaha, 1) + ")");
                                            }
                                            // PocetZn counts every parsed grade of every type. It
                                            // only decides whether any average is written.
                                            PocetZn++;
                                        }
                                        catch
                                        {
                                            // chyba pri priemere (neocakavana hodnota pre Double.Parse(vaha), Double.Parse(znamky[i]))
                                        }
                                    }
                                }
                                else // Vypocitaj priemer z poctu znamok v udalosti
                                {
                                    // With NajskorPriemer, the event's grades are averaged first
                                    // and that average counts once with the event weight. A
                                    // half-year or year event takes its grades from all months of
                                    // the half-year and is skipped in later months once recorded.
                                    if (zu.Mesiac.StartsWith("polrok") || zu.Mesiac == "rok")
                                    {
                                        if (spocitaneKategorieUdalosti != null && spocitaneKategorieUdalosti.ContainsKey(zu.ZnamkyUdalostID))
                                            continue;
                                        if (spocitaneKategorieUdalosti == null)
                                            spocitaneKategorieUdalosti = new Dictionary<int, bool>();
                                        spocitaneKategorieUdalosti.Add(zu.ZnamkyUdalostID, true);
                                        // zozbieraj znamky kategorie zo vsetkych mesiacov polroka
                                        ArrayList cela_kategoria_znamok = new ArrayList();
                                        foreach (string mmm in mesiace)
                                        {
                                            ZnamkaMesiac zx = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, znamkyRow, mmm);
                                            // NajdiUdalost returns -1 for a month that lacks this
                                            // event, and such a month adds nothing.
                                            int CisloUdalosti = zx.NajdiUdalost(zu.ZnamkyUdalostID);
                                            if (CisloUdalosti != -1)
                                            {
                                                for (int cmZ = 0; cmZ < zx.PocetZnamok(CisloUdalosti); cmZ++)
                                                {
                                                    cela_kategoria_znamok.Add(zx.Znamka(CisloUdalosti, cmZ));
                                                }
                                            }
                                        }
                                        znamky = new string[cela_kategoria_znamok.Count];
                                        for (int cmZ = 0; cmZ < znamky.Length; cmZ++)
                                        {
                                            znamky[cmZ] = (string)cela_kategoria_znamok[cmZ];
                                        }
                                    }
                                    // Set even if no grade parses. It suppresses the divide-by-20
                                    // normalization and the tooltip simplification later on.
                                    existujeUdalostNultehoStupna = true;
                                    double sucet_znamok_kat3 = 0;
                                    int pocet_znamok_kat3 = 0;
                                    StringBuilder priemerRiadkovyTextStlpec = new StringBuilder();
                                    for (int i = 0; i < znamky.Length; i++)
                                    {
                                        try
                                        {
                                            if (znamky[i] == "")
                                                continue;
                                            double x = MainTools.Tools.ParseBody(znamky[i]);
                                            if (TypUdalosti == 1)
                                            {
                                                if (x < 1 || x > DataFormat.pref_znamkovanie_znamky_do_kolko)
                                                {
                                                    nedostatocny = true;
                                                }
                                                if (DataFormat.pref_znamkovanie_necelociselne == 0)
                                                {
                                                    x = (int)x;
                                                } // necelociselne sa znizi o cele cislo
                                            }
                                            sucet_znamok_kat3 += x;
                                            pocet_znamok_kat3++;
                                            if (priemerRiadkovyTextStlpec.Length > 0) priemerRiadkovyTextStlpec.Append("+");
                                            priemerRiadkovyTextStlpec.Append(MainTools.Tools.DoubleToStr(x, 1));
                                        }
                                        catch { }
                                    }
                                    // For example, type-1 grades 1, 2 and 3 with weight 30 average
                                    // to 2. That adds 60 to sucetBodov and 30 to sucetVah, and the
                                    // tooltip shows "((1.0+2.0+3.0)/3*30.0)".
                                    if (pocet_znamok_kat3 > 0)
                                    {
                                        double priemer_znamok_kat3 = sucet_znamok_kat3 / pocet_znamok_kat3;
                                        if (TypUdalosti == 1)
                                        {
                                            sucetBodov += priemer_znamok_kat3 * vaha;
                                            sucetVah += vaha;
                                            if (vaha != 20)
                                                existujeUdalostBezUvedenejVahy = true;
                                            if (sb.Length > 0)
                                                sb.Append("+");
                                            if (pocet_znamok_kat3 == 1)
                                                { sb.Append("(" + priemerRiadkovyTextStlpec.ToString() + "*" + MainTools.Tools.DoubleToStr(vaha, 1) + ")"); }
                                            else
                                                { sb.Append("((" + priemerRiadkovyTextStlpec.ToString() + ")/" + pocet_znamok_kat3 + "*" + MainTools.Tools.DoubleToStr(vaha, 1) + ")"); }
                                        }
                                        else if (TypUdalosti == 2)
                                        {
                                            priemerPercentPlne += priemer_znamok_kat3;
                                            sucetVahPercentPlne += vaha;
                                            if (sb.Length > 0)
                                                sb.Append("+");
                                            if (pocet_znamok_kat3 == 1)
                                                { sb.Append(priemerRiadkovyTextStlpec.ToString()); }
                                            else
                                                { sb.Append("(" + priemerRiadkovyTextStlpec.ToString() + ")/" + pocet_znamok_kat3); }
                                        }
                                        else if (TypUdalosti == 3)
                                        {
                                            sucetPriemerPercentPlne += priemer_znamok_kat3 * vaha;
                                            sucetVahPercentX += vaha;
                                            if (vaha != 20)
                                                existujeUdalostBezUvedenejVahy = true;
                                            if (sb.Length > 0)
                                                sb.Append("+");
                                            if (pocet_znamok_kat3 == 1)
                                                { sb.Append("(" + priemerRiadkovyTextStlpec.ToString() + "%*" + MainTools.Tools.DoubleToStr(vaha, 1) + ")"); }
                                            else
                                                { sb.Append("((" + priemerRiadkovyTextStlpec.ToString() + ")%/" + pocet_znamok_kat3 + "*" + MainTools.Tools.DoubleToStr(vaha, 1) + ")"); }
                                        }
                                        // One increment per averaged event, not per grade.
                                        PocetZn++;
                                    }
                                }
                            }
                        } // else z udalostID == 0
                    } // for krozZnamkamZnamky
                } // for cezMesiace
                // Any failing, unknown or out-of-range grade blanks the average, as does having no
                // grades. No tooltip is written in that case.
                if (PocetZn == 0 || nedostatocny)
                {
                    studentZnamky["Priemer"] = DBNull.Value;
                }
                else
                {
                    // Type-3 totals are folded in here. For example, 80% with weight 20 gives
                    // 1600, which adds 16 to priemerPercentPlne and 20 to sucetVahPercentPlne.
                    if (sucetVahPercentX > 0)
                    {
                        priemerPercentPlne += (sucetPriemerPercentPlne / 100);
                        sucetVahPercentPlne += sucetVahPercentX; // udalosti percenta pridavam na konci, kedze maju svoj vzorec
                    }
                    // A positive sucetVah means at least one type-1 or event-0 grade was counted.
                    if (sucetVah > 0)
                    {
                        if (sucetVahPercentPlne == 0)// normalny priemer
                        {
                            // When every weight is 20 and no averaged event exists, both sums are
                            // divided by 20. The ratio is unchanged but the tooltip shows grade
                            // counts, e.g. 80/40 becomes 4/2 = 2.
                            if (!(existujeUdalostBezUvedenejVahy || existujeUdalostNultehoStupna))
                            {
                                sucetBodov = sucetBodov / 20.0;
                                sucetVah = sucetVah / 20.0;
                            }
                            double vypocitany_priemer = sucetBodov / sucetVah;
                            string sucetBodovStr = MainTools.Tools.DoubleToStr(sucetBodov, 3);
                            string priemerRiadokString = MainTools.Tools.DoubleToStr(vypocitany_priemer, 3) + "=" + sucetBodovStr + "/" + MainTools.Tools.DoubleToStr(sucetVah, 3);
                            // pridaj aj TooltipPriemerRiadokString
                            if (sb.ToString().IndexOf('+') > 0)
                            {
                                String riadok_s_bodmi = sb.ToString();
                                if(!(existujeUdalostBezUvedenejVahy || existujeUdalostNultehoStupna))
                                {
                                    // Removes the "(" and the formatted "*20" weight ")" wrappers so the tooltip shows
                                    // "1.0+2.0" with the same all-20 weights.
                                    riadok_s_bodmi = riadok_s_bodmi.Replace("(", "").Replace("*" + MainTools.Tools.DoubleToStr(20.0, 1) + ")", "");
                                }
                                priemerRiadokString = priemerRiadokString + "\n" + sucetBodovStr + '=' + riadok_s_bodmi;
                            }
                            tooltipPriemerRiadokString[StudentID] = priemerRiadokString;
                            // Stored as a two-decimal string here, whereas the certificate branch
                            // stores a number.
                            studentZnamky["Priemer"] = MainTools.Tools.DoubleToStr(m_Form.m_DataFormat.RoundDouble(vypocitany_priemer, 2));
                        }
                        else // percenta
                        {
                            // Each weighted grade is mapped linearly to a fraction, where grade 1
                            // counts fully and the top grade counts zero. With top grade 5 and one
                            // grade 1 of weight 20: (5*20 - 20) / 4 = 20, and 20 / 20 gives 100%.
                            // This branch writes no tooltip.
                            double priemerPercentNumber = ((priemerPercentPlne + (DataFormat.pref_znamkovanie_znamky_do_kolko * sucetVah - sucetBodov) / (DataFormat.pref_znamkovanie_znamky_do_kolko - 1)) / (sucetVah + sucetVahPercentPlne));
                            studentZnamky["Priemer"] = MainTools.Tools.DoubleToStr(m_Form.m_DataFormat.RoundDouble(priemerPercentNumber * 100, 1), 1) + "%";
                        }
                    }
                    else if (sucetVahPercentPlne == 0)
                    {
                        // Reached when grades were counted but all weights summed to zero, so no
                        // average is written.
                        studentZnamky["Priemer"] = DBNull.Value;
                    }
                    else // len percenta
                    {
                        // Only percent events were counted. For example, one type-3 entry of 80%
                        // with weight 20 gives 16 * 100 / 20 = 80%.
                        double priemerPercentNumber = (priemerPercentPlne * 100 / (sucetVahPercentPlne));
                        string priemerPercentPlne_s = MainTools.Tools.DoubleToStr(priemerPercentPlne, 3);
                        string priemerRiadokString = MainTools.Tools.DoubleToStr(priemerPercentNumber, 3) + "%=" + priemerPercentPlne_s + "/" + MainTools.Tools.DoubleToStr(sucetVahPercentPlne, 3);
                        // pridaj aj TooltipPriemerRiadokString
                        if (sb.ToString().IndexOf('+') > 0)
                            priemerRiadokString = priemerRiadokString + "\n" + priemerPercentPlne_s + '=' + sb.ToString();
                        tooltipPriemerRiadokString[StudentID] = priemerRiadokString;
                        studentZnamky["Priemer"] = MainTools.Tools.DoubleToStr(m_Form.m_DataFormat.RoundDouble(priemerPercentNumber, 1), 1) + "%";
                    }
                }
            } // else if (!IsVsetkyPredmety()) -- only for 1 subject
        }
    }

    /// Vrati prvy znak znamky, ak je pripustny na vysvedceni, inak prazdny retazec.
    public static string LegalizujZnamkuNaVysvedceni(string s)
    {
        // Null input yields an empty string, which callers get for any rejected value.
        if (s == null)
        {
            return "";
        }
        // Trimmed, lowercased and cut to one character, so " Abc" becomes "a" and "2-" becomes
        // "2".
        s = s.Trim().ToLower();
        if (s.Length > 1)
        {
            s = s.Substring(0, 1);
        }
        else if (s.Length == 0)
        {
            return s;
        }
        // Fixed whitelist of first characters. Digits 0, 8 and 9 are never accepted.
        switch (s[0])
        {
            case '1':
            case '2':
            case '3':
            case '4':
            case '5':
            case '.':
            case '+':
            case '-':
            case 'u':
            case 'x':
            case 's':
            case 'p':
            case 'n':
            case 'e':
            case 'h':
            case 'i':
            case 'j':
            case 'k':
            case 'l':
            case 'a':
            case 'o':
            case 'v':
                return s;
        }
        // The digits 6 and 7 are accepted only when the configured top grade reaches them.
        if (DataFormat.pref_znamkovanie_znamky_do_kolko >= 6 && s[0] == '6')
        {
            return s;
        }
        if (DataFormat.pref_znamkovanie_znamky_do_kolko >= 7 && s[0] == '7')
        {
            return s;
        }
        return "";
    }

    /**<summary>Uzavri znamky pre vsetci studenti v triede.</summary>     
     *<returns>Vrati pocet zmenenych znamok, alebo zaporne cislo ak nastala chyba.</returns>
     */
    public int UzavriZnamky(String tabulka)
    {
        // Evaluated as (not certificate view and not classification view) or all subjects shown.
        // Either case shows a message and returns -1 before anything is changed.
        if (!IsPohladVysvedcenie() && !IsPohladKlasifikacia() || IsVsetkyPredmety())
        {
            evberaMessageBox.Show("Chyba, musí byť vybratá trieda aj predmet.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Stop);
            return -1;
        }
        // Conversion table built from the passed text. Its uzavri maps a numeric average to a
        // grade string, or to "" for no grade.
        UzatvaraciaTabulka ut = new UzatvaraciaTabulka(tabulka);
        String predmet = "";
        // The first class subject matching both the selected ID and type supplies the column name
        // that gets written.
        for (int i = 0; i < m_TrPr.GetCount(); i++)
        {
            xTrPr tp = m_TrPr.Get(i);
            if (tp.PredmetID == SelectedPredmet && tp.TypID == SelectedPredmetTyp)
            {
                predmet = tp.GetPredmetIDFormated();
                break;
            }
        }
        if (predmet == "")
        {
            evberaMessageBox.Show("Vybraný predmet nebol nájdený v zozname predmetov triedy. Zvoľte iný predmet prosím.", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Stop);
            return -1;
        }
        int count = 0;

        // Only real student rows (StudentID 0 or more) are processed.
        foreach (DataRow student in m_DSZnamky.Tables["tZnamky"].Rows)
        {
            int studentID = (int)student["StudentID"];
            if (studentID >= 0)
            {
                int kopiaStudenta = (int)student["Kopia"];
                object odborID = student["OdborID"];
                // Cells that jeZakazanePolicko reports as anything but POVOLENE, PODOZRIVE or
                // HLAVNY_PREDMET are left untouched.
                TypZakazu zakazanePole = jeZakazanePolicko(studentID, kopiaStudenta, odborID, predmet);
                if (zakazanePole != TypZakazu.POVOLENE && zakazanePole != TypZakazu.PODOZRIVE && zakazanePole != TypZakazu.HLAVNY_PREDMET)
                {
                    continue;
                }
                // This reads the value SetPriemer last wrote. A percent result loses its sign, so
                // "87.5%" is passed as 87.5.
                string priemer = student["Priemer"].ToString();
                if (priemer.EndsWith("%"))
                {
                    priemer = priemer.Substring(0, priemer.Length - 1);
                }
                try
                {
                    // An empty or unparsable average becomes -1, and that -1 is still passed to
                    // uzavri.
                    double numericPriemer = MainTools.Tools.StrToDouble(priemer, -1);
                    string znamkaAfterPriemer = ut.uzavri(numericPriemer);
                    // A non-empty result is written only when it differs from the cell, so count
                    // reflects real changes.
                    if (znamkaAfterPriemer != "")
                    {
                        if (student[predmet].ToString() != znamkaAfterPriemer)
                        {
                            student[predmet] = znamkaAfterPriemer;
                            count++;
                        }
                    }
                    else
                    {
                        // An empty result clears an existing grade. An already empty cell is not
                        // counted.
                        if (student[predmet] != DBNull.Value && student[predmet].ToString() != "")
                        {
                            student[predmet] = DBNull.Value;
                            count++;
                        }
                    }
                }
                catch
                {
                    // When parsing or closing throws, an existing grade is cleared and counted as
                    // a change.
                    if (student[predmet] != DBNull.Value && student[predmet].ToString() != "")
                    {
                        student[predmet] = DBNull.Value;
                        count++;
                    }
                }
            }
        }
        if (count > 0)
        {
            // The grid is flagged as modified only when at least one cell changed.
            SetModifiedFlag();
        }
        return count;
    }

    /// <summary>
    /// Averages one column over student rows as a mean of per-student means and writes it into the
    /// StudentID -1 row. A formula text goes into tooltipPriemerStlpecString.
    /// </summary>
    public void SetPriemerColumn(String columnID)
    {
        // Nech je nastaveny aj tooltip!
        if (tooltipPriemerStlpecString.ContainsKey(columnID))
        {
            tooltipPriemerStlpecString.Remove(columnID);
        }

        // V StlpecniPriemer budeme pocitat sumu priemerov zo znamok
        double StlpecniPriemer = 0;
        int PocetZn = 0;

        // Vlozi na miesto priemru v danom stlpci (s parametrom ColumnID) 
        // priemer znamok v predmete tohto stlpca
        System.Data.DataTable tb = m_DSZnamky.Tables["tZnamky"];
        // The tooltip was already removed, so a missing table or column leaves this column with no
        // tooltip.
        if (tb == null || !tb.Columns.Contains(columnID))
        {
            return;
        }
        DataRow[] rs = tb.Select();
        bool isQueryNulty = false;
        StringBuilder priemerRiadokString = new StringBuilder();

        // Columns whose ID starts with a digit are read as 1..5 grades. Other columns are read as
        // plain numbers.
        bool znamkyMajuVahuAkoVPrednasete = true;
        if (columnID == null || columnID.Length == 0 || !Char.IsDigit(columnID[0]))
            znamkyMajuVahuAkoVPrednasete = false;

        ZnamkyUdalost udalost = null;
        int udalostID = 0;
        // A "#" suffix names an event, e.g. "12#345" gives event 345. Its type then overrides the
        // choice: type 1 reads grades, types 2 and 3 read plain numbers.
        int indexOf = columnID.IndexOf("#");
        if (indexOf > 0)
            udalostID = MainTools.Tools.StrToInt(columnID.Substring(indexOf + 1), 0);
        if (udalostID != 0 && m_udalostiVsetky != null && m_udalostiVsetky.ContainsKey(udalostID))
        {
            udalost = m_udalostiVsetky[udalostID];
        }
        if (udalost != null)
        {
            if (udalost.TypUdalosti == 1)
            {
                znamkyMajuVahuAkoVPrednasete = true;
            }
            else if (udalost.TypUdalosti == 2)
            {
                znamkyMajuVahuAkoVPrednasete = false;
            }
            else if (udalost.TypUdalosti == 3)
            {
                znamkyMajuVahuAkoVPrednasete = false;
            }
        }

        foreach (DataRow r in rs)
        {
            int StudentIDv = (int)r["StudentID"];
            // The -2 row only sets the flag. If its cell reads "Body", the result gets one decimal
            // instead of two.
            if (StudentIDv == -2)
            {
                if (r[columnID].ToString() == "Body")
                {
                    isQueryNulty = true;
                }
                continue;
            }

            if (StudentIDv < 0)
            {
                continue;
            }
            // In certificate view, students whose "p_prospech" is "-" or empty are skipped unless
            // the preference allows them. Attendance columns use their own preference, and the
            // behaviour column never skips anyone.
            if (this.IsPohladVysvedcenie())
            { // neklasifikovanych ziakov do priemeru nezapocitavaj
                bool opt = DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych;
                if (columnID.StartsWith("p_ospravedlnene") || columnID.StartsWith("p_neospravedlnene"))
                    opt = DataFormat.pref_klasifikacia_zapocitat_neklasifikovanych_dochadzka;
                if (!opt && columnID != Const.PREDMET_SPRAVANIE_ID.ToString() && tb.Columns.Contains("p_prospech"))
                {
                    string prospech = r["p_prospech"].ToString();
                    if (prospech == "-" || prospech == "")
                    {
                        continue;
                    }
                }
            }
            try
            {
                if (r[columnID] != DBNull.Value)
                {
                    String re = r[columnID].ToString();
                    if (re != "")
                    {
                        double r_sucet = 0;
                        String[] znamky = ZnamkaMesiac.SplitZnamky(re);
                        int ki = 0;
                        for (int i = 0; i < znamky.Length; i++)
                        {
                            // Empty tokens and single non-digit tokens such as "n" are skipped.
                            // Longer non-numeric tokens reach the parsers and are dropped there.
                            if (znamky[i] == ""
                            || znamky[i].Length == 1 && !Char.IsDigit(znamky[i], 0))
                            {
                                continue;
                            }
                            if (znamkyMajuVahuAkoVPrednasete)
                            {
                                try
                                {
                                    double x = MainTools.Tools.ParseZnamka1az5(znamky[i]);
                                    // A grade that parses to 0 is left out of both the sum and the
                                    // count.
                                    if (x != 0)
                                    {
                                        r_sucet += x;
                                        ki++;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // -1 is the parse-failure default, so a literal value of -1 is
                                // dropped as well.
                                double x = MainTools.Tools.StrToDouble(znamky[i], -1);
                                if (x != -1)
                                {
                                    r_sucet += x;
                                    ki++;
                                }
                            }
                        }
                        // For example, a cell "1 2" gives 1.5. Two students with 1.5 and 3 give
                        // StlpecniPriemer 4.5 and PocetZn 2, so the column average is 2.25.
                        if (ki > 0)
                        {
                            double r_priemer = r_sucet / ki;
                            if (priemerRiadokString.Length > 0) priemerRiadokString.Append("+");
                            priemerRiadokString.Append(MainTools.Tools.DoubleToStr(r_priemer, 1));
                            StlpecniPriemer += r_priemer;
                            PocetZn++;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        // Zapis priemer so zaokruhlovanim 2 desatinne miesta
        // najdi prazny riadok s StudentID = -1
        DataRow[] ff = m_DSZnamky.Tables["tZnamky"].Select("StudentID = -1");
        // Without a -1 result row there is nowhere to write, so the method ends.
        if (ff == null || ff.Length == 0)
        {
            return;
        }

        DataRow vysl = ff[0];
        if (vysl == null)
        {
            return;
        }
        // Outside certificate view, or in single-subject certificate view while m_reg2010cached is
        // off, a result is written only when ExistujeUdalostSingleColumn holds.
        if (!this.IsPohladVysvedcenie() || (!IsVsetkyPredmety() && !MainForm.m_reg2010cached))
        {
            if (!ExistujeUdalostSingleColumn())
            {
                return;
            }
        }
        // A sum of 0 also blanks the result, even when students were counted with averages of 0.
        if (StlpecniPriemer == 0 || PocetZn == 0)
        {
            vysl[columnID] = DBNull.Value;
        }
        else
        {
            double vyslednyPriemer = StlpecniPriemer / PocetZn;
            if (isQueryNulty)
            {
                vyslednyPriemer = m_Form.m_DataFormat.RoundDouble(vyslednyPriemer, 1);
                vysl[columnID] = MainTools.Tools.DoubleToStr(vyslednyPriemer, 1);
            }
            else
            {
                vyslednyPriemer = m_Form.m_DataFormat.RoundDouble(vyslednyPriemer, 2);
                vysl[columnID] = MainTools.Tools.DoubleToStr(vyslednyPriemer, 2);
            }
            String sum = MainTools.Tools.DoubleToStr(StlpecniPriemer, 3);
            // pridaj aj TooltipPriemerStlpecString
            String priemerRiadokString1 = MainTools.Tools.DoubleToStr(vyslednyPriemer, 3) + "=" + sum + "/" + PocetZn;
            if (priemerRiadokString.ToString().IndexOf('+') > 0)
                priemerRiadokString1 = priemerRiadokString1 + "\n" + sum + "=" + priemerRiadokString.ToString();
            tooltipPriemerStlpecString[columnID] = priemerRiadokString1;
        }
    }
}
}
