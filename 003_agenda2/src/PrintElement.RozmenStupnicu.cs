/*
 * Replaces this element with a grading-scale table built from separate cell elements.
 * RozmenStupnicu picks the table kind from the "AP" parameter, the report and the settings, then
 * resolves the grade type, the sex and the rule version. It fills parallel lists of row groups and
 * line counts. From these it emits a title row, header cells and value cells, then calls
 * PridajRamcekAUpravVelkost to frame the table and adjust the section's height bounds.
 * VypocitajSirkyStlpcov shares out the free column width, and GetZnamkaStyle maps a grade type to
 * a style string. The shared counter m_lastGroupFontSizeID is raised once for the header cells and
 * once per row group, so cells that get the same ID form one font-size group.
 */
using System;
using System.Data;
using MainTools;
using ChartFX.Lite;
using DevComponents.DotNetBar;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;


namespace agenda2 {
    public partial class PrintElement {
        /// <summary>
        /// Splits the cell's rect height evenly over riadkov lines, then shrinks the font when the
        /// text has line breaks. The font shrinks only if it is taller than a line, and only by
        /// 20%, never below the line height. With rect height 60 and riadkov 3, rowHeight is 20:
        /// font 30 becomes max(20, 24) = 24, and font 22 becomes 20. When riadkov is 1 or less,
        /// nothing changes.
        /// </summary>
        private void MultiLineBunka(int riadkov, PrintElement bunka) {
            if (riadkov > 1) {
                bunka.rowHeight = bunka.rect.Height/riadkov;
            }
            if (riadkov > 1) {
                // "prop" is matched case-sensitively, but "enter" is checked on the lower-cased
                // value, so both must appear for a cell without real line breaks.
                if (bunka.val.Contains("\r") || bunka.val.Contains("\n") ||
                    ((bunka.val.Contains("prop")) && (bunka.val.ToLower().Contains("enter")))) {

                    if (bunka.fontHeight > bunka.rowHeight) {
                        bunka.fontHeight = Math.Max(bunka.rowHeight, bunka.fontHeight * 0.8f);
                    }
                }
            }
        }


        /// <summary>
        /// Works in place. Zero entries are treated as unset, and the width left after subtracting
        /// all set entries from rect.Width is split equally among them. With width 500 and
        /// [100,0,0,0,0], 400 remains and each zero becomes 100. If no entry is zero, the array is
        /// left unchanged.
        /// </summary>
        private void VypocitajSirkyStlpcov(float[] sirkyStlpcov) {
            int nedefinovaneSirky = 0;
            float usedWidth = rect.Width;
            for (int i = 0; i < sirkyStlpcov.Length; i++) {
                if (sirkyStlpcov[i] == 0)
                    nedefinovaneSirky++;
                else
                    usedWidth -= sirkyStlpcov[i];
            }

            if (nedefinovaneSirky > 0) {
                for (int i = 0; i < sirkyStlpcov.Length; i++) {
                    if (sirkyStlpcov[i] == 0) {
                        sirkyStlpcov[i] = usedWidth / nedefinovaneSirky;
                    }
                }
            }
        }


        /// <summary>
        /// Adds one empty cell over the whole table area as its frame, with thickness HRUBKA
        /// (default 7), on layer 2. If a section is attached, it stores the line count. When the
        /// real height differs from rect.Height by more than 0.1, it moves the section end and
        /// narrows the section's min/max height bounds.
        /// </summary>
        private void PridajRamcekAUpravVelkost(Dictionary<string, string> cmds, int riadkov,float yStart, float skutocnaVyska, GenerickeTlacivo gt, XmlNode sekcia, List<PrintElement> objekty, bool uvazujPovodnyRect) {
            double hrubka = 7;
            if (cmds.ContainsKey("HRUBKA")) {
                hrubka = Tools.StrToDouble(cmds["HRUBKA"], 7);
            }

            PrintElement pEl = PridajTabulkaBunka(rect.X, yStart, rect.Width, skutocnaVyska, "", null, hrubka, this, gt, sekcia, objekty);
            pEl.m_layer = 2;

            if (m_sekcia != null) {
                m_sekcia.m_pocetRiadkov = riadkov;
                float dh = skutocnaVyska - rect.Height;
                if (Math.Abs(dh) > 0.1) {
                    // When uvazujPovodnyRect is set, the section keeps whatever height it had
                    // beyond this element. With PovodnaVyska 150 and rect.Height 120, zmenaVysky
                    // is 30, so the end becomes zaciatok + skutocnaVyska + 30.
                    float zmenaVysky = uvazujPovodnyRect ? (m_sekcia.PovodnaVyska - rect.Height) : 0;
                    m_sekcia.koniec = m_sekcia.zaciatok + skutocnaVyska + zmenaVysky;
                    m_sekcia.vyslednaVyska = m_sekcia.PovodnaVyska;

                    float nMin = 20;
                    float nMax = 200;

                    if (cmds.ContainsKey("MINLINEHEIGHT")) {
                        nMin = (float)Tools.StrToDouble(cmds["MINLINEHEIGHT"], 20);
                    }

                    if (cmds.ContainsKey("MAXLINEHEIGHT")) {
                        nMax = (float)Tools.StrToDouble(cmds["MAXLINEHEIGHT"], 200);
                    }

                    // Bounds scale with the line count: 6 lines with MAXLINEHEIGHT 200 and
                    // zmenaVysky 30 give a max of 1230. A bound of 0 counts as unset. Otherwise a
                    // bound is only lowered, never raised, so repeated calls keep the tightest
                    // value.
                    float max = riadkov * nMax;
                    float maxVyska = (zmenaVysky + max);
                    if (m_sekcia.max == 0 || m_sekcia.max > maxVyska) {
                        m_sekcia.max = maxVyska;
                    }

                    float min = riadkov * nMin;
                    float minVyska = (zmenaVysky + min);
                    if (m_sekcia.min == 0 || m_sekcia.min > minVyska) {
                        m_sekcia.min = minVyska;
                    }
                }
            }
        }



        /// <summary>
        /// Maps a grade type to one of three style strings, with "slovo+rod" as the default. Types
        /// 3, 10, 15 and 18 give "ZUŠ"; types 17, 13, 16, 14, 12, 21 and 20 give "číslo". Type 11
        /// gives "číslo" only when the regulation name contains " 1.", " 2.", " 3." or " 4."; with
        /// a null name it keeps the default.
        /// </summary>
        private string GetZnamkaStyle(int typProspechu, GenerickeTlacivo gt) {
            string strZnamkaSM = "Známka: slovo+rod";
            if (typProspechu == 3) {
                 strZnamkaSM = "Známka: ZUŠ";
            }
            else if (typProspechu == 10) {
                 strZnamkaSM = "Známka: ZUŠ";
            }
            else if (typProspechu == 15) {
                 strZnamkaSM = "Známka: ZUŠ";
            }
            else if (typProspechu == 18) {
                 strZnamkaSM = "Známka: ZUŠ";
            }
            else if (typProspechu == 17) {
                 strZnamkaSM = "Známka: číslo";
            }
            else if (typProspechu == 13) {
                 strZnamkaSM = "Známka: číslo";
            }
            else if (typProspechu == 16) {
                 strZnamkaSM = "Známka: číslo";
            }
            else if (typProspechu == 14) {
                 strZnamkaSM = "Známka: číslo";
            }
            else if (typProspechu == 12) {
                 strZnamkaSM = "Známka: číslo"; 
            }
            else if (typProspechu == 21) {
                 strZnamkaSM = "Známka: číslo"; 
            }
            else if (typProspechu == 20) {
                 strZnamkaSM = "Známka: číslo"; 
            }
            else if (typProspechu == 11 && gt.Settings.m_nazovPredpisu != null) {
                if (gt.Settings.m_nazovPredpisu.Contains(" 1.") ||
                    gt.Settings.m_nazovPredpisu.Contains(" 2.") ||
                    gt.Settings.m_nazovPredpisu.Contains(" 3.") ||
                    gt.Settings.m_nazovPredpisu.Contains(" 4.")) {
                    strZnamkaSM = "Známka: číslo";
                }
            }

            return strZnamkaSM;
        }


        /// <summary>
        /// Returns false without adding cells when the student row is missing, out of range or
        /// deleted, or when a certificate table needs a certificate row and none is found.
        /// Otherwise it adds all cells to objekty and returns true.
        /// </summary>
        private bool RozmenStupnicu(MainForm m_Form, GenerickeTlacivo gt, List<PrintElement> objekty) {
            // The parent section node is captured before OdstrihniSa runs, and this captured node
            // is the one handed to every new cell.
            XmlNode sekcia = m_xml.ParentNode;
            OdstrihniSa();

            // The rule version is 2 when the year ID is exactly "2011", and 3 when it sorts at or
            // after "2012" by String.Compare. For example, "2013" gives 3. Without a year ID, the
            // version stays 1, and checkVerzia is cleared only when the last report is registered
            // as 2011. This disables the font-size grouping further down.
            int verziaPredpisu = 1;
            bool checkVerzia = true;
            if (gt.Settings.m_predpisYearID != null && String.Compare(gt.Settings.m_predpisYearID, "2011") == 0) {
                verziaPredpisu = 2;
            }
            else if (gt.Settings.m_predpisYearID != null && String.Compare(gt.Settings.m_predpisYearID, "2012") >= 0) {
                verziaPredpisu = 3;
            }
            else if (m_Form.m_DataProp.m_lastReport != null && m_Form.m_DataProp.m_lastReport.VerziaRegistrovana == 2011) {
                checkVerzia = false;
            } 

            Dictionary<string, string> cmds = GetParametre();

            PrintElement pElNadpis = GetParameterPrintElement("NADPIS");
            PrintElement pElText = GetParameterPrintElement("TEXT");
            PrintElement pElProp = GetParameterPrintElement("PROP");

            // "AP" must be present: the dictionary indexer throws when the key is missing. The
            // trimmed, lower-cased value selects the table kind below.
            string strJazyk = cmds["AP"].Trim(GenerickeTlacivo.m_trimChars).ToLower();

            float min = 20;
            float max = 200;

            if (cmds.ContainsKey("MINLINEHEIGHT")) {
                min = (float)Tools.StrToDouble(cmds["MINLINEHEIGHT"], 20);
            }

            if (cmds.ContainsKey("MAXLINEHEIGHT")) {
                max = (float)Tools.StrToDouble(cmds["MAXLINEHEIGHT"], 200);
            }

            // Thickness for inner lines in version 3 and above, default 4; version 2 uses a fixed
            // 5 instead.
            double hrubka2 = 4;
            if (cmds.ContainsKey("HRUBKA2")) {
                hrubka2 = Tools.StrToDouble(cmds["HRUBKA2"], 4);
            }


            int nTypProspechu = 0;
            int nPohlavie = 1;

            MainDataSet.StudentRow student = null;
            // For "ZnamkyTabulka" no student row is read, so student stays null, and the sex and
            // certificate lookups below are skipped.
            if (gt.m_baseTable != "ZnamkyTabulka") {
                if (m_Form.GetDataSet().Student.Rows.Count == 0) {
                    return false;
                }
                if (gt.m_rowIDpreCustomizaciu >= m_Form.GetDataSet().Student.Rows.Count) {
                    return false;
                }
                student = (MainDataSet.StudentRow)m_Form.GetDataSet().Student.Rows[gt.m_rowIDpreCustomizaciu];
                if (student == null || student.RowState == DataRowState.Deleted) {
                    return false;
                }
            }

            MainDataSet.VysvedcenieRow vysvedcenie = null;
            bool bMaturita = false;
            bool bZaver = false;
            bool bCelkove = false;
            bool bVysvedcenie = false;
            bool bAbsolventska = false;
            bool bVyucnyList = false;
            // Explicit scale names are tested first. The "maturity" report tab therefore overrides
            // only "absolventská" and the fallback case. Any other value builds a certificate
            // table.
            if (strJazyk == "stupnica záverečná") {
                bZaver = true;
            }
            else if (strJazyk == "stupnica celkové hodnotenie") {
                bCelkove = true;
            }
            else if (strJazyk == "stupnica výučný list") {
                bVyucnyList = true;
            }
            else if (strJazyk == "stupnica maturitná") {
                bMaturita = true;
            }
            else if (m_Form.m_DataProp.m_lastReport != null &&
                     m_Form.m_DataProp.m_lastReport.Tab.ToLower() == "maturity") {
                bMaturita = true;
            }
            else if (strJazyk == "stupnica absolventská") {
                bAbsolventska = true;
            }
            else {
                // Unless a sample (VZOR) is being printed, the certificate row for the student's
                // ID, year and copy must exist, or the method gives up.
                m_Form.m_DataProp.FillReportTable("Vysvedcenie", false);
                if (gt.Settings.m_TlacitVzorHlavickaKomplet != GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR && student != null) {
                    vysvedcenie = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(
                        student.StudentID, student.YearID, student.Kopia);

                    if (vysvedcenie == null) {
                        return false;
                    }
                }

                bVysvedcenie = true;
            }



            // Resolves the grade type in order: certificate value (0 if null), then the settings
            // value when printing a sample or when it is positive. Sex defaults to 1, is read from
            // the student row, and is forced to 0 for samples.
            if (vysvedcenie != null) {
                nTypProspechu = (vysvedcenie.Isp_typprospechNull() ? 0 : vysvedcenie.p_typprospech);
            }

            if (gt.Settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR
                || gt.Settings.m_typProspechu > 0) {
                nTypProspechu = gt.Settings.m_typProspechu;
            }

            if (student != null && !student.Isp_pohlavieNull()) {
                nPohlavie = student.p_pohlavie;
            }

            if (gt.Settings.m_TlacitVzorHlavickaKomplet == GenerickeTlacivoSettings.VzorHlavickaKomplet.VZOR) {
                nPohlavie = 0;
                if (gt.Settings.m_typProspechu != 0) {
                    nTypProspechu = gt.Settings.m_typProspechu;
                }
            }



            // Number of grade columns: 5 by default, 3 for types 3 and 10, and 4 for types 15, 18,
            // 14 and 12. It may later be replaced by the number of overall options.
            int pocetRiadkov = 5;

            // The "číslo" style is mapped back to "slovo+rod", so only "ZUŠ" or "slovo+rod"
            // reaches DataFormat.GetZnamkaStyle.
            string znamkaSM = GetZnamkaStyle(nTypProspechu, gt);
            if (znamkaSM == "Známka: číslo") {
                znamkaSM = "Známka: slovo+rod";
            }

            if (nTypProspechu == 3) {
                pocetRiadkov = 3;
            } else if (nTypProspechu == 10) {
                pocetRiadkov = 3;
            } else if (nTypProspechu == 15) {
                pocetRiadkov = 4;
            } else if (nTypProspechu == 18) {
                pocetRiadkov = 4;
            } else if (nTypProspechu == 14) {
                pocetRiadkov = 4;
            } else if (nTypProspechu == 12) {
                pocetRiadkov = 4;
            }

            string cEnter = "\r\n";
            string cDelif = " - ";

            bool bSpravanie = (gt.Settings.Spravanie && bVysvedcenie);
            bool bSlovne = false;
            bool bProspech = true;
            bool bCisla = false;
            bool bProspechTyp = true;
            bool bKabinetank = false;

            // Chooses which row groups appear. Maturita shows grades plus a digit column without
            // an overall group. Final and graduate tables show grades and the overall group.
            // Overall and apprenticeship tables show only the overall group. Certificates add the
            // verbal group by grade type and digits unless m_bStupnicaBezCisla is set.
            if (bMaturita) {
                bProspech = true;
                bCisla = true;
                bProspechTyp = false;
            } else if (bZaver || bAbsolventska) {
                bProspech = true;
                bProspechTyp = true;
            } else if (bCelkove || bVyucnyList) {
                bProspech = false;
                bProspechTyp = true;
            } else if (bVysvedcenie) {
                bSlovne = ZnamkyDataGrid.MaTypProspechuSlovneHodnotenie(nTypProspechu);
                bCisla = true;

                if (gt.Settings.m_bStupnicaBezCisla) {
                    bCisla = false;
                }
            }

            if (bSpravanie && ZnamkyDataGrid.MaTypProspechuSpravanie(nTypProspechu) == false) {
                bSpravanie = false;
            }

            // Certificates take their overall options from the grade type, maturita, final and
            // overall tables from type 2, and apprenticeship and graduate tables from a fixed
            // three-item list.
            string[] prospechMoznosti = null;
            if (bVysvedcenie) {
                prospechMoznosti = DataFormat.GetProspechMoznosti(nTypProspechu);
            } else if (bMaturita || bZaver || bCelkove) {
                prospechMoznosti = DataFormat.GetProspechMoznosti(2);
            } else if (bVyucnyList || bAbsolventska) {
                prospechMoznosti = new string[] { "PV", "PVD", "P" };
            }

            if (bProspechTyp) {
                if (prospechMoznosti == null || prospechMoznosti.Length == 0) {
                    bProspechTyp = false;
                }
            }

            // The extra overall group (bKabinetank) exists only for types 20 and 21 under version
            // 2 or later, and only when the normal overall group survived the options check.
            if (bProspechTyp && verziaPredpisu >= 2) {
                if (nTypProspechu == 20 || nTypProspechu == 21) {
                    bKabinetank = true;
                }
            }

            if (bVysvedcenie) {
                if (nTypProspechu == 14 || nTypProspechu == 12) {
                    bProspech = false;
                }
            }

            // pocetStlpcov counts vertical line units, not columns, and later divides rect.Height
            // into rowHeight. The certificate title takes one unit, or two when there are at least
            // two languages from version 2. Every other group takes one unit per language. Overall
            // groups take two per language when the first option is "PV" or "PVD". Version 1 with
            // digits adds one unit. With two languages, the title, behaviour, grades and a
            // one-line overall group give 2+2+2+2 = 8.
            int pocetStlpcov = 0;
            int pocetJazykovStupnica = 1;
            if (bVysvedcenie) {
                if (verziaPredpisu >= 2 && gt.Langs.Length >= 2) {
                    pocetJazykovStupnica++;
                }

                pocetStlpcov += pocetJazykovStupnica;
            }

            int pocetJazykov = gt.Settings.m_langs.Length;
            if (bSpravanie) {
                pocetStlpcov += pocetJazykov;
            }

            if (bSlovne) {
                pocetStlpcov += pocetJazykov;
            }

            if (bProspech) {
                pocetStlpcov += pocetJazykov;
                if (bCisla && verziaPredpisu == 1) {
                    pocetStlpcov += 1;
                }
            }

            bool bDvojRiadkovaCelkovaZnamka = false;
            if (bProspechTyp && prospechMoznosti != null && prospechMoznosti.Length > 0) {
                if (prospechMoznosti[0] == "PV" || prospechMoznosti[0] == "PVD") {
                    bDvojRiadkovaCelkovaZnamka = true;
                }
                pocetStlpcov += pocetJazykov * (bDvojRiadkovaCelkovaZnamka ? 2 : 1);
            }

            if (bKabinetank) {
                pocetStlpcov += pocetJazykov * (bDvojRiadkovaCelkovaZnamka ? 2 : 1);
            ;}

            // Integer division tests whether little besides the first group exists. If so, the
            // grade columns follow the number of overall options. With one language, 2 units pass
            // because 1/1 = 1, and 3 fail. With two languages, 4 pass because 3/2 = 1, and 5 fail.
            if (pocetJazykov > 0 && (pocetStlpcov - 1)/pocetJazykov <= 1) {
                if (bProspechTyp && prospechMoznosti != null) {
                    pocetRiadkov = prospechMoznosti.Length;
                }
            }

            // Column 0 holds the group labels and columns 1..pocetRiadkov the values. The label
            // column defaults to a quarter of the width, or a fifth with an overall group.
            // SIRKATEXT sets it as a percentage, default 25 if unparsable, clamped to 0–100%. For
            // example, "30%" on width 600 gives 180, and VypocitajSirkyStlpcov splits the
            // remaining 420 among the value columns.
            int nStlpcov = pocetRiadkov + 1;
            float[] sirkyStlpcov = new float[nStlpcov];
            for (int i = 0; i < sirkyStlpcov.Length; i++) { 
                sirkyStlpcov[i] = 0;
            }

            sirkyStlpcov[0] = rect.Width / 4;
            if (bProspechTyp) {
                sirkyStlpcov[0] = rect.Width / 5;
            }

            if (cmds.ContainsKey("SIRKATEXT")) {
                string strPomer = cmds["SIRKATEXT"].Trim();
                double dPomer = Tools.StrToDouble(strPomer.Trim(new char[]{'%'}).Trim(), 25);
                dPomer /= 100;

                dPomer = Math.Max(0, Math.Min(1, dPomer));
                sirkyStlpcov[0] = (float)(rect.Width * dPomer);
            }

            VypocitajSirkyStlpcov(sirkyStlpcov);


            // Each hodnoty entry is one row group. Index 0 is its label and 1..pocetRiadkov are
            // its cell texts; riadkyNa holds the group's line units at the same index. A null
            // label means the group shares the label cell of the group before it.
            float yObsah = rect.Top;
            int nAktualnyRiadok = 0;
            List<string[]> hodnoty = new List<string[]>();
            List<int> riadkyNa = new List<int>();

            if (bSpravanie) {
                string[] zaciatok = new string[pocetRiadkov + 1];

                string nadpis = "Správanie";
                if (verziaPredpisu >= 2) {
                    nadpis = "Hodnotenie správania";
                }

                // Per grade, one text is taken for each language, and a language's text is
                // appended on a new line only when it differs from the text collected so far. A
                // result equal to the bare grade number is blanked, so it later prints as "---" or
                // ends the row in version 2+.
                zaciatok[0] = ViacJazycnyString(gt, nadpis, cEnter);

                hodnoty.Add(zaciatok);
                riadkyNa.Add(pocetJazykov);

                for (int rIndex = 1; rIndex <= pocetRiadkov; rIndex++) {
                    string popis = "";

                    foreach (string jazyk in gt.Settings.m_langs) {
                        string spravanieSM =
                            DataFormat.GetZnamkaSpravanieStyle(rIndex, "Známka: správanie-slovo", "p_spravanie" + jazyk, nTypProspechu);
                        if (popis == "") {
                            popis = spravanieSM;
                        }
                        else if (popis != spravanieSM) {
                            popis += cEnter + spravanieSM;
                        }
                    }

                    if (popis == rIndex.ToString()) {
                        popis = "";
                    }

                    zaciatok[rIndex] = popis;
                }
            }

            // The global verbal style is switched to "vysledky" for this group only and restored
            // at the end of the block. Grade type 12 is passed to every lookup here.
            if (bSlovne) {
                string strStyl = DataFormat.pref_vysvedcenie_slovne_styl;
                DataFormat.pref_vysvedcenie_slovne_styl = "vysledky";

                string[] zaciatok = new string[pocetRiadkov + 1];

                string nadpis = "Slovné hodnotenie";
                if (verziaPredpisu >= 2) {
                    nadpis = "Hodnotenie prospechu";
                }

                zaciatok[0] = ViacJazycnyString(gt, nadpis, cEnter);

                hodnoty.Add(zaciatok);
                riadkyNa.Add(pocetJazykov);

                for (int rIndex = 1; rIndex <= pocetRiadkov; rIndex++) {
                    string popis = "";

                    foreach (string jazyk in gt.Settings.m_langs) {
                        string strZnamka = DataFormat.GetZnamkaStyle(m_Form, rIndex, znamkaSM, nPohlavie, "p_znamka" + jazyk, 12);

                        if (popis == "") {
                            popis = strZnamka;
                        }
                        else if (popis != strZnamka) {
                            popis += cEnter + strZnamka;
                        }
                    }

                    if (popis == rIndex.ToString()) {
                        popis = "";
                    }

                    zaciatok[rIndex] = popis;
                }

                DataFormat.pref_vysvedcenie_slovne_styl = strStyl;
            }

            if (bProspech) {
                string[] zaciatok = new string[pocetRiadkov + 1];

                string nadpis = "Stupne prospechu";
                if (verziaPredpisu >= 2) {
                    nadpis = "Hodnotenie prospechu";
                }

                // PROSPECH_TEXT overrides the label. In version 2+ the default label equals the
                // verbal group's label, which lets the two merge below.
                if (cmds.ContainsKey("PROSPECH_TEXT")) {
                    nadpis = cmds["PROSPECH_TEXT"];
                }

                zaciatok[0] = ViacJazycnyString(gt, nadpis, cEnter);

                hodnoty.Add(zaciatok);
                riadkyNa.Add(pocetJazykov);

                for (int rIndex = 1; rIndex <= pocetRiadkov; rIndex++) {
                    string popis = "";

                    foreach (string jazyk in gt.Settings.m_langs) {
                        string znamkaSM2 = DataFormat.GetZnamkaStyle(m_Form, rIndex, znamkaSM, nPohlavie, "p_znamka" + jazyk, nTypProspechu);
                        if (popis == "") {
                            popis = znamkaSM2;
                        }
                        else if (popis != znamkaSM2) {
                            popis += cEnter + znamkaSM2;
                        }

                        // In version 2+, the grade number is appended as " (n)" after each
                        // language's text whenever that text is not already the number.
                        if (verziaPredpisu >= 2 && znamkaSM2 != rIndex.ToString()) {
                            popis += " (" + rIndex.ToString() + ")";
                        }
                    }

                    if (popis == rIndex.ToString()) {
                        popis = "";
                    }

                    zaciatok[rIndex] = popis;
                }

                // Version 1 with digits adds a one-unit group of plain numbers 1..n with a null
                // label, so it sits under the grades label cell.
                if (bCisla && verziaPredpisu == 1) {
                    zaciatok = new string[pocetRiadkov + 1];
                    zaciatok[0] = null;

                    hodnoty.Add(zaciatok);
                    riadkyNa.Add(1);

                    for (int rIndex = 1; rIndex <= pocetRiadkov; rIndex++) {
                        zaciatok[rIndex] = rIndex.ToString();
                    }
                }
                else if (verziaPredpisu >= 2) {
                    if (bSlovne) {
                        //na 1-5 najskor idu stupne, potom slovne hodnotenie
                        string[] zacSlovom = hodnoty[hodnoty.Count - 1];
                        hodnoty.RemoveAt(hodnoty.Count - 1);
                        hodnoty.Insert(hodnoty.Count - 1, zacSlovom);

                        int r = riadkyNa[riadkyNa.Count - 1];
                        riadkyNa.RemoveAt(riadkyNa.Count - 1);
                        riadkyNa.Insert(riadkyNa.Count - 1, r);

                        if (hodnoty[hodnoty.Count - 1][0] == hodnoty[hodnoty.Count - 2][0]) {
                            hodnoty[hodnoty.Count - 1][0] = null;
                        }
                    }
                }
            }

            // Empty prefix put before the bracketed parts and the continued Hungarian label.
            string prospechPrefix = "";

            if (bKabinetank) {
                string[] zaciatok = new string[pocetRiadkov + 1];

                // For types 20 and 21, each language's scale key is wrapped in brackets on its own
                // line. With two languages, "H1\r\nH2\r\n(S1)\r\n(S2)" is reordered to
                // "H1\r\n(S1)\r\nH2\r\n(S2)" so each bracket follows its own label. The reorder
                // happens only when exactly four lines result.
                string strPV = ViacJazycnyString(gt, "Celkové hodnotenie", cEnter);
                if (nTypProspechu == 20) {
                    strPV = strPV + cEnter + prospechPrefix + "(" +
                            ViacJazycnyString(gt, verziaPredpisu >= 3 ? "stupnica_pripravny_prvy_13" : "stupnica_pripravny_prvy", ")\r\n" + prospechPrefix + "(") + ")";
                    if (gt.Langs.Length >= 2) {
                        string[] tokens = Tools.Split(strPV, "\r\n");
                        if (tokens.Length == 4) {
                            strPV = tokens[0] + "\r\n" + tokens[2] + "\r\n" + tokens[1] + "\r\n" + tokens[3];
                        }
                    }

                }
                else if (nTypProspechu == 21) {
                    strPV = strPV + cEnter + prospechPrefix + "(" +
                            ViacJazycnyString(gt, verziaPredpisu >= 3 ? "stupnica_1_13" : "stupnica_1", ")\r\n" + prospechPrefix + "(") + ")";
                    if (gt.Langs.Length >= 2) {
                        string[] tokens = Tools.Split(strPV, "\r\n");
                        if (tokens.Length == 4) {
                            strPV = tokens[0] + "\r\n" + tokens[2] + "\r\n" + tokens[1] + "\r\n" + tokens[3];
                        }
                    }
                }

                zaciatok[0] = strPV;

                hodnoty.Add(zaciatok);
                riadkyNa.Add(pocetJazykov * (bDvojRiadkovaCelkovaZnamka ? 2 : 1));

                // Cell texts come from the type-16 option list, not from prospechMoznosti.
                // Positions beyond that list stay empty.
                string[] mozne = DataFormat.GetProspechMoznosti(16);
                for (int rIndex = 1; rIndex <= pocetRiadkov; rIndex++) {
                    string popis = "";
                    if (mozne != null && mozne.Length >= rIndex) {
                        string strZanam = DataFormat.GetProspechStringLongFromShort(mozne[rIndex - 1], 0, 16);
                        foreach (string jazyk in gt.Settings.m_langs) {
                            string prelozene = DataFormat.TranslateProspechJazyk(strZanam, jazyk, 1);
                            
                            // From version 3, a line break is put after "(a)" when a space follows
                            // it and it is neither at the start nor near the end. "X(a) Y" becomes
                            // "X(a)\r\nY". Every "(a)" is then replaced by a prop tag.
                            if (verziaPredpisu >= 3) {
                                int nPos = prelozene.IndexOf("(a)");
                                if (nPos > 0 && nPos < prelozene.Length - 4 && prelozene[nPos + 3] == ' ') {
                                    prelozene = prelozene.Substring(0, nPos + 3) + "\r\n" + prelozene.Substring(nPos + 3).Trim(); ;
                                }
                            }

                            prelozene = prelozene.Replace("(a)", "<prop>rod->zatvorka_a</prop>");
                            if (popis == "") {
                                popis = prelozene;
                            }
                            else if (popis != prelozene) {
                                popis = popis + cEnter + prelozene;
                            }
                        }
                    }

                    zaciatok[rIndex] = popis;
                }
            }

            if (bProspechTyp) {
                string[] zaciatok = new string[pocetRiadkov + 1];

                string strPV = ViacJazycnyString(gt, "Celkové hodnotenie", cEnter);
                // For type 21 with the extra group present, this label also gets its bracketed
                // scale key and the same two-language reordering.
                if (nTypProspechu == 21) {
                    if (bKabinetank) {
                        strPV = strPV + cEnter + prospechPrefix + "(" +
                                ViacJazycnyString(gt, verziaPredpisu >= 3 ? "stupnica_2_4_13" : "stupnica_2_4", ")\r\n" + prospechPrefix + "(") + ")";
                        if (gt.Langs.Length >= 2) {
                            string[] tokens = Tools.Split(strPV, "\r\n");
                            if (tokens.Length == 4) {
                                strPV = tokens[0] + "\r\n" + tokens[2] + "\r\n" + tokens[1] + "\r\n" + tokens[3];
                            }
                        }
                    }
                }

                zaciatok[0] = strPV;

                hodnoty.Add(zaciatok);
                riadkyNa.Add(pocetJazykov * (bDvojRiadkovaCelkovaZnamka ? 2 : 1));

                for (int rIndex = 1; rIndex <= pocetRiadkov; rIndex++) {
                    string popis = "";
                    // Option i fills column i. If there are fewer options than columns, the
                    // remaining cells stay empty.
                    if (prospechMoznosti != null && prospechMoznosti.Length >= rIndex) {
                        string strZanam = DataFormat.GetProspechStringLongFromShort(prospechMoznosti[rIndex - 1], 0, nTypProspechu);
                        foreach (string jazyk in gt.Settings.m_langs) {
                            string prelozene = DataFormat.TranslateProspechJazyk(strZanam, jazyk, 1);

                            if (verziaPredpisu >= 3) {
                                int nPos = prelozene.IndexOf("(a)");
                                if (nPos > 0 && nPos < prelozene.Length - 4 && prelozene[nPos + 3] == ' ') {
                                    prelozene = prelozene.Substring(0, nPos + 3) + "\r\n" + prelozene.Substring(nPos + 3).Trim(); ;
                                }
                            }

                            prelozene = prelozene.Replace("(a)", "<prop>rod->zatvorka_a</prop>");
                            if (popis == "") {
                                popis = prelozene;
                            }
                            else if (popis != prelozene) {
                                popis += cEnter;
                                popis += prelozene;
                            }
                        }
                    }

                    zaciatok[rIndex] = popis;
                }
            }

            // Only for SK followed by UKR, RSN or RUS: each two-line text gets "{1250}" on its
            // first line and "{1251}" on its second line, which is passed through FixCodePage.
            // Texts already holding "{1251}" and texts without exactly two lines are left as they
            // are.
            if (gt.Settings.m_langs.Length == 2 && gt.Settings.m_langs[0] == "SK") {
                if (gt.Settings.m_langs[1] == "UKR" || gt.Settings.m_langs[1] == "RSN" || gt.Settings.m_langs[1] == "RUS") {
                    foreach (string[] h in hodnoty) {
                        for (int i = 0; i < h.Length; i++) {
                            if (h[i] != null && !h[i].Contains("{1251}")) {
                                string[] hh = Tools.Split(h[i], cEnter);
                                if (hh.Length == 2) {
                                    h[i] = "{1250}" + hh[0] + cEnter + "{1251}" + DataProp.FixCodePage(hh[1], "UNIVERZAL").Replace("{1251}", "");
                                }
                            }
                        }
                    }
                }
            }

            // All label cells share this font-size group ID; value cells get a new ID per group
            // below.
            m_lastGroupFontSizeID++;
            int stupnicaFontSizeID = m_lastGroupFontSizeID;

            // Height of one line unit, clamped to the min/max parameters. With rect.Height 240 and
            // 8 units it is 30; with 100 and 8 units, 12.5 rises to 20.
            float rowHeight = rect.Height / pocetStlpcov;
            if (rowHeight < min) {
                rowHeight = min;
            }

            if (rowHeight > max) {
                rowHeight = max;
            }

            PrintElement stupnica = null;
            if (bVysvedcenie) {
                // The certificate title spans one row per scale language, and the languages are
                // joined with " - ".
                stupnica = PridajTabulkaRiadok(ref yObsah, rowHeight * pocetJazykovStupnica, ViacJazycnyString(gt, bMaturita || bCelkove ? "Stupnica hodnotenia" : "Stupnice hodnotenia", cDelif), hrubka2, pElNadpis, gt, sekcia, objekty);

                stupnica.vAlign = "2";
                stupnica.hAlign = "2";
            }

            for (int rIndex = 0; rIndex < hodnoty.Count; rIndex++) {
                string[] row = (string[])hodnoty[rIndex];

                if (row[0] != null) {
                    int vQ = 1;
                    int riadkov = riadkyNa[rIndex];
                    // A label cell grows over every following group with a null label. Grades (2
                    // units) followed by the digit group (1 unit) give a label 3 units high.
                    while ((rIndex + vQ < hodnoty.Count) && ((string[])hodnoty[rIndex + vQ])[0] == null) {
                        riadkov += riadkyNa[rIndex + vQ];
                        vQ++;
                    }

                    stupnica = PridajTabulkaBunkaDoRiadku(ref nAktualnyRiadok, ref yObsah, 1, sirkyStlpcov, rowHeight * riadkov, row[0], null, pElText, gt, sekcia, objekty);
                    stupnica.vAlign = "2";
                    stupnica.hAlign = "0";

                    if (verziaPredpisu >= 2) {
                        if (verziaPredpisu >= 3) {
                            stupnica.SetCiara(2, hrubka2, gt);
                            stupnica.SetCiara(3, hrubka2, gt);
                        }
                        else {
                            stupnica.SetCiara(2, 5, gt);
                            stupnica.SetCiara(3, 5, gt);
                        }
                    }

                    // In version 2+, label cells spanning at least two units and at least three
                    // font heights tall are adjusted. One Hungarian label is split over two lines.
                    // rowHeight is raised to the font height and then cut back if all '\n' lines
                    // would not fit. With a height of 60, font 25 and 3 lines, 25 becomes 20.
                    if (verziaPredpisu >= 2 && 
                        riadkov >= 2 && 
                        stupnica.rect.Height >= stupnica.fontHeight * 3) {

                        if (stupnica.val.EndsWith("A tanulmányi előmenetel értékelése")) {
                            stupnica.val = stupnica.val.Substring(0, stupnica.val.Length - "A tanulmányi előmenetel értékelése".Length) + "A tanulmányi\r\n" + prospechPrefix + "előmenetel értékelése";
                        }

                        //bunka je vysoka na 1 riadok + navyse este nieco a nieje natolko vysoka na dalsi text
                        //tu netreba este roztahovat velkost fontu, staci zvacsit vysku riadku
                        if (stupnica.rowHeight > 0 && stupnica.rowHeight < stupnica.fontHeight) {
                            stupnica.rowHeight = stupnica.fontHeight;
                            string strValHeight = stupnica.val;
                            string[] ridky = strValHeight.Split('\n');

                            if (ridky.Length * stupnica.rowHeight > stupnica.rect.Height) {
                                stupnica.rowHeight = stupnica.rect.Height / ridky.Length;
                            }
                        }
                    }

                    // Font grouping is skipped only when the version is 1 and checkVerzia was
                    // cleared.
                    if (verziaPredpisu >= 2 || checkVerzia) {
                        stupnica.m_nGroupFontSizeID = stupnicaFontSizeID;
                    }
                }
                else {
                    // A group with a null label adds no label cell, so the counter passed to
                    // PridajTabulkaBunkaDoRiadku advances by one in place of that cell.
                    nAktualnyRiadok += 1;
                }

                // Version 1 draws all pocetRiadkov value cells with the shared widths. Version 2+
                // draws only the leading non-empty values, stopping at the first "" or "---", and
                // divides the rest of the width evenly among them. With width 600, label 150 and 3
                // values, each value cell is 150 wide.
                int pocetPosunovanychStlpcov = pocetRiadkov;
                float[] sirky = sirkyStlpcov;
                if (verziaPredpisu >= 2) {
                    pocetPosunovanychStlpcov = 0;
                    for (int i = 1; i <= pocetRiadkov; i++) {
                        string hodnota = row[i];
                        if (hodnota == "" || hodnota == "---")
                            break;
                        pocetPosunovanychStlpcov++;
                    }

                    sirky = new float[pocetPosunovanychStlpcov + 1];
                    sirky[0] = sirkyStlpcov[0];
                    for (int i = 1; i <= pocetPosunovanychStlpcov; i++) {
                        sirky[i] = (rect.Width - sirkyStlpcov[0]) / pocetPosunovanychStlpcov;
                    }
                }

                m_lastGroupFontSizeID++;
                int stupnica2FontSizeID = m_lastGroupFontSizeID;

                for (int hodColumn = 1; hodColumn <= pocetPosunovanychStlpcov; hodColumn++) {
                    string cellValue = row[hodColumn];
                    // Empty texts print as "---"; in version 2+ none reach here because the count
                    // stops before them.
                    if (cellValue == "") {
                        cellValue = "---";
                    }

                    // Value cells use their own group's height, not the merged label height.
                    stupnica = PridajTabulkaBunkaDoRiadku(ref nAktualnyRiadok, ref yObsah, 1, sirky, rowHeight * riadkyNa[rIndex], cellValue, null, pElProp, gt, sekcia, objekty);
                    stupnica.vAlign = "2";
                    stupnica.hAlign = "2";
                    stupnica.m_print = 2;
                    // Groups taller than one unit per language, the two-line overall groups, wrap
                    // their text. They also drop a leading "?#" and default rowHeight to 80% of
                    // the unit height.
                    if (riadkyNa[rIndex] > pocetJazykov) {
                        stupnica.wrapText = true;
                        if (stupnica.val != null && stupnica.val.StartsWith("?#")) {
                            stupnica.val = stupnica.val.Substring(2);
                        }

                        if (stupnica.rowHeight == 0) {
                        stupnica.rowHeight = rowHeight * 0.8f;
                    }
                    }

                    if (verziaPredpisu >= 3) {
                        stupnica.SetCiara(2, hrubka2, gt);
                    }
                    else if (verziaPredpisu >= 2) {
                        stupnica.SetCiara(2, 5, gt);
                    }

                    if (verziaPredpisu >= 2 || checkVerzia) {
                        stupnica.m_nGroupFontSizeID = stupnica2FontSizeID;
                    }

                    // In version 2+, groups of four or more units get rowHeight raised to the font
                    // height when it is set but smaller.
                    if (verziaPredpisu >= 2 && riadkyNa[rIndex] >= 4 && stupnica.rowHeight > 0 && stupnica.rowHeight < stupnica.fontHeight) {
                        stupnica.rowHeight = stupnica.fontHeight;
                    }
                }
            }

            // The frame height is the clamped unit height times the unit count, so it differs from
            // rect.Height whenever clamping happened. With the 12.5-to-20 example over 8 units,
            // the frame is 160 instead of 100, and the section grows.
            PridajRamcekAUpravVelkost(cmds, pocetStlpcov, rect.Top, pocetStlpcov * rowHeight, gt, sekcia, objekty, true);

            return true;
        }
    }
}
