/*
 * Turns a string typed into a detail field into a value and stores it in the in-memory dataset.
 * Dates go into student rows, a form number goes into the print log, a club entry goes into a
 * delimited certificate field, and free values go into a per-object JSON store. Every Save first
 * calls Validate and writes only when the result is non-null. When a write changes a row, Save
 * records that table's name through ZaznamenajZmenuTabulky in the shared saveZmenaTabulka
 * dictionary. ObjektTempProperty loads the JSON dictionary, takes key changes, and SaveToDB writes
 * it back to its ObjektPropertyRok row or deletes that row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using fastJSON;
using agenda2;
using MainTools;

namespace agenda2
{
    /// <summary>
    /// Date field whose name is "prop-&gt;subprop"; only m_baseprop decides where Save writes the
    /// value.
    /// </summary>
    public class DataPropDetailsDatum : DataPropDetailsSimple
    {
        string m_baseprop;
        string m_subprop;

        public DataPropDetailsDatum(string prop, string subprop)
            : base(prop + "->" + subprop)
        {
            m_typ = Typ.Date;
            m_baseprop = prop;
            m_subprop = subprop;
        }

        override public object Validate(MainForm m_Form, DataRow row, string val, string style)
        {
            // ParsujDatum is tried first and signals failure with DBNull; only then is the general
            // parser used.
            object cas = importBA.ParsujDatum(val);
            if (cas != DBNull.Value) return cas;
            cas = Tools.ParseDateTime(val);
            // A parsed year of 1234 or lower counts as a failed parse, so Validate returns null
            // and Save writes nothing.
            if (((DateTime)cas).Year > 1234) return cas;
            return null;
        }

        public override UserRights.ReadEditFlag HasRight(MainForm m_Form,  DataRow row)
        {
            UserRights.ReadEditFlag f = this.HasRightUdaje(m_Form, row);
            // When the record-based right is already maximal, the base check is skipped; otherwise
            // both flags are merged.
            if (UserRights.IsMax(f)) return f;
            return UserRights.UnionFlags(f, base.HasRight(m_Form, row));
        }

        override public bool Save(MainForm m_Form, DataRow row, string val, string style, Dictionary<string, bool> saveZmenaTabulka)
        {
            object datum = Validate(m_Form, row, val, style);
            if (datum != null)
            {
                // Any base property other than the three listed returns false even for a valid
                // date.
                switch (m_baseprop)
                {
                    case "p_datum_v1":
                    case "p_datum_v2":
                        // The two p_datum values live on the StudentExtra row that
                        // GetRedirectStudentRow resolves for this student, not on the row passed
                        // in.
                        MainDataSet.StudentExtraRow extra =
                            (MainDataSet.StudentExtraRow)GetRedirectStudentRow(m_Form, (MainDataSet.StudentRow)row, "StudentExtra");
                        extra[m_baseprop] = datum;
                        ZaznamenajZmenuTabulky(saveZmenaTabulka, extra.Table.TableName);
                        return true;

                    case "datum_narodenia":
                        ((MainDataSet.StudentRow)row)["p_datumNarodenia"] = datum;
                        ZaznamenajZmenuTabulky(saveZmenaTabulka, row.Table.TableName);
                        return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Stores a validated form number on the newest print-log entry for the student, year and form
    /// type.
    /// </summary>
    public class DataPropDetailsCisloTlaciva : DataPropDetails
    {
        string m_typTlaciva;

        public DataPropDetailsCisloTlaciva(string typ) : base("CisloTlaciva->" + typ + "->p_cislo_listu")
        {
            SetUlozitelne(true);
            m_typTlaciva = typ;
            m_povinne = false;
        }

        override public bool Save(MainForm m_Form, DataRow row, string val, string style, Dictionary<string, bool> saveZmenaTabulka)
        {
            object cislo = Validate(m_Form, row, val, style);
            if (cislo != null)
            {
                string n = TlacivaSuce.GetNazovFromTyp(m_typTlaciva);
                // With no name for the form type nothing is written, yet Save still returns true.
                if (n != null)
                {

                    agenda2.MainDataSet.PrintLogDataTable table = m_Form.GetDataSet().PrintLog;
                    // Single quotes in the name are doubled so the DataTable filter literal stays
                    // intact; sorting by p_datum DESC puts the newest entry first.
                    MainDataSet.PrintLogRow[] rows = (MainDataSet.PrintLogRow[])table.Select("p_table='Student' and p_id=" + row["StudentID"] + " and YearID=" + row["YearID"] + " and p_popis='" + n.Replace("'", "''") + "'", "p_datum DESC");
                    MainDataSet.PrintLogRow nrow = rows != null && rows.Length > 0 ? rows[0] : null;

                    if (nrow == null)
                    {
                        // With no earlier entry, a new one is created with a fresh ID and the
                        // current time as its date.
                        nrow = m_Form.GetDataSet().PrintLog.NewPrintLogRow();
                        nrow.PrintID = m_Form.m_DataManag.GetNewID();
                        nrow.YearID = (int)row["YearID"];
                        nrow.p_table = "Student";
                        nrow.p_id = (int)row["StudentID"];
                        nrow.p_datum = Tools.DateTimeDB(System.DateTime.Now);
                        nrow.p_popis = n;
                        m_Form.GetDataSet().PrintLog.AddPrintLogRow(nrow);
                    }
                    // Only the newest matching entry is updated; older entries keep their numbers.
                    nrow.p_cislo_listu = (string)cislo;
                    ZaznamenajZmenuTabulky(saveZmenaTabulka, "PrintLog");
                }
            }

            // Returns true whether or not anything was written.
            return true;
        }

        override public object Validate(MainForm m_Form, DataRow row, string val, string style)
        {
            if (val == null) return null;
            // The input is normalized before checking, and the normalized form is what gets
            // stored.
            string chk_ID = DataFormat.IDTlacivaNormalizuj(val);
            if (!DataFormat.IDTlacivaJePlatne(chk_ID)) return null;
            return chk_ID;
        }

        public override string GetTooltipHeader()
        {
            return "Identifikačné číslo tlačiva (formát AA*0123456)";
        }
    }

    /// <summary>
    /// One club entry: slot m_poradie (1-based) inside the text field
    /// p_zaujmovkruzok_&lt;m_polrok&gt; of the redirected Vysvedcenie row.
    /// </summary>
    public class DataPropDetailsKruzok : DataPropDetails
    {
        int m_poradie;
        int m_polrok;
        public DataPropDetailsKruzok(int poradie, int polrok) : base("Vysvedcenie->p_kruzok_c" + poradie + "_" + polrok)
        {
            SetUlozitelne(true);
            m_poradie = poradie;
            m_polrok = polrok;
            m_povinne = false;
        }

        override public bool Save(MainForm m_Form, DataRow row, string val, string style, Dictionary<string, bool> saveZmenaTabulka)
        {
            object cislo = Validate(m_Form, row, val, style);
            if (cislo != null)
            {
                MainDataSet.VysvedcenieRow extra =
                        (MainDataSet.VysvedcenieRow)GetRedirectStudentRow(m_Form, (MainDataSet.StudentRow)row, "Vysvedcenie");
                if (extra == null) return false;
                string stare = extra["p_zaujmovkruzok_" + m_polrok].ToString();
                char[] separatory = { ',', ';' };
                // If the old text has a semicolon after its first character, only semicolons split
                // it, so commas stay inside a slot; otherwise both ',' and ';' split.
                if (stare.IndexOf(';') > 0) separatory = new char[] { ';' };
                string[] vsetky = stare.Split(separatory);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                int pocet = 0;
                // The loop runs to the larger of the slot count and m_poradie, so missing slots
                // become empty: old "A", m_poradie 3, val "X" gives "A;;X".
                for (int i = 0; i < vsetky.Length || i < m_poradie; i++)
                {
                    if (i > 0) sb.Append(';');
                    if (i == (m_poradie - 1))
                    {
                        // Semicolons in the new value become commas so it cannot create an extra
                        // slot.
                        sb.Append(val.Replace(';', ','));
                    }
                    else if (i < vsetky.Length)
                    {
                        sb.Append(vsetky[i]);
                    }
                    pocet++;
                }
                string novy = sb.ToString();
                // A single slot holding a comma gets a trailing ';' ("Chess, Art" becomes "Chess,
                // Art;"), so the next Save splits only on ';' and keeps the comma inside the slot.
                if (pocet == 1 && sb.Length > 0 && novy.IndexOf(',') > 0 && novy.IndexOf(';') < 0) novy = novy + ';';
                // The row is written and the table recorded only when the text actually changed.
                if (stare != novy)
                {
                    extra["p_zaujmovkruzok_" + m_polrok] = novy;
                    ZaznamenajZmenuTabulky(saveZmenaTabulka, extra.Table.TableName);
                }
            }

            return true;
        }

        override public object Validate(MainForm m_Form, DataRow row, string val, string style)
        {
            if (val == null) return null;
            return val;
        }

        public override string GetTooltipHeader()
        {
            return "Krúžok č. " + m_poradie + " v " + m_polrok + ". polroku";
        }
    }

    // tu zacina properta, ktore budeme ukladat ako strukturovane json
    public class DataPropDetailsTempProperty : DataPropDetails
    {
        /// <summary>
        /// Field stored as one key inside the JSON dictionary of the row's object; it is saveable
        /// and not required.
        /// </summary>
        public DataPropDetailsTempProperty(string property)
            : base(property)
        {
            SetUlozitelne(true);
            SetPovinne(false);
        }

        override public bool Save(MainForm m_Form, DataRow row, string val, string style, Dictionary<string, bool> saveZmenaTabulka)
        {
            object hodnota = Validate(m_Form, row, val, style);
            if (hodnota != null)
            {
                ObjektTempProperty otp = ObjektTempProperty.GetObjektTempPropertyFromRow(m_Form, row);
                string existujuca = otp.GetValue(Property);
                // The comparison is done on strings; only a different value is written, and
                // SaveToDB runs immediately.
                if (existujuca != hodnota.ToString())
                {
                    otp.SetValue(Property, hodnota.ToString());
                    otp.SaveToDB(m_Form);
                    ZaznamenajZmenuTabulky(saveZmenaTabulka, "ObjektPropertyRok");
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the input unchanged, so only a null input stops Save.
        /// </summary>
        override public object Validate(MainForm m_Form, DataRow row, string val, string style)
        {
            // toto je len poloplatna validacia
            return val;
        }

        override public string ToString(MainForm m_Form, DataRow row, object val, string style, Dictionary<string, bool> saveZmenaTabulka)
        {
            // Null and DBNull show as an empty string and are not saved.
            if (val == null || val == DBNull.Value) return "";
            // Formatting a value also stores it through Save, so showing a value can write it into
            // the JSON store.
            Save(m_Form, row, (string)val, style, saveZmenaTabulka);
            return val.ToString();
        }

        public override UserRights.ReadEditFlag HasRight(MainForm m_Form, DataRow row)
        {
            // Read and edit are always granted, whatever the row.
            return UserRights.ReadEditFlag.READ_EDIT;
        }
    }

    /// <summary>
    /// In-memory copy of one object's JSON dictionary, keyed by table, object ID text, year and the
    /// fixed property "Props".
    /// </summary>
    public class ObjektTempProperty
    {
        string m_tabulka;
        string m_id = "0";
        Dictionary<string, object>m_prop2value;
        int m_YearID;

        public ObjektTempProperty(MainForm m_Form, string tabulka, string id, int YearID)
        {
            m_tabulka = tabulka;
            m_id = id;
            m_YearID = YearID;

            // An empty dictionary is used when there is no row, its data is null, or the data is
            // blank.
            MainDataSet.ObjektPropertyRokRow row = m_Form.GetDataSet().ObjektPropertyRok.FindByTabulkaObjektIDYearIDProperty(m_tabulka, m_id, m_YearID, "Props");
            m_prop2value = new Dictionary<string, object>();
            if (row != null && !row.IsdataNull() && row.data.Trim() != "")
            {
                Dictionary<string, object> r = null;
                // Invalid JSON, or JSON that is not an object, leaves the dictionary empty; a
                // later SaveToDB then replaces the stored text.
                try
                {
                    r = (Dictionary<string, object>)(fastJSON.JsonParser.JsonDecode(row.data));
                    m_prop2value = r;
                }
                catch
                {
                }
            }
        }

        public string GetValue(string prop)
        {
            // The "temp:" prefix is removed, so "temp:x" and "x" name the same key; a missing key
            // reads as "".
            if (prop.StartsWith("temp:")) prop = prop.Substring("temp:".Length);
            if (m_prop2value.ContainsKey(prop)) return m_prop2value[prop].ToString();
            return "";
        }

        public void SetValue(string prop, string val)
        {
            if (prop.StartsWith("temp:")) prop = prop.Substring("temp:".Length);
            m_prop2value[prop] = val;
        }

        public void SaveToDB(MainForm m_Form)
        {
            MainDataSet.ObjektPropertyRokRow row = m_Form.GetDataSet().ObjektPropertyRok.FindByTabulkaObjektIDYearIDProperty(m_tabulka, m_id, m_YearID, "Props");
            // An empty dictionary removes the stored row instead of saving "{}".
            if (m_prop2value == null || m_prop2value.Count == 0)
            {
                // pobrisat
                if (row != null)
                {
                    row.Delete();
                }
            }
            else
            {
                // upravit alebo vytvorit
                string json = fastJSON.JSONSerializer.ToJSON(m_prop2value);
                if (row == null)
                {
                    row = m_Form.GetDataSet().ObjektPropertyRok.NewObjektPropertyRokRow();
                    row.Tabulka = m_tabulka;
                    row.ObjektID = m_id;
                    row.YearID = m_YearID;
                    row.Property = "Props";
                    m_Form.GetDataSet().ObjektPropertyRok.AddObjektPropertyRokRow(row);
                }
                else if (row.RowState == DataRowState.Deleted)
                {
                    // A row marked Deleted has its deletion undone before data is set, because a
                    // deleted DataRow's fields cannot be written.
                    row.RejectChanges();
                }
                row.data = json;
            }
        }

        /// <summary>
        /// With no row, the object is "Global" with ID 0 in the current year.
        /// </summary>
        public static ObjektTempProperty GetObjektTempPropertyFromRow(MainForm m_Form, DataRow row)
        {
            string tabulka = null;
            int id = 0;
            int YearID = m_Form.m_CurrentYear;
            if (row == null)
            {
                tabulka = "Global";
            }
            else
            {
                tabulka = row.Table.TableName;
                // The ID column must be named after the table plus "ID" and hold an int; Student
                // row 57 reads StudentID.
                id = (int)row[tabulka + "ID"];
                if (row.Table.Columns.Contains("YearID") && row["YearID"] != DBNull.Value)
                {
                    // A row's own YearID wins over the current year when the column exists and is
                    // not DBNull.
                    YearID = (int)row["YearID"];
                }
            }

            string ids = id.ToString();
            ObjektTempProperty otp = new ObjektTempProperty(m_Form, tabulka, ids, YearID);
            return otp;
        }
    }
}
