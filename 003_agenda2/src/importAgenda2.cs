/*
 * Imports students and their related rows from another database file into the open data, shifting
 * imported IDs above the current highest ID so they cannot collide. After a warning and a file
 * choice, it backs up the current data. It then points the main form's connection at the chosen
 * file only long enough to fill a separate dataset, and restores it. Next it copies each table row
 * by row into the main dataset, saving each table. Finally it raises the ID counter to the largest
 * ID used.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace agenda2 {
    public class importAgenda2 {
        private MainForm m_Form;

        public importAgenda2(MainForm aForm) {
            m_Form = aForm;
        }

        /// <summary>
        /// Returns false if the user cancels the warning or the file dialog. Returns true after the
        /// import. An error while reading the file is rethrown after the connection is restored.
        /// </summary>
        public bool doImport() {
                if (MessageBox.Show("Pozor, táto funkcia importuje len žiakov. Akékoľvek iné dáta nebudú importované.",
                "Agenda - Oznam", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return false;

            OpenFileDialog dialog = new OpenFileDialog();
            DialogResult result = dialog.ShowDialog();
            string fileName = dialog.FileName;
            dialog.Dispose();

            if (result != DialogResult.OK) {
                return false;
            }
            // The backup is taken before anything is changed, so the earlier state can be
            // recovered.
            m_Form.m_db.Backup("Pred importom");
            m_Form.BeginWaitCursor();
            m_Form.mainProgress = new progress();
            m_Form.mainProgress.Show();

            //import priputenych tabuliek do docasnych
            int HighID = (int)m_Form.m_DataManag.GetNewID();
            //priradit nove spojenie
            m_Form.ResetConnectionString(fileName);

            MainDataSet importDS = new MainDataSet();

            string[] tables = new string[] { "Vysvedcenie", "Trieda", "Student", "Maturita", "Primacky", "Ucitel", "Kruzok", "KruzokStudent" };
            try {
                for (int i = 0; i < tables.Length; i++)
                    m_Form.m_DataManag.FillSimple(tables[i], importDS);
            } catch {
                // The connection and the progress window are restored before the exception
                // propagates. Otherwise later operations would keep running against the imported
                // file.
                m_Form.ResetConnectionString(null);
                m_Form.mainProgress.Close();
                throw;
            }


            //vratit pripojenie naspat - lebo kopirovanie sa robi v docasnej .mdb - vsetko by sa robilo v importnutom mdb
            m_Form.ResetConnectionString(null);

            int NewHighID = HighID;
            m_Form.m_DataManag.FillTrieda();

            //pri vsetkych sa zvacsia hodnoty ID (ziskane z query)
            string[] fieldsStudent = new string[] { "StudentID", "KruzokID", "UcitelID", "UcitelID_triedy", "UcitelID_zastupca" };

            for (int i = 0; i < tables.Length; i++) {
                // Class rows are not copied. Instead, each imported TriedaID is looked up by ID
                // and year in the imported data, and its name is resolved through
                // importBA.VyriesTriedu.
                if (tables[i] != "Trieda") {
                    m_Form.mainProgress.SetMax(importDS.Tables[tables[i]].Rows.Count);
                    for (int j = 0; j < importDS.Tables[tables[i]].Rows.Count; j++) {
                        DataRow newrow = m_Form.GetDataSet().Tables[tables[i]].NewRow();
                        for (int r = 0; r < importDS.Tables[tables[i]].Columns.Count; r++) {
                            // Values are copied by column position, so both databases must have
                            // their columns in the same order.
                            newrow[r] = importDS.Tables[tables[i]].Rows[j][r];
                        }
                        for (int r = 0; r < fieldsStudent.Length; r++) {
                            if (importDS.Tables[tables[i]].Columns.Contains(fieldsStudent[r])) {
                                newrow[fieldsStudent[r]] = (int)newrow[fieldsStudent[r]] + HighID;
                                if (NewHighID < (int)newrow[fieldsStudent[r]])
                                    NewHighID = (int)newrow[fieldsStudent[r]];
                            }
                        }

                        if (importDS.Tables[tables[i]].Columns.Contains("TriedaID") && newrow["TriedaID"] != DBNull.Value) {
                            newrow["TriedaID"] = importBA.VyriesTriedu(m_Form,
                                importDS.Trieda.FindByTriedaIDYearID((int)newrow["TriedaID"], (int)newrow["YearID"]).Meno);
                            if (NewHighID < (int)newrow["TriedaID"])
                                NewHighID = (int)newrow["TriedaID"];
                        }

                        m_Form.GetDataSet().Tables[tables[i]].Rows.Add(newrow);
                        m_Form.mainProgress.MoveNext();
                    }
                    //vratit nove hodnoty naspat
                    m_Form.m_DataManag.Update(tables[i]);
                }
            }
            // The ID counter is moved to the largest ID seen, so new records get IDs above the
            // imported ones.
            m_Form.m_DataManag.SetAscID(NewHighID);
            m_Form.mainProgress.Close();
            return true;
        }
    }
}
