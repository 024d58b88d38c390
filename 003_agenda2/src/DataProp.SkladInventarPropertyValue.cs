/*
 * Turns the main window's current view and grid selection into a list of selected record keys, and
 * turns report property names into display strings for attendance, arrivals, companies, inventory,
 * rights, textbook stock, library and several student-linked rows. ParseGridSelection first sets
 * the key column spec, table and user label from m_Form's current view, then fills m_SelectedIDs
 * from the visible grid, joining composite keys with '#'. Most Get...PropertyValue getters follow
 * one pattern: return empty for a null row, call FillReportTable for their table, split the
 * property with ParseProperty, and pass a table-prefixed property to the related record's getter.
 * They then handle a few computed names and otherwise return the raw column text. Price properties
 * go through DataFormat's conversion and rounding helpers, which read the koruny/euro preference
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MainTools;

namespace agenda2
{
    public partial class DataProp
    {
        /// <summary>
        /// Rebuilds the selection on every call. preferujTabulku only matters where a view can
        /// offer more than one table: the komisionálna skúška, archive and prijímačky grids, známky
        /// and platby. The key spec in m_SelectedID is either one column name or several joined by
        /// '#', and the second half of the method reads exactly those columns from each selected
        /// row.
        /// </summary>
        public void ParseGridSelection(string preferujTabulku)
        {
            // Cleared first so that a call which collects nothing, or whose collection throws
            // inside a swallowed block, leaves an empty or partial list rather than keys from the
            // previous selection.
            m_SelectedIDs.Clear();

            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_GRID)
            {
                // For the generic grid the key spec, user label and table come from the definition
                // of the current pohlad. The three checks below replace them only when the caller
                // prefers a specific table and the matching grid is shown.
                m_SelectedID = m_Form.m_DataDef.GetIDStrForPohlad(m_Form.m_AktPohladFile, true);
                m_SelectedIDStrUser = m_Form.m_DataDef.GetIDStrUserForPohlad(m_Form.m_AktPohladFile, true);
                m_SelectedTable = m_Form.m_DataDef.GetTableIDForPohlad(m_Form.m_AktPohladFile, true);

                if (m_Form.m_currentGrid == Const.CONST_GRID_KOMISIONALNA_SKUSKA && preferujTabulku == "KomisionalnaSkuska")
                {
                    // Composite key: for a row with StudentID 15, PredmetID 3 and polrok 1, the
                    // collection step below produces the string "15#3#1".
                    m_SelectedID = "StudentID#PredmetID#polrok"; 
                    m_SelectedIDStrUser = "Komisionálna skúška";
                    m_SelectedTable = "KomisionalnaSkuska";
                }
                if (m_Form.m_currentGrid == Const.CONST_GRID_ARCHIV && preferujTabulku == "Student")
                {
                    m_SelectedID = "StudentID";
                    m_SelectedIDStrUser = "Študent";
                    m_SelectedTable = "Student";
                }
                if (m_Form.m_currentGrid == Const.CONST_GRID_PRIJIMACKY && preferujTabulku == "Primacky")
                {
                    m_SelectedID = "StudentID#PrimacieSkuskyID";
                    m_SelectedIDStrUser = "Prijímacie skúšky";
                    m_SelectedTable = "Primacky";
                }
            }
            else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV)
            {
                m_SelectedID = "StudentID";
                m_SelectedIDStrUser = "Študent";
                m_SelectedTable = "Student";
            }
            else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV)
            {
                m_SelectedID = "UcitelID";
                m_SelectedIDStrUser = "Učiteľ";
                m_SelectedTable = "Ucitel";
            }
            else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
            {
                // In the známky view any preference other than "Student" selects the class table.
                if (preferujTabulku == "Student")
                {
                    m_SelectedID = "StudentID";
                    m_SelectedIDStrUser = "Študent";
                    m_SelectedTable = "Student";
                }
                else
                {
                    m_SelectedID = "TriedaID";
                    m_SelectedIDStrUser = "Trieda";
                    m_SelectedTable = "Trieda";
                }
            }
            else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV)
            {
                // When preferujTabulku is not "Platba" nothing is assigned here, so m_SelectedID,
                // m_SelectedIDStrUser and m_SelectedTable keep the values from the previous call.
                if (preferujTabulku == "Platba")
                {
                    m_SelectedID = "PlatbaID";
                    m_SelectedIDStrUser = "Platba";
                    m_SelectedTable = "Platba";
                }
            }
            else
            {
                // An empty key spec makes the collection step below do nothing, so m_SelectedIDs
                // stays empty for these views.
                m_SelectedID = "";
                m_SelectedIDStrUser = "";
                m_SelectedTable = "";
            }

            // Called here with the newly chosen table and an empty list, and again at the end once
            // m_SelectedIDs has been filled.
            BuildSelectionPopis();

            if (m_SelectedID != "")
            {
                if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZNAMKY)
                {
                    try
                    {
                        if (m_SelectedTable == "Student")
                        {
                            // The známky grid is read by position: column 0 holds the student ID
                            // and column 1 the kopia. The casts throw if a cell is not a boxed
                            // int, and the empty catch below then leaves the list empty.
                            int row = m_Form.GetDataGridZnamky().CurrentRowIndex;
                            int studentID = (int)m_Form.GetDataGridZnamky()[row, 0];
                            if (studentID > 0)
                            {
                                int kopia = (int)m_Form.GetDataGridZnamky()[row, 1];
                                // A non-negative kopia switches to the composite key. Student 42
                                // with kopia 0 is added as the string "42#0", while a negative
                                // kopia adds the plain int 42.
                                if (kopia >= 0 && m_SelectedID == "StudentID")
                                    m_SelectedID += "#Kopia";
                                if (m_SelectedID == "StudentID")
                                    m_SelectedIDs.Add(studentID);
                                else if (m_SelectedID == "StudentID#Kopia")
                                    m_SelectedIDs.Add(studentID + "#" + kopia);
                            }
                        }
                        else if (m_SelectedTable == "Trieda")
                        {
                            // Only a positive class ID counts as a selection; zero or a negative
                            // value adds nothing.
                            int triedaID = m_Form.GetSelectedTrieda();
                            if (triedaID > 0)
                                m_SelectedIDs.Add(triedaID);
                        }
                    }
                    catch
                    {
                    }
                }
                else if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_PLATBY_STUDENTOV)
                {
                    try
                    {
                        if (m_SelectedTable == "Platba")
                        {
                            // Same positive-ID rule as for triedy: zero or a negative value leaves
                            // the list empty.
                            int ID = m_Form.GetSelectedKruzokOrPlatba();
                            if (ID > 0)
                                m_SelectedIDs.Add(ID);
                        }
                    }
                    catch
                    {
                    }
                }
                else //ak nie znamky
                {
                    if (m_Form.GetMainGrid() != null)
                    {
                        // A plain StudentID key becomes StudentID#Kopia when the grid's current
                        // table has a Kopia column, so separate copies of one student give
                        // separate keys.
                        if (m_SelectedID == "StudentID" && m_Form.GetMainGrid().CurrentTable.Columns.Contains("Kopia"))
                            m_SelectedID += "#Kopia";

                        List<Janus.Windows.GridEX.GridEXSelectedItem> selected = new List<Janus.Windows.GridEX.GridEXSelectedItem>(); //selected, ktore su riadky
                        // Only Record rows are kept, so group headers, totals and other non-data
                        // rows in the selection never produce keys.
                        foreach (Janus.Windows.GridEX.GridEXSelectedItem it in m_Form.GetMainGrid().SelectedItems)
                        {
                            if (it != null && it.RowType == Janus.Windows.GridEX.RowType.Record)
                                selected.Add(it);
                        }

                        foreach (Janus.Windows.GridEX.GridEXSelectedItem i in selected)
                        {
                            Janus.Windows.GridEX.GridEXRow item = null;
                            try
                            {
                                item = i.GetRow();
                            }
                            catch (Exception ex) //some grids contain empty row, which will cause this error in Janus component
                            {
                                Console.WriteLine(ex.ToString());
                            }
                            // A row whose GetRow failed is skipped after logging; the other
                            // selected rows are still collected.
                            if (item != null)
                            {
                                System.Data.DataRowView row = ((System.Data.DataRowView)(item.DataRow));
                                if (row != null && row.Row != null)
                                {
                                    if (m_SelectedID.Contains("#")) //ak je to kombinovane ID
                                    {
                                        // Each part of the key spec names a column of the bound
                                        // DataRow. The values are joined in spec order with '#',
                                        // so StudentID#Kopia on a row holding 42 and 1 gives
                                        // "42#1".
                                        String[] cols = m_SelectedID.Split('#');
                                        StringBuilder ID = new StringBuilder();
                                        for (int j = 0; j < cols.Length; j++)
                                        {
                                            String s = row.Row[cols[j]].ToString();
                                            if (j > 0)
                                                ID.Append('#');
                                            ID.Append(s);
                                        }
                                        m_SelectedIDs.Add(ID.ToString());
                                    }
                                    else
                                    {
                                        String ss = m_SelectedID;
                                        if (!row.Row.Table.Columns.Contains(m_SelectedID) && m_SelectedID == "StudentID" && row.Row.Table.Columns.Contains("p_id")) //pre klubove cinnosti je tam ziak ako p_id
                                            ss = "p_id";

                                        // The raw column value is stored as an object, so single
                                        // keys keep their database type while composite keys are
                                        // always strings.
                                        Object o = row.Row[ss];
                                        m_SelectedIDs.Add(o);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Rebuilt now that m_SelectedIDs holds the collected keys.
            BuildSelectionPopis();
        }

        private String GetDochadzkaPropertyValue(System.Data.DataRow row, String prop, String style)
        {
            if (row == null)
                return "";
            // When ParseProperty yields a non-empty table part, the value comes from the related
            // record's getter, which receives the column part.
            FillReportTable("Dochadzka", false);
            String tab, col;
            ParseProperty(prop, out tab, out col);
            if (tab != "")
            {
                switch (tab)
                {
                    // The student is looked up with the YearID stored on the attendance row,
                    // whereas GetPrichodPropertyValue uses the current year.
                    case "Student": return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), (int)row["YearID"]), col, style); //tu to preto navia neotvori YearIDKopia kedze tam je v tehdy existujucom triede prechadzajuca kopia
                    // DatumCasti formats the row's Datum using col as the requested date part; a
                    // null date gives an empty string.
                    case "DatumCasti": if (row["Datum"] == DBNull.Value) return ""; else return GetDatumPropertyValue((DateTime)row["Datum"], col);
                    case "Predmet": return GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), col);
                }
            }
            // Plain Datum is formatted with the caller's style instead of a date part.
            if (prop == "Datum")
                return m_Form.m_DataFormat.GetDatumStyle(row["Datum"], style);
            // Any other name is treated as a column of the row, and ToString turns DBNull into an
            // empty string.
            return row[prop].ToString();
        }
        private String GetPrichodPropertyValue(System.Data.DataRow row, String prop, String style)
        {
            if (row == null)
                return "";
            String tab, col;
            ParseProperty(prop, out tab, out col);
            if (tab != "")
            {
                switch (tab)
                {
                    // The student is resolved in m_Form.m_CurrentYear, not in a year stored on the
                    // arrival row.
                    case "Student": return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), m_Form.m_CurrentYear), col, style); //tu to preto navia neotvori YearIDKopia kedze tam je v tehdy existujucom triede prechadzajuca kopia
                    case "datum":
                    case "cas":
                    // The prefixes datum, cas and odchod are also column names. The prefix picks
                    // which DateTime column is formatted with col, so "odchod" reads
                    // row["odchod"], and a null value gives an empty string.
                    case "odchod": if (row[tab] == DBNull.Value) return ""; else return GetDatumPropertyValue((DateTime)row[tab], col);
                }
            }
            return row[prop].ToString();
        }
        private String GetFirmaPropertyValue(System.Data.DataRow row, String prop, String style)
        {
            if (row == null)
                return "";
            FillReportTable("Firma", false);
            String tab, col;
            ParseProperty(prop, out tab, out col);
            
            // Prefixed and plain names alike are used whole as the column name; the split results
            // are not consulted.
            return row[prop].ToString();
        }
        /// <summary>
        /// Trims a price text to its numeric core and parses it. Leading non-digits are removed,
        /// then leading zeros, then trailing non-digits; dots become commas and spaces are dropped.
        /// For "Sk 0012.50 ," the steps give "0012.50 ,", "12.50 ,", "12.50" and "12,50", which
        /// Tools.StrToDouble parses with 0 as its fallback. Text with no digits, or only zeros,
        /// ends up empty before parsing.
        /// </summary>
        public static double CenaToDouble(String cena)
        {
            while (cena.Length > 0 && !Char.IsDigit(cena, 0))
                cena = cena.Substring(1);
            while (cena.Length > 0 && cena[0] == '0') //ignoruj na zaciatku 0
                cena = cena.Substring(1);
            while (cena.Length > 0 && !Char.IsDigit(cena, cena.Length - 1))
                cena = cena.Substring(0, cena.Length - 1);
            cena = cena.Replace('.', ',');
            cena = cena.Replace(" ", "");
            return Tools.StrToDouble(cena, 0);

        }
        private String GetInventarPropertyValue(System.Data.DataRow row, String prop, String style)
        {
            if (row == null)
                return "";
            // The cast requires the row to be a typed InventarRow; a row from another table throws
            // InvalidCastException.
            MainDataSet.InventarRow inv = (MainDataSet.InventarRow)row;
            FillReportTable("Inventar", false);
            String tab, col;
            ParseProperty(prop, out tab, out col);
            if (tab != "")
            {
                switch (tab)
                {
                    case "Ucebna": return GetUcebnaPropertyValue(m_Form.m_DataManag.FindUcebna(ToInt(row["UcebnaID"])), col);
                    case "p_rok":
                    // The p_rok and p_datum_vyradenia prefixes format that date column of the row
                    // with the col part.
                    case "p_datum_vyradenia": return GetDatumPropertyValue(row[tab], col);
                }
            }
            // InventarTypID shows the type's p_nazov instead of the raw ID; an unknown type gives
            // an empty string.
            if (prop == "InventarTypID")
            {
                System.Data.DataRow invTyp = m_Form.m_DataManag.FindInventarTyp(ToInt(row["InventarTypID"]));
                if (invTyp == null)
                    return "";
                else
                    return invTyp["p_nazov"].ToString();
            }
            if (prop == "p_rok")
                return m_Form.m_DataFormat.GetDatumStyle(row["p_rok"], style);
            else if (prop == "cislo_sort")
            {
                // Pads the trimmed number to 20 characters with leading zeros so that text sorting
                // follows numeric order. "123" becomes seventeen zeros followed by 123; longer
                // values are left as they are.
                String cislo = row["p_cislo"].ToString().Trim();
                return cislo.PadLeft(20, '0');
            }
            else if (prop.StartsWith("Cena"))
            {
                // A missing p_pocet counts as 1 and a missing p_cena as 0.
                int count = inv.Isp_pocetNull() ? 1 : inv.p_pocet;
                double cena = inv.Isp_cenaNull() ? 0.0 : inv.p_cena;
                int ptimes = count;
                int divide = 1;
                // With pref_inventar_vynasobit set, p_cena is treated as a unit price: cena 100
                // and pocet 4 give onecena 100 and cenaKratPocet 400. Without the flag, p_cena is
                // treated as the total: onecena becomes 100 / 4 = 25 and cenaKratPocet stays 100.
                if (!DataFormat.pref_inventar_vynasobit)
                {
                    ptimes = 1;
                    if (count > 1)
                        divide = count;
                }
                double onecena = cena / divide;
                double cenaKratPocet = cena * ptimes;

                // The KratPocet variants all round to two decimals. Eur converts with
                // PrevodNaEura, the unsuffixed name converts to the preferred currency, and Sk
                // rounds the amount with ZaokruhliKoruny.
                if (prop == "CenaKratPocetSk")
                    return Tools.DoubleToStr(DataFormat.ZaokruhliKoruny(cenaKratPocet, 2));
                if (prop == "CenaKratPocetEur")
                    return Tools.DoubleToStr(DataFormat.ZaokruhliEuro(DataFormat.PrevodNaEura(cenaKratPocet, true), 2));
                if (prop == "CenaKratPocet")
                    return Tools.DoubleToStr(DataFormat.ZaokruhliEuro(DataFormat.PrevodNaPreferovanuMenu(cenaKratPocet, true), 2));

                // Cena shows both currencies: the preferred amount with its symbol, then the other
                // currency in parentheses. With euros preferred the shape is "<euros>€
                // (<koruny>Sk)". A zero unit price gives just "0".
                if (prop == "Cena")
                {
                    String ret = "0";
                    if (onecena != 0)
                    {
                        ret = Tools.DoubleToStr(DataFormat.ZaokruhliEuro(DataFormat.PrevodNaPreferovanuMenu(onecena, true), 2));
                        ret += DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€";
                        ret += " (" + DataFormat.ZaokruhliEuro(DataFormat.PrevodNaNepreferovanuMenu(onecena, true), 2);
                        ret += !DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€";
                        ret += ")";
                    }
                    return ret;
                }
                if (prop == "CenaSk")
                    return Tools.DoubleToStr(DataFormat.ZaokruhliKoruny(DataFormat.PrevodNaKoruny(onecena, true), 2));
                if (prop == "CenaEur")
                    return Tools.DoubleToStr(DataFormat.ZaokruhliEuro(DataFormat.PrevodNaEura(onecena, true), 2));
            }
            else if (prop == "cena_sort" || prop == "cena_krat_pocet" || prop == "cena_krat_pocet_sort")
            {
                // Applies the same trimming as CenaToDouble but keeps the text, so cena_sort
                // returns the cleaned price string padded to 8 characters.
                String cena = row["p_cena"].ToString().Trim();
                while (cena.Length > 0 && !Char.IsDigit(cena, 0))
                    cena = cena.Substring(1);
                while (cena.Length > 0 && cena[0] == '0') //ignoruj na zaciatku 0
                    cena = cena.Substring(1);
                while (cena.Length > 0 && !Char.IsDigit(cena, cena.Length - 1))
                    cena = cena.Substring(0, cena.Length - 1);
                cena = cena.Replace('.', ',');
                cena = cena.Replace(" ", "");

                // For both cena_krat_pocet names, the count times the parsed price is converted to
                // the preferred currency. The _sort name formats it with "0.00" and normalises the
                // separator to a comma, so a converted total of 37.5 becomes "37,50" and then
                // "00037,50" after padding.
                if (prop.StartsWith("cena_krat_pocet"))
                {
                    int count = inv.Isp_pocetNull() ? 1 : inv.p_pocet;
                    double cenaKratPocet = count * CenaToDouble(cena);
                    cenaKratPocet = DataFormat.PrevodNaPreferovanuMenu(cenaKratPocet, true);
                    if (prop == "cena_krat_pocet")
                        return Tools.DoubleToStr(cenaKratPocet, 2);
                    else
                    {
                        cena = String.Format("{0:0.00}", cenaKratPocet);
                        cena = cena.Replace('.', ',');
                    }
                }

                // PadLeft only adds zeros; strings of 8 or more characters are returned unchanged.
                return cena.PadLeft(8, '0');
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// Returns the wording for the property name in the same letter case. nepedagogicky selects
        /// the zamestnanec forms, otherwise the učiteľ forms are used, and any other name gives "".
        /// </summary>
        private String GetZamUciPropertyValue(bool nepedagogicky, String prop)
        {
            switch (prop)
            {
                case "UCITEL": return nepedagogicky ? "ZAMESTNANEC" : "UČITEĽ";
                case "UCITELA": return nepedagogicky ? "ZAMESTNANCA" : "UČITEĽA";
                case "ucitel": return nepedagogicky ? "zamestnanec" : "učiteľ";
                case "ucitela": return nepedagogicky ? "zamestnanca" : "učiteľa";
            }
            return "";
        }
        private String GetZamestnanecTypPropertyValue(System.Data.DataRow row, String prop)
        {
            FillReportTable("ZamestnanecTyp", false);
            String tab, col;
            ParseProperty(prop, out tab, out col);
            if (tab != "") {
                switch (tab)
                {
                    case "zam_uci": 
                        MainDataSet.ZamestnanecTypRow zamUci = (MainDataSet.ZamestnanecTypRow)row; 
                        // The zam_uci prefix is answered before the null check below, so a null
                        // row still yields the učiteľ wording. A row counts as nepedagogický only
                        // when p_nepedagogicky is set and greater than zero.
                        return GetZamUciPropertyValue((zamUci != null && !zamUci.Isp_nepedagogickyNull() && zamUci.p_nepedagogicky > 0), col);
                }
            }
            if (row == null)
                return "";
            return row[prop].ToString();
        }
        private String GetRightsPropertyValue(MainDataSet.RightsRow row, String prop)
        {
            if (row == null)
                return "";
            FillReportTable("Rights", false);

            String tab, col;
            ParseProperty(prop, out tab, out col);
            if (tab != "")
            {
                switch (tab)
                {
                    // The Ucitel prefix resolves the teacher by the row's UcitelID and passes a
                    // null style.
                    case "Ucitel": return GetUcitelPropertyValue(m_Form.m_DataManag.FindUcitel(row.UcitelID), col, null);
                }
            }

            // pravo_slovom returns "?" when RightTypeID has no known UserRight; otherwise the
            // description is built from the whole rights row.
            if (prop == "pravo_slovom")
            {
                UserRight ur = UserRights.GetUserRight(row.RightTypeID);
                if (ur == null)
                    return "?";
                return UserRights.GetDescription(m_Form, row);
            }
            if (prop == "poradie3")
            {
                UserRight ur = UserRights.GetUserRight(row.RightTypeID);
                if (ur == null)
                    return "";
                // Pads the right's order number to three digits, so PoradoveCislo 7 gives "007"
                // and text sorting follows the numeric order.
                return ur.PoradoveCislo.ToString().PadLeft(3, '0');
            }
            if (prop == "vidiet_editovat")
            {
                // A null or zero flag means "Aj meniť"; any other value means "Iba vidieť".
                if (row.Isp_read_edit_flagNull() || row.p_read_edit_flag == 0)
                    return "Aj meniť";
                else
                    return "Iba vidieť";

            }
            return row[prop].ToString();
        }
        private String GetSkladUcebnicPropertyValue(System.Data.DataRow row, String prop)
        {
            if (row == null)
                return "";
            FillReportTable("SkladUcebnic", false);
            String tab, col;
            ParseProperty(prop, out tab, out col);

            if (tab != "")
            {
                switch (tab)
                {
                    case "UcebnicaTyp": return GetUcebnicaTypPropertyValue(m_Form.m_DataManag.FindUcebnicaTyp(ToInt(row["UcebnicaTyp"])), col);
                    case "Datum": return GetDatumPropertyValue(row["p_datum"], col);
                    case "DatumZadania": return GetDatumPropertyValue(row["p_datum_zadania"], col);
                }
            }
            // Source and destination codes become 0 when their text is not a number. These four
            // values are shared by nazov_transakcie, nazov_odkial and nazov_kam.
            int ip_odkial = Tools.StrToInt(row["p_odkial"].ToString(), 0);
            int ip_kam = Tools.StrToInt(row["p_kam"].ToString(), 0);
            int iTriedaOdkial = Tools.StrToInt(row["TriedaOdkial"].ToString());
            int iTriedaKam = Tools.StrToInt(row["TriedaKam"].ToString());
            if (prop == "nazov_transakcie")
            {
                return GetSkladUcebnicTransakciaNazov(ip_odkial, ip_kam, iTriedaOdkial, iTriedaKam);
            }
            if (prop == "nazov_odkial")
            {
                return GetSkladUcebnicMiestoNazov(ip_odkial, iTriedaOdkial);
            }
            if (prop == "nazov_kam")
            {
                return GetSkladUcebnicMiestoNazov(ip_kam, iTriedaKam);
            }
            if (prop.StartsWith("Cena"))
            {
                // A Cena* property takes the textbook type's price under the same name and
                // multiplies it by p_pocet. A unit price parsed as 12.5 with p_pocet 4 gives
                // DoubleToStr(50). A missing or zero price gives "", and a null count gives "0".
                String sCena = GetUcebnicaTypPropertyValue(m_Form.m_DataManag.FindUcebnicaTyp(ToInt(row["UcebnicaTyp"])), prop);
                if (sCena == "")
                    return "";
                double cena = Tools.StrToDouble(sCena, 0);
                if (cena == 0)
                    return "";
                if (row["p_pocet"] == DBNull.Value)
                    return "0";
                int pocet = (int)row["p_pocet"];
                return Tools.DoubleToStr(cena * pocet);
            }
            return row[prop].ToString();
        }

        /// <summary>
        /// Maps a place code to a name. 0 and 1 are fixed texts, 2 is a class identified by
        /// TriedaID, and 3 is a teacher whose ID arrives in the TriedaID argument. Any other code
        /// gives "???".
        /// </summary>
        public String GetSkladUcebnicMiestoNazov(int miesto, int TriedaID)
        {
            if (miesto == 0)
                return "Mimo školy";
            if (miesto == 1)
                return "Sklad";
            if (miesto == 2) //do triedy
            {
                // The class is first found in its latest year. If that year is not the current
                // one, the current-year row is tried, so the current name is preferred when the
                // class still exists.
                MainDataSet.TriedaRow trOrig = m_Form.m_DataManag.FindTriedaMaxYearID(TriedaID);
                if (trOrig == null)
                    return "Nenájdená trieda";
                MainDataSet.TriedaRow trThisYear = trOrig.YearID == m_Form.m_CurrentYear ? trOrig : m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(TriedaID, m_Form.m_CurrentYear);
                MainDataSet.TriedaRow trToShow = trThisYear != null ? trThisYear : trOrig;
                String ret = GetTriedaPropertyValue(trToShow, "Meno", "");
                // Only when the class is missing in the current year is its year appended, as
                // YearID and YearID + 1 separated by a slash inside parentheses.
                if (trThisYear == null)
                    ret += " (" + trToShow.YearID + "/" + (trToShow.YearID + 1) + ")";
                return ret;
            }
            if (miesto == 3)//k ucitelovi
            {
                // For code 3 the TriedaID argument is used as a teacher ID and shown as the full
                // titled name.
                MainDataSet.UcitelRow ur = m_Form.m_DataManag.FindUcitel(TriedaID);
                if (ur == null)
                    return "Nenájdený učiteľ";
                return GetUcitelPropertyValue(ur, "plne_meno_titl", "");
            }
            return "???";
        }

        /// <summary>
        /// Builds a "&lt;source&gt; &lt;destination&gt;" phrase. p_odkial 1 with p_kam 2 gives "Zo
        /// skladu do triedy " followed by the class name. An unknown code contributes nothing for
        /// its half, but the separating space is always added.
        /// </summary>
        public String GetSkladUcebnicTransakciaNazov(int p_odkial, int p_kam, int TriedaOdkial, int TriedaKam)
        {
            String ret = "";
            if (p_odkial == 0)
                ret = "Nové učebnice";
            else if (p_odkial == 1)
                ret = "Zo skladu";
            else if (p_odkial == 2)
                ret = "Z triedy " + GetSkladUcebnicMiestoNazov(p_odkial, TriedaOdkial);
            else if (p_odkial == 3)
                ret = "Od učiteľa " + GetSkladUcebnicMiestoNazov(p_odkial, TriedaOdkial);
            ret += " ";
            if (p_kam == 0)
                ret += "na vyradenie";
            else if (p_kam == 1)
                ret += "do skladu";
            else if (p_kam == 2)
                ret += "do triedy " + GetSkladUcebnicMiestoNazov(p_kam, TriedaKam);
            else if (p_kam == 3)
                ret += "ku učiteľovi " + GetSkladUcebnicMiestoNazov(p_kam, TriedaKam);
            return ret;
        }
        /// <summary>
        /// Resolves properties of a stock-state row, which names one place through p_miesto and
        /// TriedaID instead of a source and a destination.
        /// </summary>
        private String GetStavSkladuUcebnicPropertyValue(System.Data.DataRow row, String prop)
        {
            if (row == null)
                return "";
            FillReportTable("StavSkladuUcebnic", false);
            String tab, col;
            ParseProperty(prop, out tab, out col);

            if (tab != "")
            {
                switch (tab)
                {
                    case "UcebnicaTyp": return GetUcebnicaTypPropertyValue(m_Form.m_DataManag.FindUcebnicaTyp(ToInt(row["UcebnicaTyp"])), col);
                }
            }
            if (prop == "nazov_miesta")
            {
                // p_miesto falls back to 0 when it is not a number, which names the place "Mimo
                // školy".
                return GetSkladUcebnicMiestoNazov(Tools.StrToInt(row["p_miesto"].ToString(), 0), Tools.StrToInt(row["TriedaID"].ToString()));
            }
            if (prop.StartsWith("Cena"))
            {
                // Same price rule as in GetSkladUcebnicPropertyValue: the type's price times
                // p_pocet, "" without a nonzero price, and "0" when the count is null.
                String sCena = GetUcebnicaTypPropertyValue(m_Form.m_DataManag.FindUcebnicaTyp(ToInt(row["UcebnicaTyp"])), prop);
                if (sCena == "")
                    return "";
                double cena = Tools.StrToDouble(sCena, 0);
                if (cena == 0)
                    return "";
                if (row["p_pocet"] == DBNull.Value)
                    return "0";
                int pocet = (int)row["p_pocet"];
                return Tools.DoubleToStr(cena * pocet);
            }
            return row[prop].ToString();
        }

        private String GetUcebnicaTypPropertyValue(System.Data.DataRow row, String prop)
        {
            if (row == null)
                return "";
            FillReportTable("UcebnicaTyp", false);
            String tab, col;
            ParseProperty(prop, out tab, out col);
            
            if (tab != "")
            {
                String s = tab;
                switch (s)
                {
                    // The PredmetID cast requires a non-null int; a DBNull here throws instead of
                    // returning empty.
                    case "Predmet": return GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet((int)row["PredmetID"]), col);
                }
            }
            if (prop == "p_cena") prop = "Cena"; //predtym bolo Cena len v Inventari

            if (prop.StartsWith("Cena"))
            {
                if (row["p_cena"] == DBNull.Value) return "";
                // The cast requires p_cena to be stored as a double.
                double onecena = (double)row["p_cena"];
                double cenaEur = DataFormat.PrevodNaEura(onecena, true);

                // Names are matched by suffix only. Eur, or plain Cena with euros preferred,
                // converts the stored price to euros. Sk, or plain Cena with koruny preferred,
                // rounds the stored price directly as koruny. Any other Cena* name returns "".
                if (prop.EndsWith("Eur") || (prop == "Cena" && !DataFormat.pref_radsej_koruny_ako_euro))
                    return Tools.DoubleToStr(DataFormat.ZaokruhliEuro(cenaEur,2));

                if (prop.EndsWith("Sk") || (prop == "Cena" && DataFormat.pref_radsej_koruny_ako_euro))
                    return Tools.DoubleToStr(DataFormat.ZaokruhliKoruny(onecena, 2));              

                return "";
            }
            return row[prop].ToString();
        }
        private String GetStudentMaPredmetPropertyValue(System.Data.DataRow row, String prop)
        {
            if (row == null)
                return "";
            FillReportTable("StudentMaPredmet", false);
            String tab, col;
            ParseProperty(prop, out tab, out col);
            if (tab != "")
            {
                switch (tab)
                {
                    // The student is resolved by the StudentID, YearID and Kopia stored on this
                    // row, so a specific student copy is shown.
                    case "Student": return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromStudentIDYearIDKopia(ToInt(row["StudentID"]), ToInt(row["YearID"]), ToInt(row["Kopia"])), col, "");
                    case "Predmet": return GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), col);
                }
            }
            if (prop == "poradie3")
            {
                // poradie 5 becomes "005", so text sorting follows the numeric order; a null
                // poradie makes the cast throw.
                int poradie = (int)row["poradie"];
                return poradie.ToString().PadLeft(3, '0');
            }
            if (prop == "typ_slovom")
            {
                int typ = (int)row["typ"];
                // The stored typ integer is cast to PredmetTyp and turned into text by
                // GetTypString.
                xTrPr.PredmetTyp pt = (xTrPr.PredmetTyp)typ;
                return xTrPr.GetTypString(pt);
            }
            return row[prop].ToString();
        }
        private String GetStudentSpadovaSkolaPropertyValue(System.Data.DataRow row, String prop)
        {
            if (row == null)
                return "";
            FillReportTable("StudentSpadovaSkola", false);
            String tab, col;
            ParseProperty(prop, out tab, out col);
            if (tab != "")
            {
                switch (tab)
                {
                    case "Student": return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromStudentIDYearIDKopia(ToInt(row["StudentID"]), ToInt(row["YearID"]), ToInt(row["Kopia"])), col, "");
                    case "SpadovaSkola":
                    case "RajonSkola":
                        // Both prefixes are served from the school that RajonSkola.NajdiSkolu
                        // finds for the SpadovaSkolaID text.
                        String IDStr = row["SpadovaSkolaID"].ToString();
                        RajonSkola skola = RajonSkola.NajdiSkolu(IDStr);
                        return GetRajonSkolaPropertyValue(skola, col);
                }
            }
            return row[prop].ToString();
        }
        private String GetStudentDenPropertyValue(System.Data.DataRow row, String prop)
        {
            if (row == null)
                return "";
            // Both report tables are filled because the Student and Cestovne prefixes read from
            // each of them.
            FillReportTable("Student", false);
            FillReportTable("StudentGlobal", false);
            int studentID = ToInt(row["StudentID"]);
            // Datum must be non-null: a DBNull makes this cast throw before any property is
            // resolved.
            DateTime datum = (DateTime)row["Datum"];
            String tab, col;
            ParseProperty(prop, out tab, out col);
            if (tab != "")
            {
                switch (tab)
                {
                    case "Student": return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromStudentIDYearIDKopia(studentID, ToInt(row["YearID"]), ToInt(row["Kopia"])), col, "");
                    case "Dochadzka":
                        MainDataSet.DochadzkaRow dochadzka = m_Form.GetDataSet().Dochadzka.FindByDatumPredmetIDStudentIDTypYearID(datum, 0, studentID, 1, ToInt(row["YearID"])); //podla toho co je v tomto totali
                        return "";
                    case "Cestovne":
                        datum = (DateTime)row["Datum"];
                        MainDataSet.StudentGlobalRow studentGlobal = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(studentID, ToInt(row["Kopia"]));
                        if (studentGlobal != null && !studentGlobal.Isp_cestovneNull())
                        {
                            // p_cestovne of the student's global record is parsed into intervals.
                            // The interval GetPravePrerusene returns for the row's date supplies
                            // the ticket data, and a missing record, value or interval gives "".
                            AgendaIntervaly<AgendaIntervalCestovnyListok> list = new AgendaIntervaly<AgendaIntervalCestovnyListok>(studentGlobal.p_cestovne);
                            AgendaInterval<AgendaIntervalCestovnyListok> it = list.GetPravePrerusene(datum);
                            if (it != null)
                                return GetCestovnePropertyValue(it.Data, col);
                        }
                        return "";
                    case "Datum":
                        datum = (DateTime)row["Datum"];
                        return GetDatumPropertyValue(datum, col);
                }
            }
            return row[prop].ToString();
        }
        private String GetKniznicaPropertyValue(System.Data.DataRow row, String prop, String style)
        {
            if (row == null)
                return "";
            // The cast requires a typed KniznicaRow, because the price branch reads p_cena through
            // its typed accessors.
            MainDataSet.KniznicaRow riadok = (MainDataSet.KniznicaRow)row;
            FillReportTable("Kniznica", false);
            String tab, col;
            ParseProperty(prop, out tab, out col);
            if (tab != "")
            {
                switch (tab)
                {
                    // The Student and Ucitel prefixes resolve only for a positive ID. The student
                    // is searched across m_Years rather than in a single year.
                    case "Student": if (row["StudentID"] == DBNull.Value) return ""; else if ((int)row["StudentID"] <= 0) return ""; else return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentAnyYear(ToInt(row["StudentID"]), m_Years), col, style);
                    case "Ucitel": if (row["UcitelID"] == DBNull.Value) return ""; else if ((int)row["UcitelID"] <= 0) return ""; else return GetUcitelPropertyValue(m_Form.m_DataManag.FindUcitel(ToInt(row["UcitelID"])), col, style);
                    case "datum_pozicanie": if (row["p_pozicanedatum"] == DBNull.Value) return ""; else return GetDatumPropertyValue((DateTime)row["p_pozicanedatum"], col);
                    case "datum_vyradenie": if (row["p_vyradeniedatum"] == DBNull.Value) return ""; else return GetDatumPropertyValue((DateTime)row["p_vyradeniedatum"], col);
                    case "datum_zaevidovanie": if (row["p_zaevidovaniedatum"] == DBNull.Value) return ""; else return GetDatumPropertyValue((DateTime)row["p_zaevidovaniedatum"], col);
                }
            }
            if (prop == "p_pozicanedatum")
                return m_Form.m_DataFormat.GetDatumStyle(row["p_pozicanedatum"], style);
            else if (prop == "p_fotka")
            {
                // Returns the value Tools.GetTabulkaPicture gives for this KniznicaID, in lower
                // case.
                String s = Tools.GetTabulkaPicture("Kniznica", (int)row["KniznicaID"], 0);
                return s.ToLower();
            }
            else if (prop.StartsWith("Cena"))
            {
                // p_cena is text here. -1 is the parse fallback, so an unparsable price gives "",
                // and a null price counts as 0 and shows "0" for Cena.
                double onecena = riadok.Isp_cenaNull() ? 0.0 : Tools.StrToDouble(riadok.p_cena, -1);
                if (onecena == -1) return "";

                // Uses the same two-currency format as the Cena property of inventory rows.
                if (prop == "Cena")
                {
                    String ret = "0";
                    if (onecena != 0)
                    {
                        ret = Tools.DoubleToStr(DataFormat.ZaokruhliEuro(DataFormat.PrevodNaPreferovanuMenu(onecena, true), 2));
                        ret += DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€";
                        ret += " (" + DataFormat.ZaokruhliEuro(DataFormat.PrevodNaNepreferovanuMenu(onecena, true), 2);
                        ret += !DataFormat.pref_radsej_koruny_ako_euro ? "Sk" : "€";
                        ret += ")";
                    }
                    return ret;
                }
                if (prop == "CenaSk")
                    return Tools.DoubleToStr(DataFormat.ZaokruhliKoruny(DataFormat.PrevodNaKoruny(onecena, true), 2));
                if (prop == "CenaEur")
                    return Tools.DoubleToStr(DataFormat.ZaokruhliEuro(DataFormat.PrevodNaEura(onecena, true), 2));
            }
            // Unlike the other getters, the plain column value is trimmed before it is returned.
            return row[prop].ToString().Trim();
        }
    }
}
