/*
 * Builds and shows a register grid of pupils or staff in the main form's GridEX. It has a local
 * view, filled from MainDataSet tables, and a founding-authority view, filled from per-school XML
 * files. FillDataGridRegister builds m_DS through FillDataGridRegisterTabulka: one DataTable whose
 * columns come from the RegisterPismeno letters and their RegisterStlpec columns. It then binds
 * the table, styles it through AddCustomDataTableStyle and UpdateComboDefGrid, and counts complete
 * rows per letter in UpdatePocty. FillDataRegisterPreZriadovatela turns the same table into an
 * <rz>/<cols>/<r> XML string, FillZriadSkola2Data parses XML of that shape per ZriadSkola row into
 * cached dictionaries, and FillDataGridZriadRegister merges those into one grid grouped by school.
 * GridLoadingRow colours cells and marks search hits while rows are painted, and each user's
 * visible letters, column widths and panel height are kept as XML in a database setting.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevComponents.DotNetBar;
using System.Data;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using agenda2.Statistiky.Kvalif2005;

using System.Windows.Forms;

namespace agenda2
{

    /// <summary>
    /// Works on one MainForm and keeps all of its state (the bound DataSet, the per-school caches,
    /// the search text and the cached styles) between calls. The methods therefore expect the
    /// form's grid and register controls to be the ones this object last filled.
    /// </summary>
    public class RegisterZiakov
    {
        /// <summary>
        /// Static and public, so every instance and any other class reads the same flag;
        /// FillDataGridRegister overwrites it on each local refill from the school type check.
        /// </summary>
        public static bool JeOdborPovinny = true;

        /// <summary>
        /// Rebuilt from scratch on every grid fill, with exactly one table at index 0.
        /// GridLoadingRow, UpdatePocty, HilitePismeno and UpdateComboDefGrid all read that first
        /// table, so they need a fill to have run first (GridLoadingRow returns early while it is
        /// null).
        /// </summary>
        private DataSet m_DS;
        private MainForm m_Form;
        /// <summary>
        /// Name of the single table in m_DS: "Student" for pupils and also in the
        /// founding-authority view, "Ucitel" for staff; the grid binds to it by this name.
        /// </summary>
        private string m_tableName;
        /// <summary>
        /// Lowercased search text set by Hladaj; empty means no row gets the search style.
        /// </summary>
        private string m_hladaj = "";
        // Hashtable key= ZriadSkolaID, value= XmlNode
        private Dictionary<int, System.Xml.XmlNode> m_zriadSkolaID2DataZiak;
        /// <summary>
        /// Four separate caches, one per pupils/staff × new/old register combination. A null cache
        /// means not loaded yet. An empty dictionary means it was loaded but no school had a
        /// readable file.
        /// </summary>
        private Dictionary<int, System.Xml.XmlNode> m_zriadSkolaID2DataZiakNovy;
        private Dictionary<int, System.Xml.XmlNode> m_zriadSkolaID2DataUcitel;
        private Dictionary<int, System.Xml.XmlNode> m_zriadSkolaID2DataUcitelNovy;
        /// <summary>
        /// Created lazily and then reused; HladajSubmit compares row styles by reference, so the
        /// search style must stay the same object.
        /// </summary>
        private GridEXFormatStyle m_styleHilited, m_styleNezadane, m_styleHladaj;
        /// <summary>
        /// Settings names already read during this object's life, used as a set so
        /// ReadRegisterSettings applies each user/register combination only once.
        /// </summary>
        private System.Collections.Hashtable m_bRegisterSettingsRead;
        /// <summary>
        /// True only while ReadRegisterSettings applies stored values, so SaveRegisterSettings
        /// ignores saves triggered by that process.
        /// </summary>
        private bool m_bRegisterSettingsReading;

        /// <summary>
        /// Only stores the form; nothing is loaded until a fill method runs.
        /// </summary>
        public RegisterZiakov(MainForm aForm)
        {
            m_Form = aForm;
        }

        /// <summary>
        /// Decides pupils versus staff from the form's current view: the two staff views give
        /// false, and every other value, including views unrelated to registers, falls through to
        /// true.
        /// </summary>
        public bool IdeOZIakov()
        {
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_ZIAKOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV)
            {
                return true;
            }

            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV)
            {
                return false;
            }

            // default
            return true;
        }

        /// <summary>
        /// Letter list for the current view, so its result changes when the form switches between
        /// pupils and staff or new and old register.
        /// </summary>
        public List<RegisterPismeno> Pismena()
        {
            return RegisterPismeno.Pismena(IdeOZIakov(), NovyRegister);
        }

        /// <summary>
        /// Same lookup with an explicit pupils/staff and new/old choice, used where the caller must
        /// not depend on the current view.
        /// </summary>
        public List<RegisterPismeno> Pismena(bool ideOZiakov, bool novy)
        {
            return RegisterPismeno.Pismena(ideOZiakov, novy);
        }

        /// <summary>
        /// Register control for the current view; it can be null, which is why callers test it
        /// before Init, Datum or labelPocet.
        /// </summary>
        public controlRegisterZiakov CRZ
        {
            get
            {
                if (!IdeOZIakov())
                {
                    return m_Form.m_controlRegisterUcitelov;
                }
                else
                {
                    return m_Form.m_controlRegisterZiakov;
                }
            }
        }

        /// <summary>
        /// Asks the form whether the new register applies, separately for pupils and for staff.
        /// </summary>
        public bool NovyRegister
        {
            get
            {
                return m_Form.NovyRegister(IdeOZIakov());
            }
        }

        /// <summary>
        /// Every XML read in this class goes through this reader, for both the per-school files and
        /// the stored settings.
        /// </summary>
        private static System.Xml.XmlTextReader CreateXmlReader(string xml)
        {
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(new System.IO.StringReader(xml));
            // With Prohibit a DOCTYPE makes reading throw an XmlException, and with no resolver no
            // external reference is fetched; the callers catch and log that exception.
            reader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            reader.XmlResolver = null;
            return reader;
        }

        // Napln Hashtable m_ZriadSkolaID2DataZiak, v pripade ze force=false a m_ZriadSkolaID2DataZiak != neurobi nic
        public bool FillZriadSkola2Data(bool force, bool ideOZiakov, bool novy)
        {
            // Returns at once when the matching cache is already filled and force is false, so
            // repeated calls cost nothing until InvalidateZriadSkola or a forced call. Every path
            // that completes returns true.
            if (ideOZiakov)
            {
                if (novy)
                {
                    if (!force)
                    {
                        if (m_zriadSkolaID2DataZiakNovy != null)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    if (!force)
                    {
                        if (m_zriadSkolaID2DataZiak != null)
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                if (novy)
                {
                    if (!force)
                    {
                        if (m_zriadSkolaID2DataUcitelNovy != null)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    if (!force)
                    {
                        if (m_zriadSkolaID2DataUcitel != null)
                        {
                            return true;
                        }
                    }
                }
            }

            // Reloads the ZriadSkola table before walking it, so schools added since the last fill
            // are seen.
            m_Form.m_DataManag.FillZriadSkola();
            // Built into a fresh dictionary and only assigned to the field at the end, so a
            // failure midway never leaves a half-filled cache in place.
            Dictionary<int, System.Xml.XmlNode> aZriadSkolaID2Data = new Dictionary<int,System.Xml.XmlNode>();

            // pre kazdu ZriadSkola zisti ci existuje subor /Data/tabulkapictures/ZriadSkola/ID/rz.dat
            // ak ano tak ho hore aj dekoduj
            foreach (MainDataSet.ZriadSkolaRow row in m_Form.GetDataSet().ZriadSkola)
            {
                // Schools without their own pictures directory are skipped silently and get no
                // entry.
                string directory = MainTools.Tools.GetTabulkaPicturesDir("ZriadSkola", row.ZriadSkolaID);
                if (System.IO.Directory.Exists(directory))
                {
                    // The name is appended directly to the directory string: pupils in the new
                    // register read "rzn.dat", pupils in the old one "rz.dat", staff "run.dat" or
                    // "ru.dat".
                    string fileName = directory + (ideOZiakov ? "rz" : "ru") + (novy ? "n" : "") + ".dat";
                    if (System.IO.File.Exists(fileName))
                    {
                        try
                        {
                            byte[] fileData = MainTools.Tools.ReadFile(fileName);
                            // The file bytes and the school row's p_heslo value go through
                            // frmWWW_Export.tdunc; a null result skips the school without logging.
                            byte[] unencryptedData = frmWWW_Export.tdunc(fileData, row["p_heslo"].ToString(), true, false);
                            if (unencryptedData != null)
                            {
                                // parse xml
                                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                                string xmlString = System.Text.Encoding.UTF8.GetString(unencryptedData);
                                System.Xml.XmlNode item = null;
                                try
                                {
                                    // ReadNode returns the first node of the text, i.e. the root
                                    // element that FillDataGridZriadRegister later searches for
                                    // "cols" and "r" children.
                                    item = xmlDoc.ReadNode(CreateXmlReader(xmlString));
                                }
                                catch (Exception e1)
                                {
                                    // tooto tu je chybna verzia, lebo vypluje ked sa tam nachádza &
                                    // skusim to este pre &
                                    MainTools.Tools.EvidujCrash(e1, "FillZriadSkola2Data1");
                                    // The retry sits outside the inner try, so if it also fails
                                    // the outer catch logs the error and this school gets no
                                    // entry.
                                    item = xmlDoc.ReadNode(CreateXmlReader(xmlString.Replace("&", "&amp;")));
                                }
                            
                                if (item != null)
                                {
                                    // Add throws on a repeated ZriadSkolaID; the outer catch would
                                    // log it and keep the first entry.
                                    aZriadSkolaID2Data.Add(row.ZriadSkolaID, item);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Any read, processing or parse error is logged with this tag, and the
                            // loop continues with the next school.
                            MainTools.Tools.EvidujCrash(e, "FillZriadSkola2Data");
                        }
                    }
                }
            }
        
            // Only the cache that matches the requested combination is replaced; the other three
            // keep their contents.
            if (ideOZiakov)
            {
                if (novy)
                {
                    m_zriadSkolaID2DataZiakNovy = aZriadSkolaID2Data;
                }
                else
                {
                    m_zriadSkolaID2DataZiak = aZriadSkolaID2Data;
                }
            }
            else
            {
                if (novy)
                {
                    m_zriadSkolaID2DataUcitelNovy = aZriadSkolaID2Data;
                }
                else
                {
                    m_zriadSkolaID2DataUcitel = aZriadSkolaID2Data;
                }
            }

            return true;
        }

        /// <summary>
        /// Drops all four caches, so the next FillZriadSkola2Data or GetZriadSkolaData call rereads
        /// the files from disk.
        /// </summary>
        public void InvalidateZriadSkola()
        {
            m_zriadSkolaID2DataZiak = null;
            m_zriadSkolaID2DataZiakNovy = null;
            m_zriadSkolaID2DataUcitel = null;
            m_zriadSkolaID2DataUcitelNovy = null;
        }

        /// <summary>
        /// Loads the matching cache if needed and returns that school's parsed root node, or null
        /// when the school had no directory, no file or unreadable data.
        /// </summary>
        public System.Xml.XmlNode GetZriadSkolaData(int ZriadSkolaID, bool ideOZiakov, bool novy)
        {
            // With force false this reuses the cache, so data changed on disk is only seen after
            // InvalidateZriadSkola.
            if (!FillZriadSkola2Data(false, ideOZiakov, novy))
            {
                return null;
            }

            if (ideOZiakov)
            {
                if (novy)
                {
                    if (!m_zriadSkolaID2DataZiakNovy.ContainsKey(ZriadSkolaID))
                    {
                        return null;
                    }

                    return m_zriadSkolaID2DataZiakNovy[ZriadSkolaID];
                }
                else
                {
                    if (!m_zriadSkolaID2DataZiak.ContainsKey(ZriadSkolaID))
                    {
                        return null;
                    }

                    return m_zriadSkolaID2DataZiak[ZriadSkolaID];
                }
            }
            else
            {
                if (novy)
                {
                    if (!m_zriadSkolaID2DataUcitelNovy.ContainsKey(ZriadSkolaID))
                    {
                        return null;
                    }

                    return m_zriadSkolaID2DataUcitelNovy[ZriadSkolaID];
                }
                else
                {
                    if (!m_zriadSkolaID2DataUcitel.ContainsKey(ZriadSkolaID))
                    {
                        return null;
                    }

                    return m_zriadSkolaID2DataUcitel[ZriadSkolaID];
                }
            }
        }

        // Fill table
        private void FillDataGridRegisterTabulka(System.DateTime datum, int TriedaID, bool ideOZiakov, bool novy)
        {
            // Maps a student's ID to one PrintLog row; only filled for pupils, and the staff
            // branch never reads it.
            System.Collections.Hashtable hashPosl = null;

            if (ideOZiakov)
            {
                m_Form.m_DataManag.FillStudentWithExtra();
                m_Form.m_DataManag.FillPrintLogAllYears();

                // vytvor cache pre p_id a posledny registracny list
                hashPosl = new System.Collections.Hashtable();
                // Sorted ascending by p_datum, so with the ContainsKey checks below the earliest
                // matching row per student wins.
                MainDataSet.PrintLogRow[] ps = (MainDataSet.PrintLogRow[])m_Form.GetDataSet().PrintLog.Select("p_table='Student'", "p_datum");
                // First pass stores the earliest admission row per p_id. Example: student 7 with
                // an admission on one date and a transfer later keeps the admission. Rows lacking
                // p_id or p_popis are ignored.
                foreach (MainDataSet.PrintLogRow printLogRow in ps)
                {
                    if (!printLogRow.Isp_idNull() && !printLogRow.Isp_popisNull() && !hashPosl.ContainsKey(printLogRow.p_id) && frmPrintLog.JePrijatie(printLogRow))
                    {
                        hashPosl.Add(printLogRow.p_id, printLogRow);
                    }
                }

                // cez prestup mozno prepise ale nemusi
                foreach (MainDataSet.PrintLogRow printLogRow in ps)
                {
                    // Second pass only reaches students with no admission row. Example: student 8
                    // with transfers on two dates keeps the earlier transfer.
                    if (!printLogRow.Isp_idNull() && !printLogRow.Isp_popisNull() && !hashPosl.ContainsKey(printLogRow.p_id) && frmPrintLog.JePrestup(printLogRow))
                    {
                        hashPosl.Add(printLogRow.p_id, printLogRow);
                    }
                }
            }
            else
            {
                // Loads every table the staff branch reads below, including schools, KvalifB rows
                // for all staff (-1) and trainings; UcitelRIS is refilled only when RIS is enabled
                // on the form.
                m_Form.m_DataManag.FillUcitelia();
                m_Form.m_DataManag.FillSimple("Skoly");
                m_Form.m_DataManag.FillKvalifB(-1);
                m_Form.m_DataManag.FillSimple("Skolenie");
                m_Form.m_DataManag.FillSimple("SkolenieUcitel");
                if (MainForm.m_povolitRIS)
                {
                    m_Form.m_DataManag.FillSimple("UcitelRIS");
                }
            }

            // A new DataSet replaces the previous one, so the grid must be rebound afterwards, as
            // both callers do.
            m_DS = new DataSet("DS");
            m_tableName = ideOZiakov ? "Student" : "Ucitel";
            DataTable table = new DataTable(m_tableName);
            DataColumn zIDColumn = null, uIDColumn = null, kopiaColumn = null;
            // Key columns come first, so the register columns follow them in table order; grid
            // frozen-column counts in FillDataGridRegister depend on that order.
            if (ideOZiakov) // pridaj autonumber
            {
                zIDColumn = new DataColumn("StudentID", typeof(int));
                kopiaColumn = new DataColumn("Kopia", typeof(int));
                table.Columns.Add(zIDColumn);
                table.Columns.Add(kopiaColumn);
            }
            else
            {
                uIDColumn = new DataColumn("UcitelID", typeof(int));
                table.Columns.Add(uIDColumn);
            }

            // najprv pre kazde pismeno vytvor stlpce
            foreach (RegisterPismeno p in Pismena(ideOZiakov, novy))
            {
                List<RegisterStlpec> stlpce = p.Stlpce;
                foreach (RegisterStlpec stlpec in stlpce)
                {
                    // Column names come from the letters' definitions; a name used in two letters
                    // would make Columns.Add throw a DuplicateNameException.
                    DataColumn column = new DataColumn(stlpec.columnDef.Stlpec);
                    // Format decides the type: dates become DateTime, ID, combo and number formats
                    // Int32, string and unbound formats String. Any other format keeps
                    // DataColumn's default string type.
                    if (DataDef.IsFormatDatum(stlpec.columnDef.Format))
                    {
                        column.DataType = typeof(System.DateTime);
                    }
                    else if (DataDef.IsFormatID(stlpec.columnDef.Format) ||
                        DataDef.IsFormatCombo(stlpec.columnDef.Format) ||
                        DataDef.IsFormatNumber(stlpec.columnDef.Format)
                        )
                    {
                        column.DataType = typeof(System.Int32);
                    }
                    else if (DataDef.IsFormatString(stlpec.columnDef.Format) ||
                        DataDef.IsFormatUnbound(stlpec.columnDef.Format)
                        )
                    {
                        column.DataType = typeof(System.String);
                    }
                    table.Columns.Add(column);
                }
            }

            // add the table to the dataset
            m_DS.Tables.Add(table);

            // take (all) data from dataset and fill in the appropriate table ONLY into the detail grid
            {
                if (ideOZiakov)
                {
                    // fig takto, prepis zoznam z dataset do registra
                    string filter = null;
                    // A TriedaID of 0 or -1 gives a null filter, which Select treats as all pupils
                    // of all classes.
                    if (TriedaID > 0)
                    {
                        filter = "TriedaID=" + TriedaID;
                    }

                    MainDataSet.StudentRow[] rows = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select(filter);
                    DateTime datumOd = datum.AddDays(1);
                    foreach (MainDataSet.StudentRow row in rows)
                    {
                        // Pupils the form filters out for this date are skipped; the day after
                        // datum is passed along as a second bound.
                        if (m_Form.FiltrujOdidenehoZiaka(row,  datum, datumOd, null, PrerusenieParameter.ZOZNAM_ZIAKOV))
                        {
                            continue;
                        }

                        // A null bExterny counts as not external.
                        bool nieJeExterny = true;
                        if (!row.IsbExternyNull())
                        {
                            nieJeExterny = !row.bExterny;
                        }

                        // v register kontrolujeme vyslovne iba tych (ne)externych
                        if (!nieJeExterny)
                        {
                            continue;
                        }

                        // nezobrazuj tych ktori uz prisli k pismu
                        if (!(!row.IsPrimackyVysledokNull() && row.PrimackyVysledok != 0))
                        {
                            // Reached only for pupils whose PrimackyVysledok is null or zero; each
                            // one gives exactly one grid row keyed by StudentID plus Kopia.
                            DataRow newRow = table.NewRow();
                            newRow[zIDColumn] = row.StudentID;
                            newRow[kopiaColumn] = row.Kopia;

                            // The class row is looked up in the pupil's own year, and stays null
                            // for pupils without a class, which disables every class-based
                            // fallback below.
                            MainDataSet.TriedaRow triedaRow = null;
                            if (!row.IsTriedaIDNull())
                            {
                                triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(row.TriedaID, row.YearID);
                            }

                            // Per-year extra data and year-independent global data are looked up
                            // by student and copy; either may be missing, which leaves those
                            // columns DBNull.
                            MainDataSet.StudentExtraRow extraRow = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(row.StudentID,  row.YearID, row.Kopia);
                            MainDataSet.StudentGlobalRow globalRow = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(row.StudentID, row.Kopia);
                            // Missing students yield null from the Hashtable indexer, leaving
                            // PrintLog columns DBNull.
                            MainDataSet.PrintLogRow printLogRow = (MainDataSet.PrintLogRow)hashPosl[row.StudentID];

                            // potom kazdemu zadaj hodnotu 
                            foreach (RegisterPismeno p in Pismena(ideOZiakov, novy))
                            {
                                List<RegisterStlpec> stlpce = p.Stlpce;
                                foreach (RegisterStlpec stlpec in stlpce)
                                {
                                    string column = stlpec.columnDef.Stlpec;
                                    object val = System.DBNull.Value;

                                    // Unbound columns read nothing here; they get a value only
                                    // from the special cases below, otherwise DBNull.
                                    if (!DataDef.IsFormatUnbound(stlpec.columnDef.Format))
                                    {
                                        // The column's source table decides which row is read; any
                                        // table not named here is read from the Student row
                                        // itself, so its column names must exist there.
                                        if (stlpec.columnDef.Tabulka == "StudentExtra")
                                        {
                                            if (extraRow != null)
                                            {
                                                val = extraRow[column];
                                            }
                                            
                                            // For every StudentExtra column starting with p_pobyt,
                                            // the stay address is used only when p_pobyt_lisi_sa
                                            // is non-zero. Otherwise the permanent address column
                                            // is read from the Student row, e.g. p_pobyt_okres
                                            // takes p_domov_okres.
                                            if (column.StartsWith("p_pobyt"))
                                            {
                                                // fix p_pobyt_cielovy_region_kraj, p_pobyt_kraj
                                                bool hodnotyZaplnene = false;
                                                if (extraRow != null && !extraRow.Isp_pobyt_lisi_saNull())
                                                {
                                                    hodnotyZaplnene = (extraRow.p_pobyt_lisi_sa != 0);
                                                }

                                                // Also taken when the pupil has no StudentExtra row
                                                // at all.
                                                if (!hodnotyZaplnene)
                                                {
                                                    // nahradit udajmi o pevnom mieste pobytu
                                                    val = row[column.Replace("p_pobyt_", "p_domov_")];
                                                }
                                            }
                                        }
                                        else if (stlpec.columnDef.Tabulka == "StudentGlobal")
                                        {
                                            if (globalRow != null)
                                            {
                                                val = globalRow[column];
                                            }
                                        }
                                        else if (stlpec.columnDef.Tabulka == "PrintLog")
                                        {
                                            if (printLogRow != null)
                                            {
                                                val = printLogRow[column];
                                            }
                                        }
                                        else
                                        {
                                            // Plain columns of the Student table are copied as
                                            // stored.
                                            val = row[column];
                                        }
                                    }

                                    // specialne stlpce
                                    if (column == "p_rocnik")
                                    {
                                        // A stored year of 0 is treated as empty. Example: pupil
                                        // p_rocnik 0 with class p_rocnik 3 ends as 3; with a class
                                        // lacking p_rocnik it ends as DBNull.
                                        if (val != System.DBNull.Value && (int)val == 0)
                                        {
                                            val = System.DBNull.Value;
                                        }

                                        // nemusi byt zaradeny do triedy a teda ani nemusi mat ocakavany rocnik
                                        // alebo vyplneny rocnik v triede nemusi byt uplny
                                        if ((val == System.DBNull.Value || (int)val == 0) && triedaRow != null)
                                        {
                                            // The class value is used only when the pupil's own
                                            // value is empty.
                                            if (!triedaRow.Isp_rocnikNull())
                                            {
                                                val = triedaRow.p_rocnik;
                                            }
                                        }
                                    }
                                    else if (column == "OdborID")
                                    {
                                        // A missing or zero OdborID falls back to the class's
                                        // field, and a remaining 0 becomes DBNull so the combo
                                        // shows nothing.
                                        if (val == System.DBNull.Value || (int)val == 0)
                                        {
                                            if (triedaRow != null)
                                            {
                                                if (!triedaRow.IsOdborIDNull())
                                                {
                                                    val = triedaRow.OdborID;
                                                }
                                            }
                                        }
                                        if (val != System.DBNull.Value && (int)val == 0)
                                        {
                                            val = System.DBNull.Value;
                                        }
                                    }
                                    else if (column == "TriedaMeno")
                                    {
                                        // The class name replaces whatever was read; pupils
                                        // without a class keep the value read above.
                                        if (triedaRow != null)
                                        {
                                            val = triedaRow["Meno"].ToString();
                                        }
                                    }
                                    else if (column == "p_forma")
                                    {
                                        // An empty form falls back to the class's Forma, and a
                                        // still-empty string is stored as DBNull.
                                        if (val == System.DBNull.Value || val.ToString() == "")
                                        {
                                            if (triedaRow != null)
                                            {
                                                if (!triedaRow.IsFormaNull())
                                                {
                                                    val = triedaRow.Forma;
                                                }
                                            }
                                        }

                                        if (val != System.DBNull.Value && val.ToString() == "")
                                        {
                                            val = System.DBNull.Value;
                                        }
                                    }
                                    else if (column == "p_prerusenie_spolu")
                                    {
                                        // Shows "áno" when p_prerusenie is non-zero and no reason
                                        // is stored, the trimmed reason when one is, and an empty
                                        // string otherwise.
                                        string dovod = "";
                                        {
                                            if (extraRow != null && !extraRow.Isp_prerusenieNull() && extraRow.p_prerusenie != 0)
                                            {
                                                dovod = "áno";
                                                if (extraRow["p_prerusenie_dovod"].ToString() != "")
                                                {
                                                    dovod = extraRow["p_prerusenie_dovod"].ToString().Trim();
                                                }
                                            }
                                        }
                                        val = dovod;
                                    }
                                    else if (column == "p_druh_postihnutia")
                                    {
                                    }
                                    else if (column == "KompletOdborText")
                                    {
                                        // Reads the OdborID already written into newRow, so
                                        // OdborID must come before KompletOdborText in the
                                        // letters' column order; otherwise this sees DBNull and
                                        // the text stays as read.
                                        if (newRow["OdborID"] != System.DBNull.Value)
                                        {
                                            MainDataSet.OdborRow o = m_Form.GetDataSet().Odbor.FindByOdborID((int)newRow["OdborID"]);
                                            if (o != null)
                                            {
                                                val = m_Form.m_DataFormat.GetOdborZameranieString(o);
                                            }
                                        }
                                    }
                                    else if (column.EndsWith("_kraj"))
                                    {
                                        // p_pobyt_cielovy_region_kraj
                                        val = System.DBNull.Value;
                                        // The region name is derived from the matching _okres
                                        // column already written into newRow, e.g.
                                        // p_pobyt_cielovy_region_kraj from
                                        // p_pobyt_cielovy_region_okres. That column must exist and
                                        // precede it; the district ID leads through Okres.KrajID
                                        // to the Kraj name.
                                        object okresValue = newRow[column.Replace("_kraj", "_okres")];
                                        if (okresValue != System.DBNull.Value && okresValue.ToString() != "")
                                        {
                                            MainDataSet.OkresRow okresRow = m_Form.GetDataSet().Okres.FindByOkresID((int)okresValue);
                                            if (okresRow != null && !okresRow.IsKrajIDNull())
                                            {
                                                MainDataSet.KrajRow krajRow = m_Form.GetDataSet().Kraj.FindByKrajID(okresRow.KrajID);
                                                if (krajRow != null)
                                                {
                                                    val = krajRow["p_nazov"];
                                                }
                                            }                                            
                                        }                                        
                                    }
                                    else if (column.EndsWith("_psc"))
                                    {
                                        // Postal codes are normalised with FormatPSC, so "81101"
                                        // is shown as "811 01".
                                        val = FormatPSC(val);
                                    }

                                    // Every defined column is written for every row, DBNull
                                    // included, so no column keeps a stale value.
                                    newRow[column] = val;
                                }
                            }

                            table.Rows.Add(newRow);
                        }
                    }
                }
                else
                {
                    // All staff rows are read; the date and the type filter below decide which
                    // ones appear.
                    MainDataSet.UcitelRow[] rows = (MainDataSet.UcitelRow[])m_Form.GetDataSet().Ucitel.Select();
                    DateTime datumOd = datum.AddDays(1);
                    // Default employer name used for the Zamestnavatel column when a person has no
                    // school of their own.
                    string zamestnavatel = m_Form.m_DataManag.GetAskValue("Meno školy");

                    // filter
                    string filter = m_Form.m_controlRegisterUcitelov == null ? "" : (m_Form.m_controlRegisterUcitelov.PedagogickiZamestanci);

                    // A null register control gives an empty filter; "", "pn" and "np" show
                    // everyone, "p" only pedagogical and "n" only non-pedagogical staff. Any other
                    // string lets every row through.
                    foreach (MainDataSet.UcitelRow row in rows)
                    {
                        if (m_Form.FiltrujUcitela(row, datum))
                        {
                            continue;
                        }

                        // ak je zadany filter, cez todle sa zobrazia iba ucitelia ktori sa zhoduju s filtrom
                        if (filter != "" && filter != "pn" && filter != "np")
                        {
                            // A person counts as pedagogical unless their staff type row exists
                            // and has p_nepedagogicky above 0; missing types count as pedagogical.
                            bool pedagogicky = true;
                            if (!row.IsTypZamestnancaNull())
                            {
                                MainDataSet.ZamestnanecTypRow zamestnanecTypRow = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(row.TypZamestnanca);
                                if (zamestnanecTypRow != null)
                                {
                                    if (!zamestnanecTypRow.Isp_nepedagogickyNull() && zamestnanecTypRow.p_nepedagogicky > 0)
                                    {
                                        pedagogicky = false;
                                    }
                                }        
                            }

                            // ak prezamestnanec a tato moznost zobrazuje len pedagogickych, tak preskoc
                            if (filter == "p")
                            {
                                if (!pedagogicky)
                                {
                                    continue;
                                }
                            }
                            // a naopak
                            else if (filter == "n")
                            {
                                if (pedagogicky)
                                {
                                    continue;
                                }
                            }
                        }
                        
                        // One grid row per remaining staff member, keyed by UcitelID.
                        DataRow newRow = table.NewRow();
                        newRow[uIDColumn] = row.UcitelID;
                        // Either lookup may give null, which leaves that table's columns DBNull.
                        MainDataSet.KvalifBRow kvalifBRow = m_Form.GetDataSet().KvalifB.FindByUcitelID(row.UcitelID);
                        MainDataSet.UcitelRISRow ucitelRisRow = m_Form.GetDataSet().UcitelRIS.FindByUcitelID(row.UcitelID);

                        // potom kazdemu zadaj hodnotu 
                        foreach (RegisterPismeno p in Pismena(ideOZiakov, novy))
                        {
                            List<RegisterStlpec> stlpce = p.Stlpce;
                            foreach (RegisterStlpec stlpec in stlpce)
                            {
                                string column = stlpec.columnDef.Stlpec;
                                object val = System.DBNull.Value;

                                if (!DataDef.IsFormatUnbound(stlpec.columnDef.Format))
                                {
                                    // KvalifB values are copied and then some are replaced by
                                    // readable text below.
                                    if (stlpec.columnDef.Tabulka == "KvalifB")
                                    {
                                        if (kvalifBRow != null)
                                        {
                                            val = kvalifBRow[column];

                                            // Takes the largest of the three education levels by
                                            // string CompareTo, not numerically. Example: "3",
                                            // "5", "4" yields "5". An empty first value ("" from
                                            // DBNull) always loses to a non-empty second one.
                                            if (column == "STDVZD1")
                                            {
                                                if (val.ToString().CompareTo(kvalifBRow["STDVZD2"].ToString()) < 0)
                                                {
                                                    val = kvalifBRow["STDVZD2"].ToString();
                                                }
                                                if (val.ToString().CompareTo(kvalifBRow["STDVZD3"].ToString()) < 0)
                                                {
                                                    val = kvalifBRow["STDVZD3"].ToString();
                                                }

                                            }
                                            else if (column == "ODBVZD1")
                                            {
                                                if (val.ToString().CompareTo(kvalifBRow["ODBVZD2"].ToString()) < 0)
                                                {
                                                    val = kvalifBRow["ODBVZD2"].ToString();
                                                }
                                                if (val.ToString().CompareTo(kvalifBRow["ODBVZD3"].ToString()) < 0)
                                                {
                                                    val = kvalifBRow["ODBVZD3"].ToString();
                                                }
                                            }

                                            // Listed code columns are turned into display text;
                                            // the cast to string expects these KvalifB columns to
                                            // hold strings.
                                            if (val != System.DBNull.Value && (
                                                    column == "ICZEMEO"
                                                    || column == "NARODN"
                                                    || column == "p_karierovy_stupen"
                                                    || column == "STDVZD1"
                                                    || column == "STDVZD2"
                                                    || column == "STDVZD3"
                                                    || column == "ODBVZD1"
                                                    || column == "ODBVZD2"
                                                    || column == "ODBVZD3"
                                                    || column == "p_kategoria"
                                                    )
                                                )
                                            {
                                                // The code list key is usually the column name,
                                                // except for the mapped names below, e.g. STDVZD1 to
                                                // STDVZD3 all use the list "STDVZD".
                                                string value = column;
                                                if (value == "p_karierovy_stupen")
                                                {
                                                    value = "karstup";
                                                }
                                                else if (column == "STDVZD1" || column == "STDVZD2" || column == "STDVZD3")
                                                {
                                                    value = "STDVZD";
                                                }
                                                else if (column == "ODBVZD1" || column == "ODBVZD2" || column == "ODBVZD3")
                                                {
                                                    value = "ODBVZD";
                                                }
                                                else if (column == "p_kategoria")
                                                {
                                                    value = "kategoria";
                                                }

                                                // val becomes the text from FilterCombo for that
                                                // code.
                                                val = FilterCombo.GetTextValue(value, (string)val);
                                            }
                                        }
                                    }
                                    else if (stlpec.columnDef.Tabulka == "UcitelRIS")
                                    {
                                        // Only the two listed RIS columns are translated; other
                                        // RIS columns are copied as stored.
                                        if (ucitelRisRow != null)
                                        {
                                            val = ucitelRisRow[column];
                                            if (val != System.DBNull.Value && (
                                                    column == "p_zdravotna_poistovna"
                                                    || column == "p_typ_poberaneho_dochodku"
                                                    )
                                                )
                                            {
                                                string value = column;
                                                if (value == "p_zdravotna_poistovna")
                                                {
                                                    value = "zdravotna_poistovna";
                                                }
                                                else if (value == "p_typ_poberaneho_dochodku")
                                                {
                                                    value = "typ_dochodku";
                                                }

                                                // ToString lets non-string stored codes be looked up
                                                // too.
                                                val = FilterCombo.GetTextValue(value, val.ToString());
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any other source table is read from the Ucitel row, so
                                        // its column names must exist there.
                                        val = row[column];
                                    }
                                }

                                // specialne stlpce
                                if (column.EndsWith("_kraj"))
                                {
                                    // p_pobyt_cielovy_region_kraj
                                    // p_domaca_prax_obec_kraj
                                    // p_trvaly_pobyt_obec_kraj
                                    val = System.DBNull.Value;
                                    // Same region derivation as for pupils: the _okres column must
                                    // exist and be filled earlier in column order.
                                    object okresValue = newRow[column.Replace("_kraj", "_okres")];
                                    if (okresValue != System.DBNull.Value && okresValue.ToString() != "")
                                    {
                                        MainDataSet.OkresRow okresRow = m_Form.GetDataSet().Okres.FindByOkresID((int)okresValue);
                                        if (okresRow != null && !okresRow.IsKrajIDNull())
                                        {
                                            MainDataSet.KrajRow krajRow = m_Form.GetDataSet().Kraj.FindByKrajID(okresRow.KrajID);
                                            if (krajRow != null)
                                            {
                                                val = krajRow["p_nazov"];
                                            }
                                        }
                                    }
                                }
                                else if (column == "Zamestnavatel")
                                {
                                    // The person's own school name replaces the default employer
                                    // when SkolaID points at an existing Skoly row.
                                    val = zamestnavatel;
                                    if (!row.IsSkolaIDNull())
                                    {
                                        MainDataSet.SkolyRow skolyRow = m_Form.GetDataSet().Skoly.FindBySKOLAID(row.SkolaID);
                                        if (skolyRow != null)
                                        {
                                            val = skolyRow["Nazov"].ToString();
                                        }
                                    }
       
                                }
                                else if (column == "Kategoria")
                                {
                                    // Shows only the main category: the first character of
                                    // p_kategoria is looked up in "kat_master", e.g. a code
                                    // starting with "B" shows the text for "B". An empty string is
                                    // stored as is.
                                    if (kvalifBRow != null)
                                    {
                                        val = kvalifBRow["p_kategoria"];
                                        if (val != System.DBNull.Value)
                                        {
                                            string kategoria = (string)val;
                                            if (kategoria.Length > 0)
                                            {
                                                kategoria = kategoria.Substring(0, 1);
                                                val = FilterCombo.GetTextValue("kat_master", kategoria);
                                            }
                                        }
                                    }
                                }
                                else if (column == "KontinualneVzdelavanie")
                                {
                                    // With p_kredit_automaticky set, the text lists the distinct
                                    // training types valid on datum; otherwise it comes from
                                    // KvalifB's yes/no flags. Without any entry the value read
                                    // above stays.
                                    if (!row.Isp_kredit_automatickyNull() && row.p_kredit_automaticky > 0)
                                    {
                                        StringBuilder text = new StringBuilder();

                                        // Only trainings with p_typ_vzdelania 3 are taken, oldest
                                        // first by p_zaciatok, so types appear in the order they
                                        // were first met.
                                        MainDataSet.SkolenieUcitelRow[] svRows = (MainDataSet.SkolenieUcitelRow[])m_Form.GetDataSet().SkolenieUcitel.Select("UcitelID=" + row.UcitelID + " and p_typ_vzdelania=" + 3, "p_zaciatok");

                                        // Used as a set of types already added, so a type attended
                                        // several times is listed once.
                                        System.Collections.Hashtable urobRow = new System.Collections.Hashtable();
                                        foreach (MainDataSet.SkolenieUcitelRow svRow in svRows)
                                        {
                                            // Trainings not valid on the register date are
                                            // skipped.
                                            if (DataManag.SkoleniePlatneDna(svRow, datum))
                                            {
                                                MainDataSet.SkolenieRow sr = m_Form.GetDataSet().Skolenie.FindBySkolenieID(svRow.SkolenieID);
                                                if (sr != null)
                                                {
                                                    if (!sr.Isp_typNull())
                                                    {
                                                        string typ = sr.p_typ;
                                                        if (!urobRow.ContainsKey(typ))
                                                        {
                                                            urobRow.Add(typ, true);
                                                            text.Append(", ");
                                                            text.Append(DataManag.TypVzdelavaniaText(typ));
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Each entry starts with ", ", so Substring(2) drops the
                                        // leading separator, e.g. ", A, B" becomes "A, B".
                                        if (text.Length > 2)
                                        {
                                            val = text.ToString().Substring(2); ;
                                        }
                                    }
                                    else if (kvalifBRow != null)
                                    {
                                        // Flags count as set when they equal "a" in any letter
                                        // case, and are listed in this fixed order regardless of
                                        // when they were earned.
                                        StringBuilder text = new StringBuilder();
                                        if (!kvalifBRow.Isp_adaptacne_vzdelavanieNull() && kvalifBRow.p_adaptacne_vzdelavanie.ToLower() == "a")
                                        {
                                            text.Append(", adaptačné");
                                        }
                                        if (!kvalifBRow.Isp_aktualizacne_vzdelavanieNull() && kvalifBRow.p_aktualizacne_vzdelavanie.ToLower() == "a")
                                        {
                                            text.Append(", aktualizačné");
                                        }
                                        if (!kvalifBRow.Isp_inovacne_vzdelavanieNull() && kvalifBRow.p_inovacne_vzdelavanie.ToLower() == "a")
                                        {
                                            text.Append(", inovačné");
                                        }
                                        if (!kvalifBRow.Isp_specializacne_vzdelavanieNull() && kvalifBRow.p_specializacne_vzdelavanie.ToLower() == "a")
                                        {
                                            text.Append(", špecializačné");
                                        }
                                        if (!kvalifBRow.Isp_funkcne_vzdelavanieNull() && kvalifBRow.p_funkcne_vzdelavanie.ToLower() == "a")
                                        {
                                            text.Append(", funkčné");
                                        }
                                        if (!kvalifBRow.Isp_kvalifikacne_vzdelavanieNull() && kvalifBRow.p_kvalifikacne_vzdelavanie.ToLower() == "a")
                                        {
                                            text.Append(", kvalifikačné");
                                        }

                                        if (text.Length > 2)
                                        {
                                            val = text.ToString().Substring(2); ;
                                        }
                                    }
                                }
                                else if (column == "p_karierova_pozicia")
                                {
                                    // Career position data comes from both RIS and KvalifB; either
                                    // may be empty.
                                    string kariero = "";
                                    if (ucitelRisRow != null && !ucitelRisRow.Isp_karierova_poziciaNull())
                                    {
                                        kariero = ucitelRisRow.p_karierova_pozicia;
                                    }

                                    string karier2 = "";
                                    if (kvalifBRow != null && !kvalifBRow.Isp_karierova_poziciaNull())
                                    {
                                        karier2 = kvalifBRow.p_karierova_pozicia.ToString().Trim();
                                    }

                                    // The KvalifB value is passed first and the RIS value second;
                                    // the returned intervals decide which positions apply.
                                    AgendaIntervaly<AgendaIntervalKarierovaPozicia> posVsetky = Kvalif2005.GetKarierovaPozicia(karier2, kariero);
                                    StringBuilder result = new StringBuilder();
                                    // Every interval that includes datum contributes its text,
                                    // joined by ", ", so overlapping positions all appear.
                                    foreach (AgendaInterval<AgendaIntervalKarierovaPozicia> item in posVsetky.GetIntervaly())
                                    {
                                        if (item.Zahrna(datum))
                                        {
                                            if (result.Length > 0)
                                            {
                                                result.Append(", ");
                                            }

                                            result.Append(item.Data.GetPresentationString(m_Form));
                                        }
                                    }

                                    // An empty string results when no interval covers the date.
                                    val = result.ToString();
                                }

                                // As for pupils, every defined column is written for every staff
                                // row.
                                newRow[column] = val;
                            }
                        }

                        // pridaj riadok
                        table.Rows.Add(newRow);
                    }
                }

                // The key columns are marked Hidden in the table's column mapping; hiding them in
                // the grid is done separately by AddCustomDataTableStyle.
                if (zIDColumn != null)
                {
                    zIDColumn.ColumnMapping = System.Data.MappingType.Hidden;
                }
                if (uIDColumn != null)
                {
                    uIDColumn.ColumnMapping = System.Data.MappingType.Hidden;
                }
                if (kopiaColumn != null)
                {
                    kopiaColumn.ColumnMapping = System.Data.MappingType.Hidden; 
                }
            }
        }

        /// <summary>
        /// Only strings change: they are trimmed, and a five-character code on which StrToInt gives
        /// a positive number gets a space after the third character. DBNull, null and numbers are
        /// returned unchanged.
        /// </summary>
        private static object FormatPSC(object val)
        {
            if (val != null && val is string)
            {
                string text = ((string)val).Trim();
                // Example: " 81101 " is trimmed to "81101" and shown as "811 01"; "8110" stays
                // "8110" because its length is not 5.
                if (text.Length == 5 && MainTools.Tools.StrToInt(text) > 0)
                {
                    text = text.Substring(0, 3) + " " + text.Substring(3);
                }

                val = text;
            }

            return val;
        }

        // Prepare data to be send
        public string FillDataRegisterPreZriadovatela(bool ideOZiakov, bool novy)
        {
            // Loads the preferences first because the export date comes from
            // DataFormat.pref_datum_register.
            DataFormat.InitPreferencie(m_Form);
            if (ideOZiakov)
            {
                RegisterZiakovPismeno.Init(m_Form);
            }
            else
            {
                if (novy)
                {
                    NovyRegisterUcitelovPismeno.Init(m_Form);
                }
                else
                {
                    RegisterUcitelovPismeno.Init(m_Form);
                }
            }
            // Exports all classes (TriedaID 0) as of the register date preference, and leaves m_DS
            // holding that table afterwards.
            FillDataGridRegisterTabulka(DataFormat.pref_datum_register, 0, ideOZiakov, novy);
            DataTable table = m_DS.Tables[0];
            System.Text.StringBuilder s = new StringBuilder();

            int c = table.Columns.Count;

            // Root element; FillDataGridZriadRegister reads it back through its "cols" and "r"
            // children.
            s.Append("<rz>");

            // col map
            s.Append("<cols>");
            // colKeys keeps exported column names in output order, and the two tables map each
            // name to its table index and its column definition.
            System.Collections.ArrayList colKeys = new System.Collections.ArrayList();
            System.Collections.Hashtable colKey2Index = new System.Collections.Hashtable();
            System.Collections.Hashtable colKey2Def = new System.Collections.Hashtable();
            // Key columns, OdborID and p_rodne_cislo are never exported, and neither is any column
            // not found in a letter.
            for (int i = 0; i < c; i++)
            {
                string colName = table.Columns[i].ColumnName;
                
                // autonumber
                if (colName == "StudentID" || colName == "UcitelID" || colName == "Kopia" || colName == "OdborID" || colName == "p_rodne_cislo")
                {
                    continue;
                }

                // Stops at the first letter holding the column, so its definition comes from the
                // first match.
                bool found = false;
                foreach (RegisterPismeno p in Pismena(ideOZiakov, novy))
                {
                    List<RegisterStlpec> stlpce = p.Stlpce;
                    foreach (RegisterStlpec stlpec in stlpce)
                    {
                        if (stlpec.columnDef.Stlpec == colName)
                        {
                            colKey2Def.Add(colName, stlpec);
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                
                if (found)
                {
                    colKey2Index.Add(colName, i);
                    colKeys.Add(colName);
                    // Numbers exported columns consecutively from 1, skipping left-out ones.
                    // Example: with StudentID, Kopia, p_priezvisko, p_meno in the table,
                    // p_priezvisko is c1 and p_meno c2.
                    s.Append("<c" + (colKeys.Count) + " key=\"" + colName + "\" />");
                }
            }
            s.Append("</cols>");

            // rows
            foreach (DataRow row in table.Rows)
            {
                s.Append("<r>");
                // Row cells reuse the same numbering, so the cell element for colKeys[i] is
                // c(i+1).
                for (int i = 0; i < colKeys.Count; i++)
                {
                    string key = (string)colKeys[i];
                    int colIndex = (int)colKey2Index[key];
                    object val = row[colIndex];
                    // Empty values produce no element at all, so a reader must treat a missing cN
                    // in a row as empty.
                    if (val == null || val == System.DBNull.Value || val.ToString() == "")
                    {
                    }
                    else
                    {
                        object id = null;
                        if (val is System.DateTime)
                        {
                            System.DateTime valDate = (System.DateTime)val;
                            // Dates are written in the "datum_db" format, and a midnight time
                            // suffix is cut so pure dates carry no time.
                            string newVal = DataProp.GetDatumPropertyValue(valDate, "datum_db");
                            if (newVal.EndsWith(" 00:00:00"))
                            {
                                newVal = newVal.Substring(0, newVal.Length - " 00:00:00".Length);
                            }
                            val = newVal;
                            
                        }                        
                        else if (val is int)
                        {
                            int valInt = (int)val;
                            RegisterStlpec r = (RegisterStlpec)colKey2Def[key];
                            // Only combo-formatted integers are translated; other integers are
                            // written as numbers.
                            if (DataDef.IsFormatCombo(r.columnDef.Format))
                            {
                                ComboDef comboDef = DataDef.GetComboDef(r.columnDef.Format);
                                // The code is looked up in the combo's source table, and the text
                                // from its show field is written, with the number kept in an id
                                // attribute.
                                DataRow[] rows = m_Form.GetDataSet().Tables[comboDef.m_Table].Select(comboDef.m_TableID + "=" + (valInt));
                                if (rows.Length > 0)
                                {
                                    val = rows[0][comboDef.m_TableShowField];
                                    id = valInt;
                                }
                                else
                                {
                                    MainTools.Tools.EvidujRunLog("RZFillZriad: Nenasiel index " + (valInt) + " v tabulke " + comboDef.m_Table);
                                    // An unknown code is logged and only this cell is left out;
                                    // the rest of the row is still written.
                                    continue;
                                }
                            }
                        }                        

                        // v xml nemozem pouzit tieto znaky: vo val &, "... id: [._ a aj - a pritom nesmie zacinat cislom
                        s.Append("<c" + (i + 1));
                        s.Append(" val=\"");
                        // Only &, " and < are escaped in the attribute value.
                        s.Append(val.ToString().Replace(@"&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;"));
                        s.Append("\"");
                        // The id attribute appears only for translated combo values.
                        if (id != null)
                        {
                            s.Append(" id=\"");
                            s.Append(id.ToString());
                            s.Append("\"");
                        }
                        s.Append(" />");
                    }
                }
                s.Append("</r>");
            }

            s.Append("</rz>");

            return s.ToString();
        }


        // Prepare data to be viewed (in register)
        public void FillDataGridZriadRegister()
        {
            GridEX grid = m_Form.GetMainGrid();
            if (grid.DataBindings != null)
            {
                // Old bindings are removed before the DataSet is replaced, so the grid does not
                // keep the previous table.
                grid.DataBindings.Clear();
            }
            m_Form.BeginWaitCursor();
            // Letters are initialised for pupils here; the column types below come from Pismena
            // for the current view.
            RegisterZiakovPismeno.Init(m_Form);
            if (CRZ != null)
            {
                CRZ.Init();
            }
            m_DS = new DataSet("DS");
            m_tableName = "Student";
            DataTable table = new DataTable(m_tableName);
            // The first column holds the school's p_cymeza value. AddCustomDataTableStyle groups
            // the grid by it.
            table.Columns.Add(new DataColumn("p_cymeza"));
            m_DS.Tables.Add(table);

            // A selected ID of 0, or a missing control, means every school is shown.
            int zriadSkolaID = 0;
            if (CRZ != null)
            {
                zriadSkolaID = CRZ.SelectedZriadSkolaID;
            }
            // Uses the cache when present, so data changed on disk needs InvalidateZriadSkola
            // first.
            FillZriadSkola2Data(false, IdeOZIakov(), NovyRegister);

            foreach (MainDataSet.ZriadSkolaRow zriadRow in m_Form.GetDataSet().ZriadSkola)
            {
                // Keeps a school when all are shown or when it is the selected one.
                if (!(zriadSkolaID == 0 || zriadRow.ZriadSkolaID == zriadSkolaID))
                {
                    continue;
                }

                System.Xml.XmlNode zriadData = GetZriadSkolaData(zriadRow.ZriadSkolaID, IdeOZIakov(), NovyRegister);
                if (zriadData == null)
                {
                    continue;
                }

                // Each school's file carries its own column list, so columns are mapped per
                // school.
                System.Xml.XmlNode col = XMLTools.GetSubNode(zriadData, "cols");
                System.Xml.XmlNode c = col.FirstChild;
                System.Collections.Hashtable colKey2Index = new System.Collections.Hashtable();
                while (c != null)
                {
                    // Every child whose name starts with "c" is a column definition with a key
                    // attribute.
                    if (c.Name.StartsWith("c"))
                    {
                        System.Xml.XmlNode keyAttr = c.Attributes["key"];
                        string key = keyAttr.Value;
                        // A column is created only the first time any school mentions it, so
                        // schools with different columns share one table and missing cells stay
                        // DBNull.
                        if (!table.Columns.Contains(key))
                        {
                            DataColumn column = new DataColumn(key);
                            
                            // hack, aby zobrazovacia cast nemala mnoho formatov
                            foreach (RegisterPismeno p in Pismena(IdeOZIakov(), NovyRegister))
                            {
                                List<RegisterStlpec> stlpce = p.Stlpce;
                                foreach (RegisterStlpec stlpec in stlpce)
                                {
                                    if (stlpec.columnDef.Stlpec == key)
                                    {
                                        if (DataDef.IsFormatDatum(stlpec.columnDef.Format))
                                        {
                                            column.DataType = typeof(System.DateTime);
                                        }
                                        else if (DataDef.IsFormatNumber(stlpec.columnDef.Format))
                                        {
                                            column.DataType = typeof(System.Int32);
                                        }
                                    }
                                }
                            }

                            table.Columns.Add(column);
                        }
                        // Maps this school's element name to the column key, e.g. "c2" to
                        // "p_meno"; a repeated element name would make Add throw.
                        colKey2Index.Add(c.Name, key);
                    }
                    c = c.NextSibling;
                }


                // Only "r" children are rows; "cols" and anything else at this level are skipped.
                System.Xml.XmlNode r = zriadData.FirstChild;
                while (r != null)
                {
                    if (r.Name == "r")
                    {
                        DataRow newRow = table.NewRow();
                        // Every row carries its school's p_cymeza value, which the grid groups by.
                        newRow["p_cymeza"] = zriadRow["p_cymeza"].ToString();
                        c = r.FirstChild;
                        while (c != null)
                        {
                            if (c.Name.StartsWith("c"))
                            {
                                // Element names not declared in this school's column list give
                                // null and are skipped.
                                string key = (string)colKey2Index[c.Name];
                                if (key != null)
                                {
                                    System.Xml.XmlNode valAttr = c.Attributes["val"];
                                    string val = valAttr.Value;
                                    Type dataType = table.Columns[key].DataType;
                                    // A column keeps the type it got when first created, so later
                                    // schools' values are converted to that type.
                                    if (dataType == typeof(System.DateTime))
                                    {
                                        // An unparsable date (MinValue) is stored as DBNull.
                                        System.DateTime valDate = DataFormat.ParseDateTime(val);
                                        newRow[key] = valDate == System.DateTime.MinValue ? System.DBNull.Value : (object)valDate;
                                    }
                                    else if (dataType == typeof(System.Int32))
                                    {
                                        // An empty number becomes DBNull; other text goes through
                                        // StrToInt with 0 as default.
                                        if (val == "")
                                        {
                                            newRow[key] = System.DBNull.Value;
                                        }
                                        else
                                        {
                                            newRow[key] = MainTools.Tools.StrToInt(val, 0);
                                        }
                                    }
                                    else
                                    {
                                        // Postal codes are normalised again, so files written
                                        // before normalisation still show "811 01".
                                        if (key.EndsWith("_psc"))
                                        {
                                            val = FormatPSC(val).ToString();
                                        }
                                        newRow[key] = val;
                                    }
                                }
                            }
                            c = c.NextSibling;
                        }
                        table.Rows.Add(newRow);
                    }

                    r = r.NextSibling;
                }
            }

            // Reset clears the previous layout before binding the new DataSet.
            grid.Reset();
            grid.SetDataBinding(m_DS, m_tableName);
            // The first four grid columns stay in place when scrolling horizontally.
            grid.FrozenColumns = 4;
            grid.AutomaticSort = true;
            grid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            grid.CellSelectionMode = CellSelectionMode.CellSelect;
            // Unlike the local view, this view shows the group-by box and allows dragging columns,
            // since it is grouped by school.
            grid.GroupByBoxVisible = true;
            grid.ColumnHeaders = InheritableBoolean.True;
            grid.AllowColumnDrag = true;
            grid.AllowEdit = InheritableBoolean.False;
            grid.GroupMode = GroupMode.Collapsed;
            grid.TotalRow = InheritableBoolean.False;

            AddCustomDataTableStyle();
            m_Form.SetDefaultGridStyle(grid, false);
            grid.Visible = true;

            // Marks all freshly added rows as unchanged, so the table starts with no pending
            // changes.
            table.AcceptChanges();

            // Returns at once in this view, so no per-letter counts are computed.
            UpdatePocty();
            UpdateEditovat();
            grid.SelectedItems.Clear();

            if (grid.RowCount > 0)
            {
                grid.Row = 0;
            }

            // update note
            int noteBytes = table.Rows.Count;
            // The label shows the number of rows over all shown schools and is hidden when there
            // are none.
            if (CRZ != null)
            {
                CRZ.labelPocet.Visible = noteBytes > 0;
                CRZ.labelPocet.Text = noteBytes.ToString();
            }
            m_Form.EndWaitCursor();
        }

        // Prepare data to be viewed (in register)
        public void FillDataGridRegister()
        {
            // Founding-authority views are filled from the school files instead, and nothing below
            // runs for them.
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV)
            {
                FillDataGridZriadRegister();
                return;
            }

            GridEX grid = m_Form.GetMainGrid();
            m_Form.BeginWaitCursor();

            // Refreshed on each local fill from the school type check.
            JeOdborPovinny = m_Form.m_DataManag.SchoolTypeJeStredna();
            // -1 means nothing was selected; the selection is captured before the grid is rebuilt
            // so it can be restored afterwards.
            int selectedStudentID = -1;
            int selectedKopia = -1;
            int selectedUcitelID = -1;
            int selectTriedaID = -1;

            // A failure while reading the selection or initialising the letters is only logged,
            // and the fill goes on with -1 selections.
            try
            {
                if (IdeOZIakov())
                {
                    m_Form.GetSelectedStudent(out selectedStudentID, out selectedKopia);
                    RegisterZiakovPismeno.Init(m_Form);
                }
                else
                {
                    m_Form.GetSelectedUcitel(out selectedUcitelID);
                    RegisterUcitelovPismeno.Init(m_Form);
                }
            }
            catch (Exception e)
            {
                MainTools.Tools.EvidujRunLog(e.ToString());
            }


            if (grid.DataBindings != null)
            {
                grid.DataBindings.Clear();
            }

            if (CRZ != null)
            {
                CRZ.Init();
            }

            // Only pupils are filtered by class; staff keep -1, which the staff branch ignores.
            if (IdeOZIakov())
            {
                selectTriedaID = m_Form.GetSelectedTrieda();
                if (m_Form.m_controlRegisterZiakov != null)
                {
                    // Pupils' edit box is enabled with the general register right or, when a class
                    // is selected, the right on that class's data.
                    m_Form.m_controlRegisterZiakov.checkEditovat.Enabled = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_ZIAKOV) || selectTriedaID != -1 && m_Form.m_UserRights.HasRightTriedaUdaje(selectTriedaID);
                }
            }
            else
            {
                if (m_Form.m_controlRegisterUcitelov != null)
                {
                    m_Form.m_controlRegisterUcitelov.checkEditovat.Enabled = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_UCITELOV);
                }
            }

            // A missing register control falls back to today's date.
            System.DateTime datum;
            if (CRZ != null)
            {
                datum = CRZ.Datum;
            }
            else
            {
                datum = DateTime.Now.Date;
            }
            MainTools.Tools.EvidujRunLog("FillDataGridRegister::filltabulka");
            // Builds m_DS for this date, class and register kind before it is bound below.
            FillDataGridRegisterTabulka(datum, selectTriedaID, IdeOZIakov(), NovyRegister);

            grid.Reset();
            // no more user changes
            grid.SetDataBinding(m_DS, m_tableName);
            // The old staff register freezes 4 columns, everything else 5.
            grid.FrozenColumns = IdeOZIakov() ? 5 : (NovyRegister ? 5 : 4); // studenti potrebuju aj StudentID a Kopia aby sa mohol vobec otvorit (edit) v detaile po kliknuti 
            grid.AutomaticSort = true;
            grid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            grid.CellSelectionMode = CellSelectionMode.CellSelect;
            // Grouping and column dragging are off in the local view.
            grid.GroupByBoxVisible = false;
            grid.ColumnHeaders = InheritableBoolean.True;
            grid.AllowColumnDrag = false;
            grid.AllowEdit = InheritableBoolean.False;
            grid.GroupMode = GroupMode.Collapsed;
            grid.TotalRow = InheritableBoolean.False;

            AddCustomDataTableStyle();
            m_Form.SetDefaultGridStyle(grid, false);
            grid.Visible = true;

            DataTable table = m_DS.Tables[0];
            table.AcceptChanges();

            // Counts are updated after binding, since the letters' totals feed the control.
            UpdatePocty();
            UpdateEditovat();
            grid.SelectedItems.Clear();
            // Restores the pupil selected before the refill, matching StudentID and, when known,
            // Kopia.
            if (selectedStudentID != -1)
            {
                GridEXRow[] rows = grid.GetRows();
                foreach (GridEXRow row in rows)
                {
                    // The cast expects every grid row to carry a StudentID value.
                    if (selectedStudentID == (int)row.Cells["StudentID"].Value)
                    {
                        // skontroluj aj kopiu
                        bool found = false;
                        // A Kopia of -1 accepts the first row with that StudentID, whatever its
                        // copy.
                        if (selectedKopia == -1)
                        {
                            found = true;
                        }
                        else if (selectedKopia == (int)row.Cells["Kopia"].Value)
                        {
                            found = true;
                        }

                        if (found)
                        {
                            grid.SelectedItems.Add(row.Position);
                            grid.Row = row.Position;
                            break;
                        }
                    }
                }
            }
            else if (selectedUcitelID != -1)
            {
                GridEXRow[] rows = grid.GetRows();
                foreach (GridEXRow row in rows)
                {
                    // Staff are matched by UcitelID alone.
                    if (selectedUcitelID == (int)row.Cells["UcitelID"].Value)
                    {
                        grid.SelectedItems.Add(row.Position);
                        grid.Row = row.Position;
                        break;
                    }
                }
            }
            else if (grid.RowCount > 0)
            {
                // Without a previous selection the first row becomes current when the grid has
                // rows.
                grid.Row = 0;
            }

            // update note
            int noteBytes = table.Rows.Count;
            if (CRZ != null)
            {
                CRZ.labelPocet.Visible = noteBytes > 0;
                CRZ.labelPocet.Text = noteBytes.ToString();
            }
            m_Form.EndWaitCursor();
        }

        public void UpdateComboDefGrid(GridEX grid, bool full)
        {
            // Sets grid column formats from the letter definitions. With full true it also applies
            // captions, widths, visibility and tooltips. It needs m_DS and the bound grid to
            // exist.
            foreach (RegisterPismeno p in Pismena())
            {
                List<RegisterStlpec> stlpce = p.Stlpce;
                foreach (RegisterStlpec stlpec in stlpce)
                {
                    // TriedaID and OdborID keep their default formatting; AddCustomDataTableStyle
                    // hides them anyway.
                    if (stlpec.columnDef.Stlpec == "TriedaID"
                        || stlpec.columnDef.Stlpec == "OdborID")
                    {
                        continue;
                    }

                    // v tej tabulke nemusi byt zobrazene ak sa jedna o zriadovatela a vtedy nebude v basic table
                    if (m_DS.Tables[0].Columns.Contains(stlpec.columnDef.Stlpec))
                    {
                        // A column present in m_DS is expected to exist in the grid's current
                        // table too.
                        GridEXColumn column = grid.CurrentTable.Columns[stlpec.columnDef.Stlpec];
                        // Unbound columns are shown as plain text boxes; others get their format
                        // from DataDef.
                        if (DataDef.IsFormatUnbound(stlpec.columnDef.Format))
                        {
                            column.EditType = EditType.TextBox;
                        }
                        else
                        {
                            DataDef.FixColumnFormat(column, stlpec.columnDef, true);
                        }
                        // Visibility follows whether the column's letter is checked.
                        if (full)
                        {
                            column.Caption = stlpec.columnDef.Caption;
                            column.Width = stlpec.Width;
                            column.Visible = p.Checked;
                            column.HeaderToolTip = stlpec.columnDef.Caption;
                            column.CellToolTip = Janus.Windows.GridEX.CellToolTip.Default;
                        }
                        
                        // In the founding-authority pupil view combo columns already hold text, so no
                        // lookup list is attached.
                        if (m_Form.m_currentlyShowing != Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV && DataDef.IsFormatCombo(stlpec.columnDef.Format))
                        {
                            m_Form.m_DataManag.FillCombo(grid, stlpec.columnDef.Stlpec, stlpec.columnDef.Format, null, false);
                            column.LimitToList = true;
                        }
                        else if (DataDef.IsFormatDatum(stlpec.columnDef.Format))
                        {
                            column.TextAlignment = TextAlignment.Center;
                        }

                        // Applied last, so it overrides any alignment set above for this column.
                        if (stlpec.columnDef.Stlpec == "p_zus_stupen")
                        {
                            column.TextAlignment = TextAlignment.Near;
                        }
                    }
                }
            }
        }

        // Style, Layout and others...
        private void AddCustomDataTableStyle()
        {
            // Rebuilds the grid columns from the bound table before they are hidden, captioned and
            // formatted.
            m_Form.GetMainGrid().RetrieveStructure();
            GridEXColumn col1 = null;

            // Key and helper columns are hidden even when the table does not contain them.
            for (int i = 0; i < m_Form.GetMainGrid().CurrentTable.Columns.Count; i++)
            {
                GridEXColumn col = m_Form.GetMainGrid().CurrentTable.Columns[i];
                // hidden columns
                if (col.DataMember == "StudentID" || col.DataMember == "UcitelID" || col.DataMember == "order" || col.DataMember == "Kopia" ||
                    col.DataMember == "TriedaID" || col.DataMember == "OdborID")
                {
                    col.Visible = false;
                }
                else if (col.DataMember == "p_cymeza")
                {
                    col.Caption = "CymeZa";
                    col1 = col;
                }
            }
            // Full update, so letter captions, widths and visibility are applied after the
            // structure is rebuilt.
            UpdateComboDefGrid(m_Form.GetMainGrid(), true);
            
            if (col1 != null)
            {
                //add grouping column
                try
                {
                    // Groups by school only when the p_cymeza column exists, which is the
                    // founding-authority view.
                    GridEXGroup group = new GridEXGroup(col1, Janus.Windows.GridEX.SortOrder.Ascending);
                    // The CymeZa grouping is added only when the table has no group yet. Any
                    // failure is ignored, and the grid is left ungrouped.
                    if (m_Form.GetMainGrid().CurrentTable.Groups != null
                        && group.Table == null
                        && m_Form.GetMainGrid().CurrentTable.Groups.Count == 0
                        )
                    {
                        m_Form.GetMainGrid().CurrentTable.Groups.Add(group);
                    }
                }
                catch
                {
                }
            }

            // Sorts by surname, then first name, only when both columns exist.
            if (m_DS.Tables[0].Columns.Contains("p_priezvisko")
                && m_DS.Tables[0].Columns.Contains("p_meno")
                )
            {
                //add sorting column
                GridEXSortKey key = new GridEXSortKey(m_Form.GetMainGrid().CurrentTable.Columns["p_priezvisko"], Janus.Windows.GridEX.SortOrder.Ascending);
                m_Form.GetMainGrid().CurrentTable.SortKeys.Add(key);
                key = new GridEXSortKey(m_Form.GetMainGrid().CurrentTable.Columns["p_meno"], Janus.Windows.GridEX.SortOrder.Ascending);
                m_Form.GetMainGrid().CurrentTable.SortKeys.Add(key);
            }

            // Called after grouping and sorting are set up.
            m_Form.HAO.MainGridFixGroups();
        }//AddCustomDataTableStyle

        public void GridEditRow(DataRowView gridRow)
        {
            // Opens the pupil or staff detail form for the clicked row and refills the grid after
            // a saved change.
            if (IdeOZIakov())
            {
                int StudentID = (int)gridRow["StudentID"];
                int Kopia = (int)gridRow["Kopia"];
                DataRowView studentView = m_Form.m_DataManag.FindStudentDataRowView(StudentID, Kopia);
                // The pupil opens with read rights on all pupils or read rights on the pupil's own
                // class; without either nothing happens.
                if (
                    studentView != null
                    && (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.STUDENTI_UDAJE)
                        || (studentView["TriedaID"] != System.DBNull.Value && UserRights.IsRead(m_Form.m_UserRights.GetRightTriedaUdaje((int)studentView["TriedaID"])))
                    )
                    )
                {
                    // Write access comes from the general right or, failing that, the write right
                    // on the pupil's class; without it the form opens read-only.
                    bool canWriteGloballToDB = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.STUDENTI_UDAJE);
                    if (!canWriteGloballToDB)
                    {
                        canWriteGloballToDB = studentView["TriedaID"] != System.DBNull.Value && UserRights.IsWrite(m_Form.m_UserRights.GetRightTriedaUdaje((int)studentView["TriedaID"]));
                    }

                    frmStudent f = new frmStudent(m_Form);
                    f.ReadOnly = !canWriteGloballToDB;
                    System.Windows.Forms.DialogResult result = f.Edit(studentView, null);
                    f.Dispose();
                    // Refilled only after a saved edit with write access; in a founding-authority
                    // view FillDataGridRegister would rebuild that view instead.
                    if (canWriteGloballToDB && result == System.Windows.Forms.DialogResult.OK)
                    {
                        FillDataGridRegister();
                    }
                }
            }
            else
            {
                // The cast expects the row to carry UcitelID, which only the staff table has.
                int UcitelID = (int)gridRow["UcitelID"];
                DataRowView ucitelView = m_Form.m_DataManag.FindUcitelDataRowView(UcitelID);
                // Either the staff data read right or the staff register read right lets the form
                // open.
                if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.UCITELIA_UDAJE) || m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_UCITELOV))
                {
                    if (ucitelView != null)
                    {
                        // Either of the two full rights allows saving; otherwise the form is
                        // read-only.
                        bool canWriteGloballToDB = m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.UCITELIA_UDAJE) || m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_UCITELOV);
                        frmUcitel f = new frmUcitel(m_Form);
                        f.ReadOnly = !canWriteGloballToDB;
                        System.Windows.Forms.DialogResult result = f.Edit(ucitelView, null);
                        f.Dispose();
                        if (canWriteGloballToDB && result == System.Windows.Forms.DialogResult.OK)
                        {
                            // Refilled only when the local staff register is shown.
                            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_REGISTER_UCITELOV)
                            {
                                FillDataGridRegister();
                            }
                        }
                    }
                }
            }
        }

        // nastav 
        public void UpdateEditovat()
        {
            // Grid editing is allowed only for pupils; for staff it is always switched off.
            bool editovat = false;
            // The register's edit box must be checked, and the user needs the general right or
            // rights on the selected class.
            if (CRZ != null && CRZ.Editovat && IdeOZIakov())
            {
                int ID_TriedaID = m_Form.GetSelectedTrieda();
                if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.REGISTER_ZIAKOV) || (ID_TriedaID != -1 && m_Form.m_UserRights.HasRightTriedaUdaje(ID_TriedaID)))
                {
                    editovat = true;
                }
            }

            // Applied to the whole grid, so it overrides the AllowEdit false set during filling.
            m_Form.GetMainGrid().AllowEdit = editovat ? InheritableBoolean.True : InheritableBoolean.False;

        }

        // Hilite pismeno in the GridEX
        public void HilitePismeno(RegisterPismeno pismeno)
        {
            // The refresh repaints rows through GridLoadingRow, which applies the letter highlight
            // styles.
            m_Form.GetMainGrid().Refresh();
            // The letter passed in only gates the action; the focus loop then looks at all
            // checked, highlighted letters.
            if (pismeno != null && pismeno.Checked)
            {
                GridEXColumn colFocus = null;

                // Moving CurrentColumn over each visible column of highlighted letters scrolls the
                // grid along them.
                foreach (RegisterPismeno p in Pismena())
                {
                    if (p.Checked)
                    {
                        List<RegisterStlpec> stlpce = p.Stlpce;
                        foreach (RegisterStlpec stlpec in stlpce)
                        {
                            if (m_DS.Tables[0].Columns.Contains(stlpec.columnDef.Stlpec))
                            {
                                GridEXColumn column = m_Form.GetMainGrid().Tables[0].Columns[stlpec.columnDef.Stlpec];
                                // Example: when letters A and C are both highlighted, the walk
                                // ends back on the first visible column of A.
                                if (column.Visible && p.Hilited)
                                {
                                    m_Form.GetMainGrid().CurrentColumn = column;
                                    if (colFocus == null)
                                        colFocus = column;
                                }
                            }
                        }
                    }
                }

                // Focus ends on the first visible column of the first highlighted letter, in
                // letter order.
                if (colFocus != null)
                {
                    m_Form.GetMainGrid().CurrentColumn = colFocus;
                }
            }
        }

        public void UpdatePocty()
        {
            // Counts are not kept for founding-authority views.
            if (m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_ZIAKOV || m_Form.m_currentlyShowing == Const.CONST_SHOWING_ZRIAD_REGISTER_UCITELOV)
            {
                return;
            }

            // One counter per letter, in the order Pismena returns them.
            int[] pocty = new int[Pismena().Count];
            for (int i = 0; i < pocty.Length; i++)
            {
                pocty[i] = 0;
            }
            int total = 0;
            // A row counts as complete for a letter when every column of that letter is filled or
            // optional.
            foreach (DataRow row in m_DS.Tables[m_tableName].Rows)
            {
                total++;
                for (int i = 0; i < pocty.Length; i++)
                {
                    int numVyplnenych = 0;
                    RegisterPismeno pismeno = Pismena()[i];
                    foreach (RegisterStlpec stlpec in pismeno.Stlpce)
                    {
                        // Optional columns always count as filled.
                        if (!stlpec.Povinny)
                        {
                            numVyplnenych++;
                            continue;
                        }
                        else
                        {
                            bool hodnotaChyba = true;
                            // A mandatory value counts when it is neither DBNull nor empty text;
                            // every mandatory column must exist in the table.
                            if (row[stlpec.columnDef.Stlpec] != System.DBNull.Value && row[stlpec.columnDef.Stlpec].ToString() != "")
                            {
                                hodnotaChyba = false;
                                numVyplnenych++;
                            }

                            if (hodnotaChyba)
                            {
                                // A missing street is accepted when the town field seems to hold
                                // the house number.
                                if (stlpec.columnDef.Stlpec == "p_domov_ulica")
                                {
                                    // kontrola
                                    string mestoDomov = row["p_domov_mesto"].ToString().Trim();
                                    // mesto + cislo ulice
                                    if (mestoDomov.Length > 3 && mestoDomov.Contains(" "))
                                    {
                                        // Accepted when the trimmed town is longer than 3
                                        // characters, contains a space and has a digit from the
                                        // third character on. Example: "Horná Ves 12" passes;
                                        // "Nitra" fails because it has no space.
                                        for (int a = 2; a < mestoDomov.Length; a++)
                                        {
                                            if (char.IsDigit(mestoDomov, a))
                                            {
                                                numVyplnenych++;
                                                break; // tato hodnota je v poriadku
                                            }
                                        }
                                    }
                                }
                            }
                        } // particularna check
                    }

                    // Example: a letter with 4 columns, one optional and three mandatory with one
                    // missing, reaches 3 and the row is not counted.
                    if (numVyplnenych == pismeno.Stlpce.Count)
                    {
                        pocty[i]++;
                    }
                }
            }

            // fill in pocty
            for (int i = 0; i < pocty.Length; i++)
            {
                // Incomplete rows are the total minus the complete ones, so the two always add up
                // to the row count.
                RegisterPismeno p = Pismena()[i];
                p.Vyplnenych = pocty[i];
                p.Nevyplnenych = total - pocty[i];
            }
            // The control reads the updated counts from the letters.
            if (CRZ != null)
            {
                CRZ.UpdatePocty();
            }
        }

        // where hladaj are the chars which should be on column
        public void Hladaj(string coHladaj)
        {
            // Lowercased so that GridLoadingRow can compare against lowercased cell text.
            string novy = coHladaj.ToLower();
            // Repaints only on a change, and the repaint reapplies the search style.
            if (m_hladaj != novy)
            {
                m_hladaj = novy;
                m_Form.GetMainGrid().Refresh();
            }
        }

        // next hladaj entry
        public void HladajSubmit()
        {
            // Moves to the next row with the search style, wrapping around the end, and leaves the
            // current row as it is when no other row matches.
            int startRow = m_Form.GetMainGrid().Row;
            int rowCount = m_Form.GetMainGrid().RowCount;
            if (rowCount > 0)
            {
                // Example: 5 rows, current row 3: rows 4, 0, 1, 2 are checked, and the loop stops
                // before checking row 3 itself.
                int i = ((startRow + 1) % rowCount);

                while (i != startRow)
                {
                    GridEXRow r = m_Form.GetMainGrid().GetRow(i);
                    if (r.RowType == RowType.Record)
                    {
                        // Compares by reference; this works because GridLoadingRow assigns the
                        // very same cached style object.
                        if (r.RowStyle == GetStyleHladaj())
                        {
                            m_Form.GetMainGrid().Row = i;
                            return;
                        }
                    }
                    i = ((i + 1) % rowCount);
                    // With no current row (-1) the loop would never reach startRow, so it stops
                    // after wrapping to row 0, having checked every row once.
                    if (startRow < 0 && i == 0)
                    {
                        break;
                    }
                }
            }
        }


        // Bunch of styles
        public GridEXFormatStyle GetStyleHilited()
        {
            // All three styles are built once and reused on every row load.
            if (m_styleHilited != null)
                return m_styleHilited;

            m_styleHilited = new GridEXFormatStyle();
            m_styleHilited.BackColor = System.Drawing.Color.FromArgb(255, 255, 201);

            return m_styleHilited;
        }

        public GridEXFormatStyle GetStyleNezadane()
        {
            if (m_styleNezadane != null)
                return m_styleNezadane;

            m_styleNezadane = new GridEXFormatStyle();
            m_styleNezadane.BackColor = System.Drawing.Color.FromArgb(255, 195, 151);

            return m_styleNezadane;
        }

        public GridEXFormatStyle GetStyleHladaj()
        {
            if (m_styleHladaj != null)
                return m_styleHladaj;

            m_styleHladaj = new GridEXFormatStyle();
            m_styleHladaj.BackColor = System.Drawing.Color.FromArgb(161, 255, 201);

            return m_styleHladaj;
        }

        #region EVENTS
        // GridEX event
        public void GridLoadingRow(RowLoadEventArgs e)
        {
            // cell hilites
            if (m_Form.m_DataLoadingRowTools.m_currentlyLoadingLayout || m_DS == null)
            {
                // Returns while a saved layout is loading or before any table exists, since the
                // checks below read m_DS.Tables[0].
                return;
            }

            // Record rows get cell highlights and search marks; group header rows get a count
            // total.
            if (e.Row.RowType == RowType.Record)
            {
                // Set by the first visible cell containing the search text; later cells are not
                // searched.
                bool markratRow = false;
                foreach (RegisterPismeno p in Pismena())
                {
                    if (p.Checked)
                    {
                        List<RegisterStlpec> stlpce = p.Stlpce;
                        foreach (RegisterStlpec stlpec in stlpce)
                        {
                            // Columns missing from the table or hidden in the grid are neither
                            // searched nor coloured.
                            if (m_DS != null && !m_DS.Tables[0].Columns.Contains(stlpec.columnDef.Stlpec))
                            {
                                continue;
                            }

                            // v tej tabulke nemusi byt zobrazene ak sa jedna o zriadovatela a vtedy nebude v basic table
                            // musi ale podporovat NULL hodnotu m_DS, nakolko toto sa vykonava pri loadingove fitrovaneho layoutu
                            // zvycajne sa vyvola ked none zaskrtnuto
                            if (m_Form.GetMainGrid().Tables.Count == 0
                                || !m_Form.GetMainGrid().Tables[0].Columns.Contains(stlpec.columnDef.Stlpec)
                                || !m_Form.GetMainGrid().Tables[0].Columns[stlpec.columnDef.Stlpec].Visible
                                )
                            {
                                continue;
                            }

                            // mark row
                            if (m_hladaj != null && m_hladaj != "" && !markratRow)
                            {
                                // Searches the displayed text, so combo columns match their shown
                                // text rather than their codes.
                                string val1 = e.Row.Cells[stlpec.columnDef.Stlpec].Text;
                                if (val1.ToLower().IndexOf(m_hladaj) >= 0)
                                {
                                    markratRow = true;
                                }
                            }

                            // skontroluj hodnotu
                            if (p.Hilited)
                            {
                                // For highlighted letters, every shown cell is coloured: the
                                // warning style for an empty mandatory value, the highlight style
                                // otherwise.
                                object val = e.Row.Cells[stlpec.columnDef.Stlpec].Value;
                                bool zle = val == null || val == System.DBNull.Value || val.ToString() == "";
                                // Empty optional values are not flagged.
                                if (zle && !stlpec.Povinny)
                                {
                                    zle = false;
                                }

                                e.Row.Cells[stlpec.columnDef.Stlpec].FormatStyle = zle ? GetStyleNezadane() : GetStyleHilited();
                            }
                        }
                    }
                }

                // mark row cez FORMATROW
                if (markratRow)
                {
                    // The whole row gets the search style, which HladajSubmit then looks for.
                    e.Row.RowStyle = GetStyleHladaj();
                }

                // For school types "5" and "8", the stage cell shows the text built from the
                // stored stage and year; a null result keeps the original text.
                if ((m_Form.m_DataManag.GetSchoolType() == "5" || m_Form.m_DataManag.GetSchoolType() == "8")
                     && m_DS.Tables[0].Columns.Contains("p_zus_stupen")
                    && m_DS.Tables[0].Columns.Contains("p_rocnik")
                    )
                {
                    // The year is converted with ToInt, so an empty year cell does not throw here.
                    string stupenText = DataLoadingRowTools.GetStupenString(m_Form, e.Row.Cells["p_zus_stupen"].Value, MainTools.Tools.ToInt(e.Row.Cells["p_rocnik"].Value), false);
                    if (stupenText != null)
                    {
                        e.Row.Cells["p_zus_stupen"].Text = stupenText;
                    }
                }
            }
            else if (e.Row.RowType == RowType.GroupHeader)
            {
                // Adds one count total on the grouping column, only when the table has no group
                // header totals yet, so later group rows add nothing.
                GridEXGroupHeaderTotal newtotal = null;
                bool foundCount = false;
                // The check runs on each group header row, but after the first Add the count is at
                // least 1.
                if (e.Row.Table.GroupHeaderTotals.Count < 1)
                {
                    newtotal = new GridEXGroupHeaderTotal();
                    newtotal.Column = e.Row.Group.Column;
                    newtotal.AggregateFunction = AggregateFunction.Count;
                    newtotal.TotalPrefix = " počet: ";
                    newtotal.TotalSuffix = "";
                    foundCount = true;
                }

                if (newtotal != null)
                {
                    if (newtotal.AggregateFunction != AggregateFunction.Count)
                    {
                        newtotal.AggregateFunction = AggregateFunction.Count;
                        newtotal.TotalPrefix = " počet: ";
                        newtotal.TotalSuffix = "";
                    }
                }

                if (newtotal != null)
                {
                    if (foundCount)
                    {
                        e.Row.Table.GroupHeaderTotals.Add(newtotal);
                    }
                }

            }
        }

        // GridEX
        public void GridSizingColumn(SizingColumnEventArgs e)
        {
            // Copies a user-resized width into every letter column bound to that field and saves
            // the settings only when a width actually changed.
            bool changed = false;
            if (e.Column != null)
            {
                foreach (RegisterPismeno p in Pismena(IdeOZIakov(), NovyRegister))
                {
                    foreach (RegisterStlpec stlpec in p.Stlpce)
                    {
                        // A field that appears in several letters gets the new width in each.
                        if (e.Column.DataMember == stlpec.columnDef.Stlpec)
                        {
                            if (e.ProposedWidth != stlpec.Width)
                            {
                                stlpec.Width = e.ProposedWidth;
                                changed = true;
                            }
                        }
                    }
                }
            }

            // Saving is skipped while settings are being read, through the flag checked in
            // SaveRegisterSettings.
            if (changed)
            {
                SaveRegisterSettings();
            }
        }

        // GridEX event
        public void GridSelectionChanged()
        {
            if (m_Form.GetMainGrid().SelectedItems.Count == 1)
            {
                GridEXRow row = m_Form.GetMainGrid().SelectedItems[0].GetRow();
                if (row.RowType == RowType.Record)
                {
                }
                else if (row.RowType == RowType.GroupHeader)
                {
                }
            }
        }
        #endregion //EVENTS

        #region KONFIGURACIA
        // co budem ukladat
        // register
        // - ktore pismena su zobrazene
        // - sirky stlpcov v registri
        private string GetRegisterSettingsName()
        {
            // Builds a per-user key, e.g. pupils in the new register for user 12 give
            // "RegisterSettingsZiakNovy12" and old staff give "RegisterSettingsUcitel12".
            string name = "RegisterSettings";
            if (IdeOZIakov())
            {
                name += "Ziak";
            }
            else
            {
                name += "Ucitel";
            }

            if (NovyRegister)
            {
                name += "Novy";
            }

            // Including the user ID keeps each user's layout separate.
            name += m_Form.m_UserRights.GetUserID();
            return name;
        }

        public void ReadRegisterSettings()
        {
            // Applies stored letter visibility, column widths and panel height for the current
            // view at most once per settings name during this object's life.
            string m_Name = GetRegisterSettingsName();

            // The first call creates the set; later calls return when this name was already
            // handled.
            if (m_bRegisterSettingsRead == null)
            {
                m_bRegisterSettingsRead = new System.Collections.Hashtable();
            }
            else if (m_bRegisterSettingsRead.ContainsKey(m_Name))
            {
                return;
            }
            
            // Marked as read before loading, so an empty, missing or broken setting is not retried
            // later.
            m_bRegisterSettingsRead.Add(m_Name, true);
            string data = m_Form.m_DataManag.GetDBSetting(m_Name, true);
            // Without stored data the letters keep their default visibility and widths.
            if (data == null || data == "")
            {
                return;    // default hodnota
            }
            
            System.Xml.XmlDocument dataDoc = new System.Xml.XmlDocument();
            Exception possibleException = null; 
            try
            {
                // Expects a root "data" element; any other root is ignored without an error.
                System.Xml.XmlNode mainNode = dataDoc.ReadNode(CreateXmlReader(data));
                if (mainNode.Name == "data")
                {
                    // Set before values are applied, so saves triggered while applying them return
                    // early.
                    m_bRegisterSettingsReading = true;
                    //MAIN
                    System.Xml.XmlAttribute tAtt = mainNode.Attributes["top"];
                    if (tAtt != null)
                    {
                        // A missing or negative height is ignored; otherwise it sets the matching
                        // control's height.
                        int tTop = MainTools.Tools.StrToInt(tAtt.Value, -1);
                        if (tTop >= 0)
                        {
                            if (IdeOZIakov())
                            {
                                m_Form.m_controlRegisterZiakov.SetHeight(tTop);
                            }
                            else
                            {
                                m_Form.m_controlRegisterUcitelov.SetHeight(tTop);
                            }
                        }
                    }

                    foreach (System.Xml.XmlNode item in mainNode.ChildNodes)
                    {
                        // Each "p" element names a letter in attribute k and its checked state in
                        // attribute c; a missing attribute throws, and the error is logged with
                        // the remaining entries skipped.
                        if (item.NodeType == System.Xml.XmlNodeType.Element && item.Name == "p")
                        {
                            string letter = item.Attributes["k"].Value;
                            foreach (RegisterPismeno p in Pismena())
                            {
                                if (p.Pismeno == letter)
                                {
                                    // Any value other than "0" counts as checked.
                                    bool checkVisible = item.Attributes["c"].Value != "0";
                                    if (checkVisible != p.Checked)
                                    {
                                        p.Checked = checkVisible;
                                    }

                                    foreach (System.Xml.XmlNode rr in item.ChildNodes)
                                    {
                                        if (rr.NodeType == System.Xml.XmlNodeType.Element && rr.Name == "s")
                                        {
                                            // Column entries are matched by 1-based position
                                            // within the letter, not by name, so a changed column
                                            // order assigns widths to other columns.
                                            int index = MainTools.Tools.StrToInt(rr.Attributes["k"].Value, 0);
                                            if (index != 0)
                                            {
                                                int width = MainTools.Tools.StrToInt(rr.Attributes["w"].Value, -1);
                                                // Indexes of 0, past the end of the letter, or with
                                                // a negative width are ignored.
                                                if (p.Stlpce.Count >= index)
                                                {
                                                    RegisterStlpec stlpec = p.Stlpce[index-1];
                                                    if (width >= 0)
                                                    {
                                                        stlpec.Width = width;
                                                    }
                                                    
                                                }
                                            }
                                        }
                                    }
                                    // Stops at the first letter with that name.
                                    break;
                                }
                            }
                        }
                    }
                    // Lets the control refresh its letter list from the updated checked states.
                    if (IdeOZIakov())
                    {
                        m_Form.m_controlRegisterZiakov.listPismenaCheckNacitaj();
                    }
                    else
                    {
                        m_Form.m_controlRegisterUcitelov.listPismenaCheckNacitaj();
                    }
                }
            }
            catch (Exception e1)
            {
                possibleException = e1;
            }
            // Cleared after both success and failure; the exception is logged only after the flag
            // is reset.
            m_bRegisterSettingsReading = false;

            if (possibleException != null)
            {
                MainTools.Tools.EvidujRunLog(possibleException.ToString());
            }
        }

        public void SaveRegisterSettings()
        {
            // Returns early while ReadRegisterSettings applies values, which keeps a half-applied
            // state from being saved.
            if (m_bRegisterSettingsReading)
            {
                return;
            }

            string m_Name = GetRegisterSettingsName();

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlNode mainNode = XMLTools.AddSubNode(doc, doc, "data");
            // Stores the current control's height as "top", which ReadRegisterSettings passes back
            // to SetHeight.
            XMLTools.AddAttribute(doc, mainNode, "top", (IdeOZIakov() ? m_Form.m_controlRegisterZiakov.Height : m_Form.m_controlRegisterUcitelov.Height).ToString());
            foreach (RegisterPismeno p in Pismena())
            {
                System.Xml.XmlNode pismenoNode = XMLTools.AddSubNode(doc, mainNode, "p");
                XMLTools.AddAttribute(doc, pismenoNode, "k", p.Pismeno);
                XMLTools.AddAttribute(doc, pismenoNode, "c", p.Checked ? "1" : "0");
                // Width entries are numbered from 1 by position, matching the index
                // ReadRegisterSettings uses.
                int pi = 1;
                foreach (RegisterStlpec stlpec in p.Stlpce)
                {
                    System.Xml.XmlNode stlpecNode = XMLTools.AddSubNode(doc, pismenoNode, "s");
                    // Every column of every letter is written, so the stored XML always covers the
                    // full letter list.
                    XMLTools.AddAttribute(doc, stlpecNode, "k", pi.ToString());
                    XMLTools.AddAttribute(doc, stlpecNode, "w", stlpec.Width.ToString());
                    pi++;
                }
            }

            // write to db settings
            string data = XMLTools.XmlDocument2String(doc, System.Xml.Formatting.None);
            // Stored under the per-user name, replacing the previous value for this view.
            m_Form.m_DataManag.SetDBSetting(m_Name, data, true, true);
        }
        #endregion //KONFIGURACIA
    } //class RegisterZiakov           
} //namespace agenda2
