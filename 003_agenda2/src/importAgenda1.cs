/*
 * Copies teachers and students from an older Access database into the main form's data set.
 * doImport settles the source folder, either the default path or one the user picks, and backs up
 * the current data. It then opens a Jet OLE DB source, builds maps from source columns to target
 * columns, loads the lookup tables and finds the latest school year with max_year. Finally it runs
 * importTable for Ucitel and then Student, which converts each source row by the target column's
 * format, adds it to the form's table and saves. The progress window that importTable advances is
 * created and closed by doImport.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Shell32;
using agenda2;
using System.Collections;

namespace agenda2
{
    public class importAgenda1
    {
        /// <summary>
        /// Created in doImport and shared with max_year and the data adapters, which open and close
        /// it themselves during Fill.
        /// </summary>
        private OleDbConnection oleDbConnectionAgenda1;
        private MainForm m_Form;
        private static char[] oddelovaceDatumu= new char[] {'.','-',';',',',' '};

        /// <summary>
        /// Both are set to windows-1250 in doImport before importTable runs, which needs them for
        /// its byte round trip.
        /// </summary>
        private Encoding e1;
        private Encoding e2;
        public importAgenda1(MainForm aForm)
        {
            m_Form = aForm;
        }
        /// <summary>
        /// vyhlada inicializacny subor agendy a zisti ci nebol s uzivatelom 
        /// dohonvoreny import dat z agendy
        /// </summary>
        /// <returns></returns>
        public bool doImport()
        {
            string m_sSuborAgendy1Path = @"C:\agenda";
            bool boo = false;
            // When the default folder exists, Yes keeps it, No falls through to the folder dialog
            // and Cancel ends the import. When it does not exist, the dialog is shown directly.
            if (System.IO.Directory.Exists(m_sSuborAgendy1Path))
            {
                DialogResult dl = MessageBox.Show("Našiel som inštaláciu programu Agenda1 v adresári: " + m_sSuborAgendy1Path + ", mám načítať dáta z tohto adresára?", "Edu Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dl == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dl == DialogResult.No)
                {
                    boo = true;
                }
            }
            else
                boo = true;
            if (boo)
            {
                Shell32.ShellClass dr = new ShellClass();
                Shell32.Folder2 drr;
                drr = (Folder2)dr.BrowseForFolder(
                   (int)this.m_Form.Handle,
                   "Zvoľte prosím adresár, v ktorom máte nainštalovaný program Agenda1:",
                                            /* flags */ 0,
                                            0);
                // A null folder means the user closed the dialog, so nothing is imported.
                if (drr == null) return false;
                m_sSuborAgendy1Path = drr.Self.Path;
            }

            // Checked again because the path may now come from the dialog.
            if (!System.IO.Directory.Exists(m_sSuborAgendy1Path))
            {
                MessageBox.Show("Neviem nájsť dáta v zvolenom adresári.", "Edu Agenda - Oznam");
                return false;
            }
            // Taken before any table is changed, so the state from before the import can be
            // restored.
            m_Form.m_db.Backup("Pred importom");

            e1 = Encoding.GetEncoding("windows-1250");
            e2 = Encoding.GetEncoding("windows-1250");
            m_Form.BeginWaitCursor();
            oleDbConnectionAgenda1 = new OleDbConnection();
            string connectionString;
            // The source database must be a file named agenda.mdb directly inside the chosen
            // folder.
            connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_sSuborAgendy1Path + @"\" + "agenda.mdb";
            oleDbConnectionAgenda1.ConnectionString = connectionString;

            DataSet dsImport = new DataSet("ImportAgenda1");

            // Keys are source columns, some qualified by the joined table such as
            // o_titul_pred.p_nazov, and values are target column names. Hashtable order is
            // undefined, but each column is converted on its own, so order does not matter.
            Hashtable htStudStlpce = new Hashtable();
            htStudStlpce.Add("p_priezvisko", "p_priezvisko");
            htStudStlpce.Add("p_meno", "p_meno");
            htStudStlpce.Add("p_rodne_priezvisko", "p_rodne_priezvisko");
            htStudStlpce.Add("p_rodne_cislo", "p_rodne_cislo");
            htStudStlpce.Add("p_domov_ulica", "p_domov_ulica");
            htStudStlpce.Add("p_domov_telefon", "p_domov_telefon");
            htStudStlpce.Add("p_domov_psc", "p_domov_psc");
            htStudStlpce.Add("p_domov_mesto", "p_domov_mesto");
            htStudStlpce.Add("p_narodeny_datum", "p_narodeny_datum");
            htStudStlpce.Add("p_cislo_op", "p_cislo_op");
            htStudStlpce.Add("p_cislo_pasu", "p_cislo_pasu");
            htStudStlpce.Add("p_poistenie", "p_poistenie");
            htStudStlpce.Add("p_mobil", "p_mobil");
            htStudStlpce.Add("p_praca_telefon", "p_praca_telefon");
            htStudStlpce.Add("p_uvazok", "p_uvazok");
            htStudStlpce.Add("o_titul_pred.p_nazov", "p_titul_pred");
            htStudStlpce.Add("o_titul_po.p_nazov", "p_titul_po");


            // Mother titles come from the _1 aliases of the title tables. The class name
            // tt.p_nazov ends up in TriedaID because its target format resolves names to IDs.
            Hashtable htZiakStlpce = new Hashtable();
            htZiakStlpce.Add("p_priezvisko", "p_priezvisko");
            htZiakStlpce.Add("p_meno", "p_meno");
            htZiakStlpce.Add("p_rodne_cislo", "p_rodne_cislo");
            htZiakStlpce.Add("tt.p_nazov", "TriedaID");
            htZiakStlpce.Add("p_cislo_katalogu", "p_cislo_katalogu");
            htZiakStlpce.Add("p_domov_mesto", "p_domov_mesto");
            htZiakStlpce.Add("p_domov_ulica", "p_domov_ulica");
            htZiakStlpce.Add("p_domov_psc", "p_domov_psc");
            htZiakStlpce.Add("p_domov_telefon", "p_domov_telefon");
            htZiakStlpce.Add("p_mobil", "p_mobil");
            htZiakStlpce.Add("o_titul_pred.p_nazov", "p_otec_titul_pred");
            htZiakStlpce.Add("p_otec_meno", "p_otec_meno");
            htZiakStlpce.Add("p_otec_priezvisko", "p_otec_priezvisko");
            htZiakStlpce.Add("o_titul_po.p_nazov", "p_otec_titul_po");
            htZiakStlpce.Add("p_otec_domov_ulica", "p_otec_domov_ulica");
            htZiakStlpce.Add("p_otec_domov_mesto", "p_otec_domov_mesto");
            htZiakStlpce.Add("p_otec_domov_psc","p_otec_domov_psc");
            htZiakStlpce.Add("p_otec_domov_telefon", "p_otec_domov_telefon");
            htZiakStlpce.Add("p_otec_mobil","p_otec_mobil");
            htZiakStlpce.Add("p_otec_prace_telefon", "p_otec_prace_telefon");
            htZiakStlpce.Add("p_otec_povolanie", "p_otec_povolanie");
            htZiakStlpce.Add("p_otec_zamestnanie", "p_otec_zamestnanie");
            htZiakStlpce.Add("p_otec_zamestnavatel", "p_otec_zamestnavatel");
            htZiakStlpce.Add("o_titul_pred_1.p_nazov", "p_matka_titul_pred");
            htZiakStlpce.Add("p_matka_meno", "p_matka_meno");
            htZiakStlpce.Add("p_matka_priezvisko", "p_matka_priezvisko");
            htZiakStlpce.Add("o_titul_po_1.p_nazov", "p_matka_titul_po");
            htZiakStlpce.Add("p_matka_domov_ulica", "p_matka_domov_ulica");
            htZiakStlpce.Add("p_matka_domov_mesto", "p_matka_domov_mesto");
            htZiakStlpce.Add("p_matka_domov_psc", "p_matka_domov_psc");
            htZiakStlpce.Add("p_matka_domov_telefon", "p_matka_domov_telefon");
            htZiakStlpce.Add("p_matka_mobil", "p_matka_mobil");
            htZiakStlpce.Add("p_matka_prace_telefon", "p_matka_prace_telefon");
            htZiakStlpce.Add("p_matka_povolanie", "p_matka_povolanie");
            htZiakStlpce.Add("p_matka_zamestnanie", "p_matka_zamestnanie");
            htZiakStlpce.Add("p_matka_zamestnavatel", "p_matka_zamestnavatel");
            htZiakStlpce.Add("p_narodeny_datum", "p_datumNarodenia");
            htZiakStlpce.Add("p_narodeny_miesto", "p_narodeny_miesto");
            htZiakStlpce.Add("o_okres.p_nazov", "p_narodeny_okres");
            htZiakStlpce.Add("o_pohlavie.p_nazov", "p_pohlavie");
            htZiakStlpce.Add("p_cislo_op", "p_cislo_op");
            htZiakStlpce.Add("p_cislo_pasu", "p_cislo_pasu");
            htZiakStlpce.Add("p_poistenie", "p_poistenie");
            htZiakStlpce.Add("p_poznamka", "p_poznamka");
            htZiakStlpce.Add("o_stat.p_nazov", "p_obcianstvo");
            htZiakStlpce.Add("o_narodnost.p_nazov", "p_narodnost");

            // Loads the lookup tables that the ID lookups in importTable search. Trieda is also
            // saved after both imports.
            m_Form.m_DataManag.FillSimple("Pohlavie");
            m_Form.m_DataManag.FillSimple("Trieda");
            m_Form.m_DataManag. FillSimple("Narodnost");
            m_Form.m_DataManag.FillSimple("Okres");
            m_Form.m_DataManag.FillSimple("Stat");
            // Used to limit the yearly tables t_ucitel, t_ziak and t_trieda to the latest year.
            // LEFT JOINs keep people who have no row in that year, and their yearly columns come
            // back null and are skipped.
            int mx_year = max_year();
            m_Form.mainProgress = new progress();
            m_Form.mainProgress.Show();
            OleDbDataAdapter m_vDataAdapter = new OleDbDataAdapter("SELECT * FROM (((o_ucitel LEFT JOIN o_titul_pred ON o_ucitel.p_titul_pred = o_titul_pred.id) LEFT JOIN o_titul_po ON o_ucitel.p_titul_po = o_titul_po.id) LEFT JOIN (SELECT * FROM t_ucitel WHERE year=" + mx_year + ") AS tu ON tu.id = o_ucitel.id) ", oleDbConnectionAgenda1);
            importTable(dsImport, "Ucitel", htStudStlpce, m_vDataAdapter);
            string sStudTameto = "SELECT * FROM ((((((((((o_ziak LEFT JOIN o_titul_pred ON o_ziak.p_otec_titul_pred = o_titul_pred.id) LEFT JOIN o_titul_po ON o_ziak.p_otec_titul_po = o_titul_po.id) LEFT JOIN o_okres ON o_ziak.p_narodeny_okres = o_okres.id) LEFT JOIN o_pohlavie ON o_ziak.p_pohlavie = o_pohlavie.id) LEFT JOIN (SELECT * FROM t_ziak WHERE year=" + mx_year + ") AS tz ON o_ziak.id = tz.id) LEFT JOIN (SELECT * FROM t_trieda WHERE year=" + mx_year + ") AS tt ON tz.p_trieda = tt.id) LEFT JOIN o_titul_pred AS o_titul_pred_1 ON o_ziak.p_matka_titul_pred = o_titul_pred_1.id) LEFT JOIN o_titul_po AS o_titul_po_1 ON o_ziak.p_matka_titul_po = o_titul_po_1.id) LEFT JOIN o_narodnost ON o_ziak.p_narodnost = o_narodnost.id) LEFT JOIN o_stat ON o_ziak.p_obcianstvo = o_stat.id) ";
                m_vDataAdapter = new OleDbDataAdapter(sStudTameto, oleDbConnectionAgenda1);

            importTable(dsImport, "Student", htZiakStlpce, m_vDataAdapter );
            m_Form.m_DataManag.Update("Trieda");
            m_Form.mainProgress.Close();
            return true;
        }

        /// <summary>
        /// Reads every year in t_ziak and keeps the largest, counting null or non-integer values as
        /// 0 through the empty catch. For example, 2004, null and 2005 give 2005. An empty table
        /// gives Int32.MinValue, which is then put into the year filters.
        /// </summary>
        private int max_year()
        {
            OleDbDataAdapter m_vDataAdapter = new OleDbDataAdapter("select year from t_ziak", oleDbConnectionAgenda1);
            DataSet ds = new DataSet();
            m_vDataAdapter.FillSchema(ds, SchemaType.Mapped);
            m_vDataAdapter.Fill(ds);
            int max = Int32.MinValue;

            for (int i = 0; i < ds.Tables["Table"].Rows.Count; i++)
            {
                int mx = 0;
                try { mx = (int)ds.Tables["Table"].Rows[i]["year"]; }
                catch { }
                if (mx > max)
                {
                    max = mx;
                }
            }
            return max;
        }

        /// <summary>
        /// naimportuje tabulku pomocou definovanych stlpcov
        /// </summary>
        /// <param name="dsImport">dataset, ktory sluzi ako vyrovnavacia pamat</param>
        /// <param name="table">nazov tabulky, ktora sa ma zobrat ako datovy zdroj</param>
        /// <param name="stlpce">hashtable, kde kluc je stlpec v agende1, a hodnota je pomenovanie v aj183 .net</param>
        /// <param name="da">datovy adapter, ktory sa pouzije na plnenie dat</param>
        /// <returns>true/false ak sa to podari</returns>
        protected bool importTable(DataSet dsImport, string table, Hashtable stlpce, OleDbDataAdapter da)
        {
            // Fills the source rows into dsImport under the target table's name, which the loop
            // below reads by that same name.
            da.FillSchema(dsImport, SchemaType.Mapped);
            da.Fill(dsImport, table);
            // Loads the target table so new rows are added next to the rows already there.
            m_Form.m_DataManag.FillSimple(table);

            int ziaci = dsImport.Tables[table].Rows.Count;
            m_Form.mainProgress.SetMax(ziaci);
            for (int i = 0; i < ziaci; i++)
            {
                // Built from the target schema and added only after every mapped column has been
                // tried.
                DataRow rowNew = m_Form.GetDataSet().Tables[table].NewRow();
                bool ok = true;
                DataRow dr = dsImport.Tables[table].Rows[i];

                // A null source value leaves the target column at its default. Any failed
                // conversion is written to the console and only that column is skipped; the row is
                // still added.
                foreach (string str in stlpce.Keys)
                {
                    string stlpec = (string)stlpce[str];
                    try
                    {
                        if (dr[str] != DBNull.Value)
                        {
                            string hodnota = dr[str].ToString();
                            // Encodes to windows-1250 bytes and decodes them back, so characters
                            // outside that code page come out as '?'.
                            hodnota = e2.GetString(e1.GetBytes(hodnota));
                            // The format from the data definition picks the conversion, and a
                            // format matching no branch leaves the column unset.
                            string typ = this.m_Form.m_DataDef.GetColumnFormat(table, stlpec);
                            if (typ.StartsWith("String"))
                            {
                                rowNew[stlpec] = hodnota;
                                // Spaces are removed from this column only, so "12 34" is stored
                                // as "1234".
                                if (stlpec == "p_rodne_cislo")
                                    rowNew[stlpec] =  hodnota.Replace(" ", "");
                                    
                            }
                            else if (typ == "Datum")
                            {
                                rowNew[stlpec] = importBA.ParsujDatum(hodnota);
                            }
                            else if (typ == "cbTrieda")
                            {
                                rowNew[stlpec] = importBA.VyriesTriedu(m_Form, hodnota);
                            }
                            else if (typ == "cbNarodnost")
                            {
                                hodnota = importBA.TranslateNarodnost(hodnota);
                                rowNew[stlpec] = m_Form.m_DataManag.GetNarodnostID(hodnota);
                            }
                            else if (typ == "cbStat")
                            {

                                hodnota = importBA.TranslateStat(hodnota);
                                rowNew[stlpec] = m_Form.m_DataManag.GetStatID(hodnota);
                            }
                            else if (typ == "cbOkres")
                            {

                                hodnota = importBA.TranslateOkres(hodnota);
                                rowNew[stlpec] = m_Form.m_DataManag.GetOkresID(hodnota);
                            }
                            else if (typ == "cbTitul")
                            {
                                hodnota = importBA.TranslateTitul(hodnota);
                                rowNew[stlpec] = m_Form.m_DataManag.GetTitulID(hodnota);
                            }
                            else if (typ == "cbPohlavie")
                            {

                                hodnota= importBA.TranslatePohlavie(hodnota);
                                rowNew[stlpec] = m_Form.m_DataManag.GetPohlavieID(hodnota);
                            }
                            else if (typ.StartsWith("Number"))
                            {
                                // Non-numeric text throws here and lands in the catch, leaving the
                                // column empty.
                                rowNew[stlpec] = Int32.Parse(hodnota);
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        Console.Out.WriteLine(str + "->" + stlpec + ": " + ex);

                    }
                    

                }
                if (ok)
                {
                    // Each imported row gets a fresh ID from the data manager, plus the form's
                    // current year where the table has YearID.
                    rowNew[table + "ID"] = m_Form.m_DataManag.GetNewID();
                    if (m_Form.GetDataSet().Tables[table].Columns.Contains("YearID"))
                    {
                        rowNew["YearID"] = m_Form.m_CurrentYear;
                    }
                    // For students, AddAllStudentDatas is called with the new StudentID before the
                    // row is added. UpdateAllStudentDatas after the loop saves that data before
                    // the student table itself is written.
                    if (table == "Student")
                    {
                        rowNew["Kopia"] = 0;
                        rowNew["p_TypUplatnuje"] = m_Form.m_DataManag.GetLastPoskytovatelTyp();
                        m_Form.m_DataManag.AddAllStudentDatas((int)rowNew["StudentID"], m_Form.m_CurrentYear, (int)rowNew["Kopia"], false);
                    }
                    m_Form.GetDataSet().Tables[table].Rows.Add(rowNew);
                }
                m_Form.mainProgress.MoveNext();
            }
            if (table == "Student")
            {
                m_Form.m_DataManag.UpdateAllStudentDatas();
            }
            // Saves the target table once, after all rows have been added.
            m_Form.m_DataManag.Update(table);
            return true;
        }
    }
}
