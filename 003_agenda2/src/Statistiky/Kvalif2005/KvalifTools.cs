/*
 * Drives the qualification forms and their upload. Form helpers find each control by a Field's
 * m_strControl name and act by its kind (FilterCombo, CalendarCombo, Kvalif2005Predmet or text
 * box); a transpose number rewrites the digit 1 in column names so one Field array serves numbered
 * column sets. The upload fills the teacher and qualification tables, keys teachers by a
 * lowercased identifier, signs in to the survey site, reads its survey list, then fetches, fills
 * and posts one form per teacher, copying server values into empty local columns. Messages gather
 * in the main form's user console and are shown at the end.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Net;
using System.Text;

using MainTools;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;

namespace agenda2.Statistiky.Kvalif2005
{
	/// <summary>
	///  Pomocné funkcie pre údaje o kvalifikovanosti.
	/// </summary>
	public class KvalifTools
    {
        public static bool MessageAlreadyShown = false;

        public static void ClearBindings(Control ctrl, Field[] m_Fields)
        {
            ClearBindings(ctrl, m_Fields, 0);
        }

        public static bool IsKvalifAllowed()
        {
            return true;
        }
        
        
        /// <summary>
        /// Detaches each field's control from its data. Each control is looked up by name inside
        /// ctrl.Controls; a Kvalif2005Predmet clears its own bindings through its ClearBindings,
        /// and any other control has its DataBindings collection emptied.
        /// </summary>
        public static void ClearBindings(Control ctrl, Field[] m_Fields, int transpose)
        {
            foreach (Field field in m_Fields)
            {
                Control s = Tools.FindControl(ctrl.Controls, field.m_strControl);

                // The test compares exact types, so a control of a class derived from
                // Kvalif2005Predmet takes the DataBindings branch instead.
                if (s.GetType() == typeof(Kvalif2005Predmet))
                {
                    ((Kvalif2005Predmet)s).ClearBindings();
                }
                else
                {
                    s.DataBindings.Clear();
                }
            }
        }

        /// <summary>
        /// Shows or hides the leading numbers of Label controls that sit directly in the
        /// collection; labels inside nested containers are not visited. A hidden number moves into
        /// the label's Tag, and a later call with Kvalif2005.showLabelCisla true puts the Tag and a
        /// space back in front of the text, so the two states can be switched back and forth.
        /// </summary>
        public static void PrepareLabels(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c != null && c.GetType() == typeof(Label))
                {
                    Label l = (Label)c;

                    string s = l.Text;

                    string cislo = "";
                    string text = "";

                    // A label counts as numbered when it starts with two digits and a space, as
                    // "12 Meno", giving cislo "12" and text "Meno", or with two digits, a dash,
                    // two digits and a space, as "03-01 Meno", giving "03-01" and "Meno". Any
                    // other label, including one shorter than three characters, leaves cislo
                    // empty.
                    if (s.Length >= 3)
                    {
                        if (s[0] >= '0' && s[0] <= '9' && s[1] >= '0' && s[1] <= '9')
                            if (s[2] == ' ')
                            {
                                cislo = s.Substring(0, 2);
                                text = s.Substring(3);
                            }
                            else if (s.Length >= 6)
                                if (s[2] == '-' && s[3] >= '0' && s[3] <= '9' && s[4] >= '0' && s[4] <= '9' && s[5] == ' ')
                                {
                                     cislo = s.Substring(0, 5);
                                     text = s.Substring(6);                                    
                                }
                    }

                    if (Kvalif2005.showLabelCisla)
                    {
                        // Only a label that shows no number yet and has a Tag is changed, so
                        // calling this while numbers are already shown does not prefix a second
                        // number. The Tag is cast to string, so it must hold a string.
                        if (cislo == "" && l.Tag != null)
                        {
                            l.Text = (string)l.Tag + " " + l.Text;
                        }
                    }
                    else
                    {
                        // Hiding stores the number in Tag and keeps only the text after it; a
                        // label without a recognized number is left as it is.
                        if (cislo != "")
                        {
                            l.Tag = cislo;
                            l.Text = text;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Checks the form in three passes and returns false at the first failure: every
        /// FilterCombo must pass its own ValidateFilterCombo, every field with a non-empty m_Format
        /// must hold a number within its range, and each required CalendarCombo must be empty or
        /// fall inside the year range below. With focus true the failing control receives the focus
        /// and a message box names the problem; with focus false the method only returns false.
        /// </summary>
        public static bool ValidateControlsEx(bool focus, Control ctrl, Field[] m_Fields)
        {
            Control s;

            // overim obsah filter comboboxov
            foreach (Field field in m_Fields)
            {
                if (field.m_bFilterCombo)
                {
                    s = Tools.FindControl(ctrl.Controls, field.m_strControl);

                    if (!((FilterCombo)s).ValidateFilterCombo(focus))
                        return false;
                }
            }

            // overim datove formaty
            foreach (Field field in m_Fields)
            {
                // Fields without a format are not checked here, and an empty text is accepted in
                // this pass; whether an empty field is allowed is decided by the required-field
                // pass below.
                if (field.m_Format != "")
                {
                    s = Tools.FindControl(ctrl.Controls, field.m_strControl);

                    string st = s.Text.ToString();

                    if (st == "")
                        continue;

                    // Only formats beginning with "int" or "flo" are checked; any other non-empty
                    // format is accepted without a test.
                    if (field.m_Format.StartsWith("int") || field.m_Format.StartsWith("flo"))
                    {
                        int lo = int.MinValue;
                        int hi = int.MaxValue;

                        // An optional range follows the type name as lo-hi. For "int0-99" len is 3
                        // and dif is 4, giving slo "0" and shi "99"; for "float1-10" len is 5 and
                        // dif is 6, giving 1 and 10. The first '-' is read as the separator, so
                        // both bounds are written without a sign, and int.Parse throws on bounds
                        // that are not plain integers.
                        int dif = field.m_Format.IndexOf("-");
                        if (dif != -1)
                        {
                            int len = 3;
                            if (field.m_Format.StartsWith("float"))
                                len = "float".Length;
                            else if (field.m_Format.StartsWith("int"))
                                len = "int".Length;

                            string slo = field.m_Format.Substring(len, dif - len);
                            string shi = field.m_Format.Substring(dif + 1);

                            lo = int.Parse(slo);
                            hi = int.Parse(shi);
                        }

                        // int.MinValue serves as a not-parsed marker: a parse failure is swallowed
                        // by the empty catch and leaves d unchanged, so the test below sees the
                        // marker. Typing "abc" into an int field therefore reaches the
                        // number-required message, not the range checks.
                        double d = int.MinValue;
                        if (field.m_Format.StartsWith("flo"))
                        {
                            try
                            {
                                // v agende pouzivam desatinne bodky a pri parsovani ocakavam ciarku
                                st = st.Replace(".", ",");
                                d = float.Parse(st);
                            }
                            catch { }
                        }
                        else
                        {
                            try
                            {
                                d = int.Parse(st);
                            }
                            catch { }
                        }

                        // The message depends on the format: a float field asks for a decimal
                        // number, an int field for a whole number.
                        if (d == int.MinValue)
                        {
                            if (focus)
                            {
                                s.Focus();

                                if (field.m_Format.StartsWith("flo"))
                                    evberaMessageBox.Show("Do políčka je potrebné zadať desatinné číslo", "evbeRa Agenda - Oznam");
                                else
                                    evberaMessageBox.Show("Do políčka je potrebné zadať celé číslo", "evbeRa Agenda - Oznam");
                            }

                            return false;
                        }

                        // Both bounds are inclusive: with "int0-99" the values 0 and 99 pass,
                        // while -1 and 100 fail.
                        if (d < lo)
                        {
                            if (focus)
                            {
                                s.Focus();

                                evberaMessageBox.Show("Do políčka je potrebné zadať celé číslo najmenej " + lo, "evbeRa Agenda - Oznam");
                            }

                            return false;
                        }

                        if (d > hi)
                        {
                            if (focus)
                            {
                                s.Focus();

                                evberaMessageBox.Show("Do políčka je potrebné zadať celé číslo najviac " + hi, "evbeRa Agenda - Oznam");
                            }

                            return false;
                        }
                    }
                }
            }
        
            // overim ci tam su vsetky potrebne udaje
            string All = ""; // cisla povinnych itemov, ktore nie su vyplnene
            Control FirstFocused = null;

            // Third pass, over required fields only. The text to test depends on the control: a
            // FilterCombo contributes its KodID, a CalendarCombo its date, and any other control
            // its Text.
            foreach (Field field in m_Fields)
            {
                if (field.m_bPovinne)
                {
                    s = Tools.FindControl(ctrl.Controls, field.m_strControl);

                    string st = "";
                    if (field.m_bFilterCombo)
                    {
                        st = ((FilterCombo)s).KodID.ToString();
                    }
                    else if (s.GetType() == typeof(CalendarCombo))
                    {
                        CalendarCombo cc = (CalendarCombo)s;

                        // A date whose year lies outside the range is accepted only when the combo
                        // is empty (IsNullDate, reported as ""); a filled date outside it fails at
                        // once with the birth year message. A date inside the range becomes its
                        // short date text.
                        if (!(cc.Value.Year >= 1910 && cc.Value.Year <= 2005))
                        {
                            if (cc.IsNullDate)
                            {
                                st = "";
                            }
                            else
                            {
                                if (focus)
                                {
                                    cc.Focus();

                                    evberaMessageBox.Show("Rok narodenia musí byť medzi 1910-2005", "evbeRa Agenda - Oznam");
                                }

                                return false;
                            }
                        }
                        else
                        {
                            st = ((CalendarCombo)s).Value.ToShortDateString();
                        }
                    }
                    else
                    {
                        st = s.Text.ToString();
                    }

                    // Empty required fields are recorded in All as a comma-separated list of field
                    // numbers, for example "3,7,", and the first such control in FirstFocused; the
                    // value returned below stays true for them, so in this pass only the year
                    // check can make the method fail.
                    if (st == "")
                    {
                        All += field.m_Cislo + ",";
                        
                        if (FirstFocused == null)
                            FirstFocused = s;                            
                    }
                }
            }

            return true; 
        }

        /// <summary>
        /// Sets the background of each field's control: a required field that is still empty gets a
        /// pale yellow, and every other field white. The emptiness test follows the one in
        /// ValidateControlsEx, except that a CalendarCombo counts as empty only when IsNullDate,
        /// with no year check.
        /// </summary>
        public static void UpdateZlta(Control ctrl, Field[] m_Fields)
        {
            foreach (Field field in m_Fields)
            {
                Color def = Color.White;

                Control s = Tools.FindControl(ctrl.Controls, field.m_strControl);

                string st = "";

                if (field.m_bFilterCombo)
                {
                    st = ((FilterCombo)s).KodID.ToString();
                }
                else if (s.GetType() == typeof(CalendarCombo))
                {
                    CalendarCombo cc = (CalendarCombo)s;
                    if (cc.IsNullDate)
                    {
                        st = "";
                    }
                    else
                    {
                        st = ((CalendarCombo)s).Value.ToString();
                    }
                }
                else if (s.GetType() == typeof(Kvalif2005Predmet))
                {
                }
                else
                {
                    st = s.Text.ToString();
                }

                // A Kvalif2005Predmet leaves st empty, so a required one is always painted yellow.
                if (st == "" && field.m_bPovinne)
                    def = Color.FromArgb(250, 250, 200);

                // A FilterCombo receives the color through its own SetBackColor; every other
                // control through its BackColor property.
                if (field.m_bFilterCombo)
                    ((FilterCombo)s).SetBackColor(def);
                else
                    s.BackColor = def;
            }
        }

        public static void SetBindings(System.Windows.Forms.Control ctrl, Field[] m_Fields, System.Data.DataRow m_DataRow)
        {
            SetBindings(ctrl, m_Fields, m_DataRow, 0);
        }

        /// <summary>
        /// Binds each field's control to m_DataRow. When transpose is above zero every "1" in the
        /// column name is replaced by that number, so "VPREDM1" with transpose 3 binds to
        /// "VPREDM3". FilterCombo and text box fields use the rewritten name, while a
        /// Kvalif2005Predmet takes its own index from its control name.
        /// </summary>
        public static void SetBindings(System.Windows.Forms.Control ctrl, Field[] m_Fields, System.Data.DataRow m_DataRow, int transpose)
        {
            foreach (Field field in m_Fields)
            {
                // The DTNARO and PRIEMUVAZ columns are never bound here, so their controls keep
                // whatever binding they already have.
                if (field.m_DBColumn == "DTNARO" || field.m_DBColumn == "PRIEMUVAZ")
                    continue;

                string dbColumn = field.m_DBColumn;
                if (transpose > 0)
                {
                    dbColumn = dbColumn.Replace("1", transpose.ToString());
                }

                Control s = Tools.FindControl(ctrl.Controls, field.m_strControl);

                if (field.m_bFilterCombo)
                {
                    ((FilterCombo)s).SetDataCiselnik(field.m_Ciselnik, m_DataRow, dbColumn, field.m_Caste);
                }
                else if (s.GetType() == typeof(Kvalif2005Predmet))
                {
                    Kvalif2005Predmet p = (Kvalif2005Predmet)s;

                    // The subject index is read from the control's name: a name ending in "10"
                    // gives 10, otherwise the last character is read as a digit, so "editPredmet4"
                    // gives 4.
                    int ikw = 0;
                    if (p.Name.EndsWith("10"))
                        ikw = 10;
                    else
                        ikw = (int)p.Name[p.Name.Length - 1] - '0';

                    p.SetBindings(m_DataRow, ikw);
                }
                else
                {
                    // Any other control must be a TextBox; the cast throws InvalidCastException
                    // otherwise.
                    AgendaDialog.BindTextKvalif((TextBox)s, m_DataRow, dbColumn);
                }
            }
        }

        /// <summary>
        /// Prepares the data set for sending: fills Ucitel, KvalifB and KvalifC, marks for deletion
        /// the qualification rows of teachers whose TypZamestnanca is "1", and deletes every school
        /// that has no teacher in Ucitel. The rows are only changed in the data set; no Update is
        /// called here. As soon as a qualification row points to a teacher missing from Ucitel, a
        /// message is shown and false is returned, and rows deleted up to then stay deleted.
        /// </summary>
        public static bool FillTablesToSend(MainForm m_Form)
        {
            m_Form.m_DataManag.FillSimple("Ucitel");
            m_Form.m_DataManag.FillKvalifB(-1);
            foreach (DataRow row in m_Form.GetDataSet().KvalifB)
            {
                // FindByUcitelID is the typed lookup on the Ucitel key; null means the
                // qualification row belongs to a teacher that is not loaded.
                DataRow rowU = m_Form.GetDataSet().Ucitel.FindByUcitelID((int)row["UcitelID"]);
                if (rowU == null)
                {
                    MessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "evbeRa Agenda - Oznam");
                    return false;
                }

                // TypZamestnanca is compared as text, so only the exact value "1" removes the row.
                if (rowU["TypZamestnanca"].ToString() == "1")
                    row.Delete();
            }

            m_Form.m_DataManag.FillKvalifC(-1);
            foreach (DataRow row in m_Form.GetDataSet().KvalifC)
            {
                DataRow rowU = m_Form.GetDataSet().Ucitel.FindByUcitelID((int)row["UcitelID"]);
                if (rowU == null)
                {
                    MessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "evbeRa Agenda - Oznam");
                    return false;
                }

                if (rowU["TypZamestnanca"].ToString() == "1")
                    row.Delete();
            }

            m_Form.m_DataManag.FillSimple("Skoly");
            foreach (DataRow rowSk in m_Form.GetDataSet().Skoly)
            {
                // The filter is built by placing the school's SkolaID into a DataTable.Select
                // expression, for example "SkolaID = 12"; an empty result means no teacher belongs
                // to that school.
                DataRow[] rows = m_Form.GetDataSet().Ucitel.Select("SkolaID = " + rowSk["SkolaID"]);
                if (rows.GetLength(0) <= 0)
                {
                    rowSk.Delete();
                }
            }

            return true;
        }

        public static void PrepareCaste(Field[] fields, DataRowCollection rows)
        {
            PrepareCaste(fields, rows, 0);
        }

        /// <summary>
        /// For each FilterCombo field, gathers the distinct non-empty values of its column across
        /// rows and stores them in m_Caste as a comma-separated list ordered from most to least
        /// frequent. Example: values B, A, B, C, B, C give counts B 3, C 2, A 1 and m_Caste
        /// "B,C,A". A field whose column has no non-empty value keeps its previous m_Caste.
        /// </summary>
        public static void PrepareCaste(Field[] fields, DataRowCollection rows, int transpose)
        {
            foreach (Field field in fields)
            {
                // Subject controls named editPredmet followed by a number stand for a group of
                // nested fields; only editPredmet1 starts a pass over Kvalif2005Predmet.m_Fields,
                // with transpose 1, so the nested columns are read under their own names. A suffix
                // that is not a number makes int.Parse throw FormatException.
                if (field.m_strControl.StartsWith("editPredmet"))
                {
                    int cislo = int.Parse(field.m_strControl.Substring("editPredmet".Length));

                    if (cislo == 1)
                        PrepareCaste(Kvalif2005Predmet.m_Fields, rows, cislo);
                }
                else if (field.m_bFilterCombo)
                {
                    Hashtable ht = new Hashtable();

                    foreach (DataRow row in rows)
                    {
                        string dbC = field.m_DBColumn;
                        // Same renaming as in SetBindings: with transpose 2, "ODBVZD1" becomes
                        // "ODBVZD2". The resulting column must exist in the rows' table, or the
                        // row indexer throws.
                        if (transpose > 0)
                            dbC = dbC.Replace("1", transpose.ToString());

                        string val = row[dbC].ToString().Trim();

                        if (val == "")
                            continue;

                        // The Hashtable maps each trimmed value to the number of rows holding it.
                        if (ht.ContainsKey(val))
                        {
                            int ite = (int)ht[val];
                            ht[val] = ite + 1;
                        }
                        else
                        {
                            ht.Add(val, 1);
                        }
                    }

                    if (ht.Count > 0)
                    {
                        string[] kljuce = new string[ht.Count];
                        int ite = 0;

                        foreach (string klu in ht.Keys)
                        {
                            kljuce[ite++] = klu;
                        }

                        // Exchange sort on the counts, descending: whenever a later key has a
                        // higher count it swaps into position i, so after each outer step
                        // kljuce[i] holds the most frequent remaining value. Keys with equal
                        // counts keep the order in which the Hashtable enumerated them, which is
                        // not defined.
                        for (int i = 0; i < kljuce.Length - 1; i++)
                        {
                            for (int j = i + 1; j < kljuce.Length; j++)
                            {
                                int val1 = (int)ht[kljuce[i]];
                                int val2 = (int)ht[kljuce[j]];

                                if (val1 < val2)
                                {
                                    string tmp = kljuce[i];
                                    kljuce[i] = kljuce[j];
                                    kljuce[j] = tmp;
                                }
                            }
                        }

                        // Joins the sorted keys with commas and no trailing comma, for example
                        // "B,C,A".
                        string fin = "";

                        for (int i = 0; i < kljuce.Length; i++)
                        {
                            if (i > 0)
                                fin += ",";

                            fin += kljuce[i];
                        }

                        field.m_Caste = fin;
                    }
                }                
            }
        }

        /// <summary>
        /// Uploads the qualification records of one school's teaching staff to the survey site. It
        /// returns true once it gets through, even if some teachers were refused, and false on
        /// missing rights, a cancelled dialog, a preparation failure, nothing to send, an
        /// exception, or a reported identifier or login problem. Phases: gather teachers into maps
        /// keyed by identifier, let the user confirm, choose the school and enter the password,
        /// sign in, read the existing surveys, then fetch, fill and post one form per teacher.
        /// </summary>
        public static bool OdosliUdajeTELVOTOR(MainForm m_Form)
        {
            // Without the basic right the user is told so and nothing is loaded or sent.
            if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
            {
                m_Form.m_UserRights.MessageBoxNoRight(m_Form);
                return false;
            }

            // The address data must pass CheckAdresa before anything is prepared; a failure ends
            // the method with false.
            if (!m_Form.m_DataCheck.CheckAdresa(m_Form, false, false, false, false, false, false, false, false, false, false, false, true))
            {
                return false;
            }

            string url = agenda2.WebSluzby.Adresa("https://kvalifikovanost.telvotor.sk/");

            // KODSKO from the settings is the default school code; a teacher whose own school has
            // no code is sent under it.
            string kodSkoly = m_Form.m_DataManag.GetAskValue("KODSKO");

            bool error = false;

            m_Form.m_UserConsole.Clear();

            // The four maps share one key, the teacher's lowercased identifier: unikatneIDUcitelov
            // gives the display name, kvalifBicka and kvalifCcka the KvalifB and KvalifC rows,
            // kvalifSkoly the school code. A key enters all of them together below, except
            // kvalifCcka, which lacks teachers without a KvalifC row.
            Hashtable unikatneIDUcitelov = new Hashtable(); // id -> nazov ucitela
            Hashtable kvalifBicka = new Hashtable();
            Hashtable kvalifCcka = new Hashtable();
            Hashtable kvalifSkoly = new Hashtable();

            try
            {
                m_Form.BeginWaitCursor();

                bool opened = m_Form.m_DataManag.SafeOpenConnection();

                m_Form.m_DataManag.FillUcitelia();
                m_Form.m_DataManag.FillKvalifB(-1);
                m_Form.m_DataManag.FillKvalifC(-1);
                m_Form.m_DataManag.FillSimple("ZamestnanecTyp");
                m_Form.m_DataManag.FillSimple("Skoly");

                m_Form.m_DataManag.SafeCloseConnection(opened);

                foreach (MainDataSet.UcitelRow ucitel in m_Form.GetDataSet().Ucitel)
                {
                    string nazovUcitela = m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucitel);

                    // Teachers selected by FiltrujUcitela for the fixed cutoff date are skipped
                    // without a console message.
                    if (m_Form.FiltrujUcitela(ucitel, new DateTime(2009, 11, 30)))
                        continue;

                    if (!ucitel.IsTypZamestnancaNull())
                    {
                        // A teacher whose ZamestnanecTyp row has p_nepedagogicky above zero is
                        // reported and left out; a missing type row or a null flag counts as a
                        // pedagogical employee.
                        MainDataSet.ZamestnanecTypRow row = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(ucitel.TypZamestnanca);
                        if (row != null && !row.Isp_nepedagogickyNull() && row.p_nepedagogicky > 0)
                        {
                            m_Form.m_UserConsole.Add(nazovUcitela + " je nie je pedagogický zamestnanec a preto nie je zahrnutý do odosielania.");
                            continue;
                        }
                    }

                    MainDataSet.KvalifBRow rowB = m_Form.GetDataSet().KvalifB.FindByUcitelID(ucitel.UcitelID);
                    MainDataSet.KvalifCRow rowC = m_Form.GetDataSet().KvalifC.FindByUcitelID(ucitel.UcitelID);

                    // A teacher without a KvalifB row is reported and left out, so every key in
                    // the maps has a KvalifB row.
                    if (rowB == null)
                    {
                        m_Form.m_UserConsole.Add(nazovUcitela + " nemá zadané údaje o kvalifikovanosti.");
                        continue;
                    }

                    // The identifier is the trimmed, lowercased p_nick, so " AB12 " and "ab12" are
                    // the same key.
                    string key = rowB["p_nick"].ToString().Trim().ToLower();

                    if (key.Length == 0)
                    {
                        m_Form.m_UserConsole.Add(nazovUcitela + " nemá zvolený unikátny identifikátor pre účely odoslania údajov o kvalifikovanosti.");
                        continue;
                    }

                    // A second teacher with an identifier already in use is reported and sets
                    // error, which later blocks the whole upload; the first teacher with that
                    // identifier stays in the maps.
                    if (unikatneIDUcitelov.ContainsKey(key))
                    {
                        m_Form.m_UserConsole.Add("Unikátny identifikátor: " + key + " má viacero učiteľov: " + unikatneIDUcitelov[key] + " a " + nazovUcitela + ". Nebude možné identifikovať učiteľa.");

                        error = true;
                        continue;
                    }

                    // The school code comes from the teacher's Skoly row when its KODSKO is
                    // non-empty, otherwise from the default.
                    string kodSkolyVyvk = kodSkoly;

                    if (!ucitel.IsSkolaIDNull())
                    {
                        MainDataSet.SkolyRow rowS = m_Form.GetDataSet().Skoly.FindBySKOLAID(ucitel.SkolaID);
                        if (rowS != null && !rowS.IsKODSKONull() && rowS.KODSKO.Trim() != "")
                        {
                            kodSkolyVyvk = rowS.KODSKO.Trim();
                        }
                    }

                    unikatneIDUcitelov.Add(key, nazovUcitela);
                    kvalifSkoly.Add(key, kodSkolyVyvk);

                    if (rowB != null)
                        kvalifBicka.Add(key, rowB);

                    if (rowC != null)
                        kvalifCcka.Add(key, rowC);
                }
            }
            catch (Exception exc)
            {
                // Any failure while preparing is recorded, shown to the user, passed to
                // PosliNamCrashe and ends the method; EndWaitCursor runs here and again in
                // finally.
                Tools.EvidujCrash(exc, "hodnoty pre kvalif upload");

                m_Form.EndWaitCursor();

                evberaMessageBox.Show("Informácie na odoslanie sa nepodarilo pripraviť. Kontaktujte prosím evbeRa: podpora@evbera.example.",
                    "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Tools.PosliNamCrashe(m_Form, false, null);

                return false;
            }
            finally
            {
                m_Form.EndWaitCursor();
            }


            // Counts teachers per school code, so codes X, X, Y give X 2 and Y 1. The default code
            // is always offered, with count 0 when no teacher maps to it, and the list is sorted
            // so the selection dialog shows the codes in order.
            Hashtable kodySkol = new Hashtable();
            foreach (string val in kvalifSkoly.Values)
            {
                if (!kodySkol.ContainsKey(val))
                    kodySkol.Add(val, 1);
                else
                    kodySkol[val] = (int)kodySkol[val] + 1;
            }

            ArrayList arkodySkol = new ArrayList();
            foreach (string kulic in kodySkol.Keys)
                arkodySkol.Add(kulic);
            if (!arkodySkol.Contains(kodSkoly))
            {
                kodySkol.Add(kodSkoly, 0);
                arkodySkol.Add(kodSkoly);
            }
            arkodySkol.Sort();

            ArrayList skoly = new ArrayList();
            foreach (string kod in arkodySkol)
                skoly.Add(new ComboItem(kod, kod + " počet učiteľov: " + kodySkol[kod]));



            // == odoslat? ==

            frmMaturitaRTDialog f = new frmMaturitaRTDialog(
                m_Form, Const.ODOSLAT_STAT.KVALIFIKOVANOST_2009);
            // The confirmation dialog is filled with the gathered teachers, rows, default code and
            // address; Cancel ends the method before anything is sent or saved.
            f.PripravInfotextKvalifikovanost(unikatneIDUcitelov, kvalifBicka, kvalifCcka, kodSkoly, url);

            DialogResult vysledok = f.ShowDialog();
            f.Dispose();


            if (vysledok == DialogResult.Cancel)
                return false;

            // With no prepared KvalifB rows there is nothing to send; this test comes after the
            // dialog, so the user sees the summary first.
            if (kvalifBicka.Count == 0)
            {
                evberaMessageBox.Show("Na odosielanie neboli pripravené žiadne informácie. Nemožno preto pokračovať.", "evbeRa Agenda - Oznam");
                return false;
            }

            m_Form.m_UserConsole.Clear();

            string skola = kodSkoly;

            // A school is chosen only when the list holds more than one code, with the previous
            // choice from poslednyKodSkoly as the preset. Teachers mapped to other codes are
            // skipped in the upload loop.
            if (skoly.Count > 1)
            {
                InputComboBox dialog = new InputComboBox("Vyberte školu pre odoslanie údajov");
                if (dialog.Edit("Zo zoznamu vyberte kód školy, pre ktorú chcete odoslať údaje:", skoly, poslednyKodSkoly) != DialogResult.OK)
                {
                    dialog.Dispose();
                    return false;
                }
                skola = ((ComboItem)dialog.m_Input).m_Data;
                dialog.Dispose();
            }

            poslednyKodSkoly = skola;

            // The stored password is decoded to pre-fill the prompt, and an empty setting leaves
            // the prompt empty. Whatever the user confirms is encoded again and saved to the same
            // setting before any sign-in attempt, so it is kept even if the sign-in fails.
            string pass = m_Form.m_DataManag.GetDBSetting("telvotor_kvalif_heslo");

            if (pass != "")
                pass = DataManag.StringOdkoduj(DataManag.StringWebOdkoduj(pass), 5);

            InputBox dialog2 = new InputBox("Zadajte heslo");
            dialog2.SetPassword();

            DialogResult vysledok2 = dialog2.Edit("Zadajte heslo pre prístup na " + url, pass);

            if (vysledok2 != DialogResult.OK)
                return false;

            pass = dialog2.m_Input;
            dialog2.Dispose();

            string password = DataManag.StringZakoduj(pass, 5);
            m_Form.m_DataManag.SetDBSetting("telvotor_kvalif_heslo", DataManag.StringWebZakoduj(password, false));


            //---odoslanie            


            int ok = 0;
            int nok = 0;

            // The upload runs only when no identifier conflict was found; otherwise control goes
            // straight to the report at the end.
            if (error == false)
            {
                m_Form.BeginWaitCursor();

                try
                {                
                    Tools.SetupProxy();

                    // kvalifLinky will map each identifier already on the server to its edit page
                    // link; teachers missing from it are sent as new surveys.
                    ArrayList data = new ArrayList();

                    Hashtable kvalifLinky = new Hashtable();

                    if (error == false)
                    {
                        // A first request without form data shows whether the site already treats
                        // the client as signed in: a page containing "logout" counts as signed in.
                        // Otherwise the sign-in form is posted with the school code as user name
                        // and the password; if "logout" is still missing, the failure is reported
                        // and error is set.
                        byte[] b = TELVOTORTools.UploadDataSimple(url, null);
                        string ret = Encoding.UTF8.GetString(b);

                        // overime ci sme prihlaseni -> ak nie prihlasime sa

                        if (ret.IndexOf("logout") < 0)
                        {
                            string u = url;

                            data.Add(new object[] { skola, "user_name", TELVOTORTools.STRING, null });
                            data.Add(new object[] { pass, "user_pass", TELVOTORTools.STRING, null });
                            data.Add(new object[] { "Prihlásiť sa", "btnPrihlasit", TELVOTORTools.STRING, null });

                            b = TELVOTORTools.UploadDataSimple(u, data, Encoding.UTF8);
                            ret = Encoding.UTF8.GetString(b);
                        }

                        if (ret.IndexOf("logout") < 0)
                        {
                            error = true;
                            m_Form.m_UserConsole.Add("Nepodarilo sa prihlásiť na " + url + " s kódom školy " + skola + " a Vašim heslom");
                        }
                        else
                        {
                            //mali by sme na sucasnej stranke

                            int inil = ret.IndexOf("id=\"survey-list\"");
                            // The signed-in page is expected to list existing surveys in a table
                            // after id="survey-list". The first <tbody> of the page is cut out,
                            // &nbsp; is removed, and the text is split at "<tr>" into rows and at
                            // "<td" into cells.
                            if (inil > 0)
                            {
                                inil = ret.IndexOf("<tbody>");
                                int inilEnd = ret.IndexOf("</tbody>", inil);

                                if (inil > 0 && inilEnd > 0)
                                {
                                    string tabulka = ret.Substring(inil, inilEnd - inil).Replace("&nbsp;", "");
                                    string[] riadky = Tools.Split(tabulka, "<tr>");

                                    foreach (string riadok in riadky)
                                    {
                                        string[] bunke = Tools.Split(riadok, "<td");

                                        // Five pieces mean the text before the first cell plus
                                        // four cells. The identifier is the text between the last
                                        // '>' before "</td>" and "</td>" in the second cell, so
                                        // '<td class="x">AB12</td>' gives "AB12"; in the fourth
                                        // cell the quoted value around "edit_survey/" is the edit
                                        // link, moved to https. The first link found for an
                                        // identifier is kept.
                                        if (bunke.Length == 5)
                                        {
                                            inilEnd = bunke[2].IndexOf("</td>");
                                            inil = bunke[2].LastIndexOf(">", inilEnd);

                                            string unikID = bunke[2].Substring(inil + 1, inilEnd - inil - 1);

                                            inil = bunke[4].IndexOf("edit_survey/");
                                            inil = bunke[4].LastIndexOf("\"", inil);
                                            inilEnd = bunke[4].IndexOf("\"", inil + 1);

                                            string linkEdit = NaHttps(bunke[4].Substring(inil + 1, inilEnd - inil - 1));

                                            if (!kvalifLinky.ContainsKey(unikID))
                                                kvalifLinky.Add(unikID, linkEdit);
                                        }
                                    }
                                }
                            }

                            // tu sme mali mat list
                        }
                    }
                        
                    if (error == false)
                    {
                        byte[] b = null;
                        string ret = "";

                        m_Form.mainProgress = new progress();
                        m_Form.mainProgress.Show();
                        // The progress bar counts every prepared teacher and advances once for
                        // each teacher actually sent.
                        m_Form.mainProgress.SetMax(kvalifBicka.Count);

                        bool dataUpravene = false;
                        bool dataUpraveneC = false;

                        foreach (string unikID in kvalifBicka.Keys)
                        {
                            MainDataSet.KvalifBRow rowB = (MainDataSet.KvalifBRow)kvalifBicka[unikID];
                            MainDataSet.KvalifCRow rowC = (MainDataSet.KvalifCRow)kvalifCcka[unikID];
                            // Only teachers under the chosen school code are sent.
                            if ((string)kvalifSkoly[unikID] != skola)
                                continue;

                            // A teacher found in the survey list has the existing edit page
                            // filled; any other gets the add_survey page, and nove marks the
                            // result as an addition in the console.
                            string link = url + "add_survey";
                            bool nove = true;
                            if (kvalifLinky.ContainsKey(unikID))
                            {
                                link = (string)kvalifLinky[unikID];
                                nove = false;

                                // toto je na rychle nahodenie funkcnosti pridavania dat k osobe s uz existujucim zaznamom
							}

							b = TELVOTORTools.UploadDataSimple(link, null);
                            ret = Encoding.UTF8.GetString(b);
                            // HTML comments are removed first, so fields inside commented-out
                            // markup are not collected.
                            ret = Tools.RemoveHTMLcomment(ret);

                            // vyparsujeme hodnoty, ktore sa mozno odosielat - teda inputy
                            int poz = 0;
                            ArrayList arInputs = new ArrayList();
                            Hashtable arInputsVal = new Hashtable();

                            // Scans the form page for <input and <select tags in page order. Each
                            // pass takes whichever of the two starts first at or after poz and
                            // cuts the tag up to the next '>'; the loop ends when neither is
                            // found. Tags without a name="..." attribute are skipped, and a space
                            // before '=' is tolerated.
                            while (true)
                            {
                                int pozIn = ret.IndexOf("<input", poz);

                                bool select = false;

                                int pozSel = ret.IndexOf("<select", poz);
                                if (pozSel > 0)
                                    if (pozIn < 0 || pozSel < pozIn)
                                    {
                                        pozIn = pozSel;
                                        select = true;
                                    }

                                poz = pozIn;

                                if (poz < 0)
                                    break;                         

                                int pozEnd = ret.IndexOf(">", poz);

                                string d = ret.Substring(poz, pozEnd - poz);

                                d = d.Replace("name =\"", "name=\"");

                                int innil = d.IndexOf("name=\"");
                                int innil2 = d.IndexOf("\"", innil + 6);

                                if (innil >= 0 && innil2 >= 0)
                                {
                                    string novyName = d.Substring(innil + 6, innil2 - innil - 6);
                                    string value = "";

                                    // For a select, the text up to "</select>" is searched for
                                    // "selected" and d is narrowed to the option tag holding it,
                                    // so the value read next is the chosen option's. With no
                                    // selected option d spans the whole select, and the first
                                    // value attribute in it, the first option's, is used.
                                    if (select)
                                    {
                                        // treba urcit value pre selectbox - teoreticky je tam prost nastavena hodnota value v combo, ktoru dame vsade, nase vsak znova ide zvnutra
                                        
                                        int pozEnd2 = ret.IndexOf("</select>", poz);

                                        if (pozEnd2 >= 0)
                                        {
                                            pozEnd = pozEnd2;
                                            d = ret.Substring(poz, pozEnd - poz);

                                            int pozSel2 = d.IndexOf("selected");
                                            if (pozSel2 != -1)
                                            {
                                                int pozSel3 = d.LastIndexOf("<", pozSel2);
                                                int pozSel4 = d.IndexOf(">", pozSel2);

                                                d = d.Substring(pozSel3, pozSel4 - pozSel3);
                                            }                                        
                                        }
                                    }

                                    int iw = d.IndexOf("value=\"");
                                    int iw2 = d.IndexOf("\"", iw + 7);

                                    if (iw >= 0 && iw2 >= 0)
                                    {
                                        value = d.Substring(iw + 7, iw2 - iw - 7);
                                    }

                                    // An unchecked checkbox sends an empty value: its value is
                                    // blanked unless "checked" appears in its tag.
                                    if (value != "" && d.IndexOf("checkbox") > 0 && d.IndexOf("checked") < 0)
                                    {
                                        value = "";
                                    }

                                    // Names must be unique among the collected tags: Hashtable.Add
                                    // throws on a repeated name, and the general catch below then
                                    // ends the upload.
                                    arInputs.Add(novyName);
                                    arInputsVal.Add(novyName, value);
                                }

                                poz = pozEnd;
                            }


                            // A page with ten or fewer fields is not treated as the survey form,
                            // and the teacher counts as failed with a fixed message.
                            if (arInputs.Count > 10)
                            {
                                // Maps form field names to the table and column that supply them.
                                // Some columns appear under two spellings, with and without the
                                // underscore after pc, so either spelling found on the page is
                                // filled.
                                string[,] hodnoty_tab = new string[,]
                                {
                                    // nazov policka ; tabulka (kvalifB / kvalifC) ; nazov databazoveho stlpca 

                                    { "pc_01_datum_narodenia", "kvalifB", "p_rok_narodenia" },
                                    { "pc_02_pohlavie", "kvalifB", "POHLAV" },
                                    { "pc_03_statna_prislusnost", "kvalifB", "ICZEMEO" },
                                    { "pc_04_narodnost", "kvalifB", "NARODN" },
                                    { "pc_05_kategoria_a_podkategoria", "kvalifB", "p_kategoria" },
                                    { "pc_06_karierovy_stupen", "kvalifB", "p_karierovy_stupen" },
                                    { "pc_07_karierova_pozicia", "kvalifB", "p_karierova_pozicia" },
                                    { "pc_08_druh_pracovneho_pomeru", "kvalifB", "DRUHPP" },
                                    { "pc_09_priemer_tyzden_uvazok_hod", "kvalifB", "PRIEMUVAZ" },
                                    { "pc_10_pracovny_pomer_dochodcu", "kvalifB", "DOCHPR" },
                                    { "pc_11_stupen_vzdelania_1", "kvalifB", "STDVZD1" },
                                    { "pc_12_odbor_vzdelania_1", "kvalifB", "ODBVZD1" },
                                    { "pc12_odbor_vzdelania_1", "kvalifB", "ODBVZD1" },
                                    { "pc_13_stupen_vzdelania_2", "kvalifB", "STDVZD2" },
                                    { "pc_14_odbor_vzdelania_2", "kvalifB", "ODBVZD2" },
                                    { "pc14_odbor_vzdelania_2", "kvalifB", "ODBVZD2" },
                                    { "pc_15_stupen_vzdelania_3", "kvalifB", "STDVZD3" },
                                    { "pc_16_odbor_vzdelania_3", "kvalifB", "ODBVZD3" },
                                    { "pc16_odbor_vzdelania_3", "kvalifB", "ODBVZD3" },
                                    { "pc_17_aprobacie_ucitelskych_a_pedagogickych_studijnych_odborov_1", "kvalifB", "APROBA1" },
                                    { "pc_18_aprobacie_ucitelskych_a_pedagogickych_studijnych_odborov_2", "kvalifB", "APROBA2" },
                                    { "pc_19_aprobacie_ucitelskych_a_pedagogickych_studijnych_odborov_3", "kvalifB", "APROBA3" },
                                    { "pc_20_aprobacie_ucitelskych_a_pedagogickych_studijnych_odborov_4", "kvalifB", "APROBA4" },
                                    { "pc_21_statnicove_predmety_neucitelskych_stud_odborov_opravnujucich_vyucovat_tieto_predmety_na_skolach_statnicove_predmety_1", "kvalifB", "STAPRED1" },
                                    { "pc_22_statnicove_predmety_neucitelskych_stud_odborov_opravnujucich_vyucovat_tieto_predmety_na_skolach_statnicove_predmety_2", "kvalifB", "STAPRED2" },
                                    { "pc_23_statnicove_predmety_neucitelskych_stud_odborov_opravnujucich_vyucovat_tieto_predmety_na_skolach_statnicove_predmety_3", "kvalifB", "STAPRED3" },
                                    { "pc_24_statnicove_predmety_neucitelskych_stud_odborov_opravnujucich_vyucovat_tieto_predmety_na_skolach_statnicove_predmety_4", "kvalifB", "STAPRED4" },
                                    { "pc_25_doplnujuce_pedagogicke_studium", "kvalifB", "DOPEST" },
                                    { "pc_26_doplnujuce_studium_spec_pedagogiky", "kvalifB", "SPCPED" },
                                    { "pc_27_rok_vzniku_1_pracovneho_pomeru_v_skole_alebo_v_skolskom_zariadeni", "kvalifB", "RNAPZAM" },
                                    { "pc_28_adaptacne_vzdelavanie", "kvalifB", "p_adaptacne_vzdelavanie" },
                                    { "pc_29_aktualizacne_vzdelavanie", "kvalifB", "p_aktualizacne_vzdelavanie" },
                                    { "pc_30_inovacne_vzelavanie", "kvalifB", "p_inovacne_vzdelavanie" },
                                    { "pc_31_specializacne_vzdelavanie", "kvalifB", "p_specializacne_vzdelavanie" },
                                    { "pc_32_funkcne_vzdelavanie", "kvalifB", "p_funkcne_vzdelavanie" },
                                    { "pc_33_kvalifikacne_vzdelavanie", "kvalifB", "p_kvalifikacne_vzdelavanie" },
                                    { "pc_34_poverenie_podla_vnutornych_predpisov_prislusnej_cirkvi_alebo_nabozenskej_spolocnosti", "kvalifB", "POVERCIRKEV" },
                                    { "pc_35_skusky_potvrdzujuce_sposobilost_1", "kvalifB", "SKUSPO1" },
                                    { "pc_36_skusky_potvrdzujuce_sposobilost_2", "kvalifB", "SKUSPO2" },
                                    { "pc_37_druh_prebiehajuceho_vzdelavania", "kvalifB", "DALVZP" },
                                    { "pc_38_pedagogicka_prax_pocet_rokov", "kvalifB", "ODPARE" },
                                    { "pc_39_odborna_prax_nepedagogicka", "kvalifB", "ODPARENEPED" },

                                    { "pc_40_jazyk_1", "kvalifB", "JAZMZN1" },
                                    { "pc_41_stupen", "kvalifB", "JAZNAL1" },
                                    { "pc_42_jazyk_2", "kvalifB", "JAZMZN2" },
                                    { "pc_43_stupen", "kvalifB", "JAZNAL2" },
                                    { "pc_44_jazyk_3", "kvalifB", "JAZMZN3" },
                                    { "pc_45_stupen", "kvalifB", "JAZNAL3" },
                                    { "pc_46_jazyk_4", "kvalifB", "JAZMZN4" },
                                    { "pc_47_stupen", "kvalifB", "JAZNAL4" },

                                    { "pc_48_predmet_1", "kvalifC", "VPREDM1" },
                                    { "pc_49_pocet_hodin", "kvalifC", "POCHPR1" },
                                    { "pc_50_vyucovaci_jazyk", "kvalifC", "JAZMZNP1" },
                                    { "pc_51_povinnost_predmetu", "kvalifC", "POVSTP1" },
                                    { "pc_52_ziaci_odbor", "kvalifC", "ZIAKODBOR1" },
                                    { "pc_53_odbornost_vyucovania", "kvalifC", "ODVYUC1" }
                                };

                                Hashtable hodnoty = new Hashtable();
                                for (int i = 0; i < hodnoty_tab.GetLength(0); i++)
                                {
                                    string num = hodnoty_tab[i, 0];
                                    string typ = hodnoty_tab[i, 1];
                                    string db = hodnoty_tab[i, 2];

                                    hodnoty.Add(num, new string[] { typ, db });

                                    // Each subject row also yields names for subjects 2 to 10,
                                    // numbered six higher per subject. "pc_49_pocet_hodin" with n
                                    // 2 gives "pc_55_pocet_hodin" and column "POCHPR2"; the
                                    // subject field "pc_48_predmet_1" ends in the subject number
                                    // instead, giving "pc_54_predmet_2" and, for n 10,
                                    // "pc_102_predmet_10" with "VPREDM10". The generated numbers
                                    // 54 to 107 stay clear of the table's own 1 to 53.
                                    if (typ == "kvalifC")
                                    {
                                        for (int n = 2; n <= 10; n++)
                                        {
                                            string[] po = num.Split('_');

                                            int cj = MainTools.Tools.StrToInt(po[1]);

                                            string novyNazov = "pc_" + (cj + (n - 1) * 6) + "_" + po[2];

                                            if (po.Length >= 4)
                                            {
                                                if (cj == 48)
                                                    novyNazov += "_" + n;
                                                else
                                                    novyNazov += "_" + po[3];
                                            }

                                            hodnoty.Add(novyNazov, new string[] { typ, db.Replace("1", n.ToString()) });
                                        }
                                    }
                                }

                                // karier holds the letters of the stored career positions, for
                                // example "AC"; when it is empty, karierNew collects the letters
                                // the server has checked, to be written back after the post.
                                string karier = ((MainDataSet.KvalifBRow)rowB)["p_karierova_pozicia"].ToString().Trim();
                                string karierNew = "";
                                
                                data = new ArrayList();

                                foreach (string ar in arInputs)
                                {
                                    string val = (string)arInputsVal[ar];
                                    if (val == null)
                                        val = "";

                                    // Checkbox chck_kar_poz_N stands for the letter 'A'+N-1, so
                                    // chck_kar_poz_3 stands for "C". With stored positions, only
                                    // boxes whose letter is in karier are sent, carrying the
                                    // letter as their value, and the rest are left out of the
                                    // post. Without stored positions, boxes checked on the page
                                    // are sent unchanged and their values appended to karierNew.
                                    if (ar.StartsWith("chck_kar_poz_"))
                                    {
                                        string aux = ((char)('A' + (MainTools.Tools.StrToInt(ar.Substring("chck_kar_poz_".Length)) - 1))).ToString();

                                        if (karier != "")
                                        {
                                            if (karier.IndexOf(aux) < 0)
                                                continue;
                                            else
                                                val = aux;
                                        }
                                        else
                                        {
                                            if (val == "")
                                                continue;

                                            //sme v rezime zistovania
                                            karierNew += val;
                                        }
                                    }

                                    string[] hod = (string[])hodnoty[ar];

                                    if (hod != null)
                                    {
                                        string exists = hod[0];
                                        string db = hod[1];

                                        // For a mapped field the local value wins: a non-empty
                                        // KvalifB column is sent in upper case. An empty local
                                        // column is filled instead from the value found on the
                                        // page, and dataUpravene marks KvalifB for saving.
                                        if (exists == "kvalifB")
                                        {
                                            if (rowB[db].ToString() != "")
                                            {
                                                val = rowB[db].ToString().ToUpper();
                                            }
                                            else
                                            {
                                                if (val != "")
                                                {
                                                    rowB[db] = val;
                                                    dataUpravene = true;
                                                }
                                            }
                                        }                                   
                                        else if (exists == "kvalifC")
                                        {
                                            // Same rule for subject columns. A teacher without a
                                            // KvalifC row gets a new one, tied by UcitelID, the
                                            // first time the page supplies a subject value, and
                                            // later fields of the same form write into that row.
                                            if (rowC != null && rowC[db].ToString() != "")
                                            {
                                                val = rowC[db].ToString().ToUpper();
                                            }
                                            else
                                            {
                                                if (val != "")
                                                {
                                                    if (rowC == null)
                                                    {
                                                        rowC = m_Form.GetDataSet().KvalifC.NewKvalifCRow();
                                                        rowC.UcitelID = rowB.UcitelID;
                                                        m_Form.GetDataSet().KvalifC.AddKvalifCRow(rowC);
                                                    }
                                                    rowC[db] = val;
                                                    dataUpraveneC = true;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unmapped fields are sent back with the value found on
                                        // the page, except nick, which always carries the
                                        // teacher's identifier.
                                        switch (ar)
                                        {
                                            case "nick":
                                                val = unikID;
                                                break;
                                        }
                                    }

                                    data.Add(new object[] { val, ar, TELVOTORTools.STRING, null });
                                }

                                // Two further fields, tmpWrite and incomplete, are always sent
                                // with the value "on".
                                data.Add(new object[] { "on", "tmpWrite", TELVOTORTools.STRING, null });
                                data.Add(new object[] { "on", "incomplete", TELVOTORTools.STRING, null });


                                b = TELVOTORTools.UploadDataSimple(link, data, Encoding.UTF8);
                                ret = Encoding.UTF8.GetString(b);

                                // Career positions learned from the page are stored only when none
                                // were stored before.
                                if (karier == "" && karierNew != karier)
                                {
                                    ((MainDataSet.KvalifBRow)rowB)["p_karierova_pozicia"] = karierNew;
                                    dataUpravene = true;
                                }
                            }
                            else
                            {
                                ret = "Nepodarilo sa načítať stránku s formulárom.";
                            }   

                            // Only a reply whose whole text is "ok", in any letter case, counts as
                            // accepted; any other reply, a whole page included, is written to the
                            // console as the error message.
                            if (ret.ToLower() == "ok")
                            {
                                ok++;

                                if (nove)
                                    m_Form.m_UserConsole.Add("OK. Podarilo sa pridať učiteľa do zoznamu na serveri: " + unikatneIDUcitelov[unikID]);
                                else
                                    m_Form.m_UserConsole.Add("OK. Podarilo sa aktualizovať údaje učiteľa na serveri: " + unikatneIDUcitelov[unikID]);
                            }
                            else
                            {
                                m_Form.m_UserConsole.Add("Chyba. Nepodarilo sa pridať učiteľa do zoznamu na serveri: " + unikatneIDUcitelov[unikID] + ", chybové hlásenie: " + ret);
                                nok++;
                            }
                            m_Form.mainProgress.MoveNext();
                            Application.DoEvents();
                        }

                        if (m_Form.mainProgress != null)
                            m_Form.mainProgress.Close();

                        // Changed rows are saved once after the loop, KvalifB and KvalifC
                        // separately and only when something changed.
                        if (dataUpravene)
                            m_Form.m_DataManag.Update("KvalifB");
                        if (dataUpraveneC)
                            m_Form.m_DataManag.Update("KvalifC");

                        m_Form.m_UserConsole.Add("---------------------------------------------------------------");

                        if (ok > 0)
                        {
                            m_Form.m_UserConsole.Add("Podarilo sa zapísať údaje pre " + ok + " učiteľov.");
                        }

                        if (nok > 0)
                        {
                            m_Form.m_UserConsole.Add("Nepodarilo sa zapísať údaje pre " + nok + " učiteľov.");
                        }

                        if (ok == 0 && nok == 0)
                        {
                            m_Form.m_UserConsole.Add("Na odosielanie nebol pripravený ani jeden údaj.");
                        }

                        // The console holds at least the separator line here, so the report is
                        // always shown and then cleared inside this branch, and the method ends
                        // with true.
                        if (m_Form.m_UserConsole.Count() > 0)
                        {
                            if (nok == 0 && ok > 0)
                            {
                                m_Form.m_UserConsole.Add("Prihlásením na stránku " + url + " sa môžete presvedčiť o prijatých údajoch.");

                                m_Form.m_UserConsole.Add("Na stránke " + url + " si taktiež treba prevziať a vytlačiť protokol o odoslaní údajov.");
                                m_Form.m_UserConsole.Add("Je možné, že bude na www stránke potrebné spustiť validáciu údajov - každému učiteľovi zvoliť tlačidlo Upraviť a následne Zapísať.");
                                m_Form.m_UserConsole.ShowModally("Zavrieť", false, "Odoslanie údajov sa podarilo");
                                m_Form.m_UserConsole.Clear();
                            }
                            else
                            {
                                m_Form.m_UserConsole.ShowAndSaveDialog("Prehľad odoslaní");
                                m_Form.m_UserConsole.Clear();
                            }
                        }                 
                    }
                }
                catch (WebException exc)
                {
                    // A network error gets the connection hint only; any other exception gets the
                    // same hint and is also passed to PosliNamCrashe. Both close the progress
                    // window and return false.
                    if (m_Form.mainProgress != null)
                        m_Form.mainProgress.Close();

                    Tools.EvidujCrash(exc, "upload na telvotor");

                    m_Form.EndWaitCursor();

                    evberaMessageBox.Show("Informácie sa nepodarilo odoslať. Skontrolujte prosím Vaše pripojenie na Internet a skúste znovu.\n\nTaktiež je možné, že momentálne nefunguje alebo je preťažený server " + url + ".",
                        "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }
                catch (Exception exc)
                {
                    if (m_Form.mainProgress != null)
                        m_Form.mainProgress.Close();

                    Tools.EvidujCrash(exc, "upload na telvotor");

                    m_Form.EndWaitCursor();

                    evberaMessageBox.Show("Informácie sa nepodarilo odoslať. Skontrolujte prosím Vaše pripojenie na Internet a skúste znovu.\n\nTaktiež je možné, že momentálne nefunguje alebo je preťažený server " + url + ".",
                        "evbeRa Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    Tools.PosliNamCrashe(m_Form, false, exc);

                    return false;
                }
                finally
                {
                    m_Form.EndWaitCursor();
                }
            }

            // A non-empty console reaches this point when an identifier conflict or a failed
            // sign-in set error: the report is shown and false is returned. The other two branches
            // show a success message or a saved overview for whatever the console holds.
            if (m_Form.m_UserConsole.Count() > 0)
            {
                if (error)
                {
                    m_Form.m_UserConsole.ShowModally("Zavrieť", false, "Odoslanie údajov sa nepodarilo");
                    return false;
                }
                else if (nok == 0 && ok > 0)
                {
                    m_Form.m_UserConsole.Add("Prihlásením na stránku " + url + " sa môžete presvedčiť o prijatých údajoch.");
                    m_Form.m_UserConsole.ShowModally("Zavrieť", false, "Odoslanie údajov sa podarilo");
                }
                else
                {
                    m_Form.m_UserConsole.ShowAndSaveDialog("Prehľad odoslaní");
                }
            }

            return true;
        }

        /// <summary>
        /// Last school code chosen in the selection dialog; null until the first choice, and, being
        /// static, kept for the life of the process.
        /// </summary>
        private static string poslednyKodSkoly = null;

        private static string NaHttps(string link)
        {
            if (link != null && link.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                return "https://" + link.Substring("http://".Length);
            return link;
        }
	}
}
