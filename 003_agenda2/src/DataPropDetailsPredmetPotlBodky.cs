/*
 * Turns a report-card field into a subject choice: ethics or religion, physical education, or a
 * numbered foreign language, picked by comparing VysvedcenieProperty with fixed keys.
 * PrepareControl fills a combo box with short subject names. Validate completes such a name with
 * its subject suffix. Save runs Validate on the raw text, finds or creates the subject, and
 * updates the class subject list. It then fixes the student's language order and, for ethics,
 * marks the other ethics or religion subject as not taken.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using Janus.Windows.GridEX;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using MainTools;

namespace agenda2
{
    public class DataPropDetailsPredmetPotlBodky : DataPropDetailsPredmet
    {
        /// <summary>
        /// The name is passed on to the base class together with a fixed true flag; the keys
        /// compared later ("potletika", "potltelocvik", "potlcudzi…") are read back through
        /// VysvedcenieProperty.
        /// </summary>
        public DataPropDetailsPredmetPotlBodky(string potlBodky)
            : base(potlBodky, true)
        {
        }

        /// <summary>
        /// Adds the subject suffix, then hands the result to base.Validate. For example, "Ruský"
        /// under a potlcudzi key has exactly 5 characters and becomes "Ruský jazyk". Text shorter
        /// than 5 characters, such as "", is left unchanged. The suffix check ignores case, so
        /// "Anglický Jazyk" gets nothing added.
        /// </summary>
        public override object Validate(MainForm m_Form, DataRow row, string val, string style)
        {
            if (val == null)
                return null;

            // Ethics and physical education share the " výchova" suffix, so the combo entries
            // "Etická" and "Náboženská" are saved as full subject names.
            if (VysvedcenieProperty == "potletika")
            {
                if (
                    val.Length >= 5 && 
                    !val.ToLower().EndsWith(" výchova")
                    )
                {
                    val = val + " výchova";
                }
            }
            else if (VysvedcenieProperty == "potltelocvik")
            {
                if (
                    val.Length >= 5 &&
                    !val.ToLower().EndsWith(" výchova")
                    )
                {
                    val = val + " výchova";
                }
            }
            else if (VysvedcenieProperty.StartsWith("potlcudzi"))
            {
                if (
                    val.Length >= 5 && 
                    !val.ToLower().EndsWith(" jazyk")
                    )
                {
                    val = val + " jazyk";
                }
            }

            return base.Validate(m_Form, row, val, style);
        }

        /// <summary>
        /// Returns false when base.Save fails, when no subject id is found, or when the class row
        /// or the student's subject list is missing. It also returns false when the language number
        /// is 0. Changed tables are recorded in saveZmenaTabulka under their table names.
        /// </summary>
        public override bool Save(MainForm m_Form, DataRow row, string val, string style, Dictionary<string, bool> saveZmenaTabulka)
        {
            // Save validates on its own, so the name stored and searched for already carries its
            // suffix.
            string meno = (string)Validate(m_Form, row, val, style);

            if (!base.Save(m_Form, row, meno, style, saveZmenaTabulka))
                return false;

            MainDataSet.StudentRow student = (MainDataSet.StudentRow) row;

            // najdenie alebo vytvorenie predmetu
            int studentPredmetID = NajdiAleboVytvorPredmet(m_Form, row, meno, saveZmenaTabulka, null, false, GetPredmetTyp());

            // A zero id is treated as failure to find or create the subject, and nothing else is
            // changed.
            if (studentPredmetID == 0)
                return false;

            //
            // rubriky
            //
            MainDataSet.TriedaRow trida = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID((int)row["TriedaID"], (int)row["YearID"]);
            
            if (trida == null)
                return false;

            TriedaPredmet tp = new TriedaPredmet(m_Form);
            tp.InitFromString(trida["p_Predmety"].ToString());

            // The class subject list is written back and recorded only when the TriedaPredmet call
            // reports true. This happens only for language keys with the underscore and for the
            // ethics key.
            if (
                (VysvedcenieProperty.StartsWith("potlcudzi_") && tp.DajCudzieJazykyKSebe()) ||
                (VysvedcenieProperty == "potletika" && tp.DajEtikuANabozenstvoKSebe())
                )
            {
                trida.p_Predmety = tp.SaveToString();
                DataPropDetails.ZaznamenajZmenuTabulky(saveZmenaTabulka, trida.Table.TableName);
            }

            //
            // studentPredmet
            //
            TriedaPredmet tp2 = TriedaPredmet.InitFromStudent(m_Form, student, true);

            if (tp2 == null)
                return false;

            if (VysvedcenieProperty.StartsWith("potlcudzi_"))
            {
                // Reads one character after the prefix: "potlcudzi_2" gives 2. A non-number gives
                // 0 through the default, and the save stops.
                int cudziCislo = Tools.StrToInt(VysvedcenieProperty.Substring("potlcudzi_".Length, 1), 0);

                if (cudziCislo == 0)
                {
                    return false;
                }

                StudentPredmetPoradie ppp = new StudentPredmetPoradie(row["p_predmet_order"].ToString());

                bool maZmenuPoradia = false;

                xTrPr cudzi1 = tp2.GetCudziJazyk(1);

                // For the first language, the order changes only if a first language already
                // exists and differs from the chosen subject. The chosen id and the current first
                // language id are then passed to NastavPoradie.
                if (cudziCislo == 1)
                {
                    if (cudzi1 != null)
                    {
                        if (studentPredmetID != cudzi1.PredmetID)
                        {
                            ppp.NastavPoradie(studentPredmetID, cudzi1.PredmetID);
                            maZmenuPoradia = true;
                        }
                    }
                }
                else
                {
                    if (cudzi1 != null)
                    {
                        // Only number 2 is handled here. Numbers 3 and above leave the order and
                        // the report untouched.
                        if (cudziCislo == 2)
                        {
                            ppp.NastavPoradie(cudzi1.PredmetID, studentPredmetID);

                            if (studentPredmetID == cudzi1.PredmetID)
                            {
                                // When the second-language choice is the same subject as the first
                                // language, the order call is repeated and a change is flagged.
                                // Otherwise the order changes only against an existing, different
                                // second language.
                                ppp.NastavPoradie(cudzi1.PredmetID, studentPredmetID);
                                maZmenuPoradia = true;
                            }
                            else
                            {
                                xTrPr cudzi2 = tp2.GetCudziJazyk(2);

                                if (cudzi2 != null && studentPredmetID != cudzi2.PredmetID)
                                {
                                    ppp.NastavPoradie(studentPredmetID, cudzi2.PredmetID);
                                    maZmenuPoradia = true;
                                }
                            }
                        }
                    }
                }

                // p_predmet_order is written, recorded and the report regenerated only when an
                // order call was flagged. This avoids marking the student table as changed without
                // cause.
                if (maZmenuPoradia)
                {
                    row["p_predmet_order"] = ppp.SaveString();

                    DataPropDetails.ZaznamenajZmenuTabulky(saveZmenaTabulka, row.Table.TableName);

                    this.PregenerujVysvedcenie(m_Form, row, saveZmenaTabulka);
                }
            }

            if (VysvedcenieProperty == "potletika")
            {
                // Takes the first ethics or religion entry of the class list. If the student chose
                // a different subject, that entry is the one the student does not take.
                xTrPr etikaNabozenstvo = tp.GetEtikaCiNabozenstvo(1);

                if (etikaNabozenstvo != null)
                {
                    if (studentPredmetID != etikaNabozenstvo.PredmetID)
                    {
                        bool zmenaZnamky = false;

                        // Both grade columns, V1 and V2, are cleared for the subject not taken. A
                        // change is flagged only if either held text.
                        MainDataSet.ZnamkyRow znamkaRow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(etikaNabozenstvo.PredmetID, student.StudentID, student.YearID);

                        if (znamkaRow != null)
                        {
                            if (znamkaRow["V1"].ToString() != "")
                            {
                                znamkaRow["V1"] = "";
                                zmenaZnamky = true;
                            }
                            if (znamkaRow["V2"].ToString() != "")
                            {
                                znamkaRow["V2"] = "";
                                zmenaZnamky = true;
                            }
                        }

                        bool maZmenaStudentPredmet = false;

                        // The subject not taken is marked with a StudentPredmet row whose teacher
                        // is Const.STUDENT_PREDMET_NEMA. If that row is missing, it is created.
                        MainDataSet.StudentPredmetRow studentPredmetRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(
                            etikaNabozenstvo.PredmetID,
                            student.StudentID,
                            Const.STUDENT_PREDMET_NEMA,
                            student.YearID);

                        if (studentPredmetRow == null)
                        {
                            studentPredmetRow = m_Form.GetDataSet().StudentPredmet.NewStudentPredmetRow();
                            studentPredmetRow.StudentID = student.StudentID;
                            studentPredmetRow.YearID = student.YearID;
                            studentPredmetRow.PredmetID = etikaNabozenstvo.PredmetID;
                            studentPredmetRow.UcitelID = Const.STUDENT_PREDMET_NEMA;
                            m_Form.GetDataSet().StudentPredmet.AddStudentPredmetRow(studentPredmetRow);

                            maZmenaStudentPredmet = true;
                        }

                        // p_uci_sa is forced to 0 when it is null or non-zero, so an existing row
                        // is flagged only if it really changes.
                        if (studentPredmetRow.Isp_uci_saNull() || studentPredmetRow.p_uci_sa != 0)
                        {
                            studentPredmetRow.p_uci_sa = 0;
                            maZmenaStudentPredmet = true;
                        }

                        if (maZmenaStudentPredmet)
                        {
                            DataPropDetails.ZaznamenajZmenuTabulky(saveZmenaTabulka, "StudentPredmet");
                        }

                        if (zmenaZnamky)
                        {
                            DataPropDetails.ZaznamenajZmenuTabulky(saveZmenaTabulka, "Znamky");
                        }

                        // The report is regenerated once, even if both tables changed.
                        if (zmenaZnamky || maZmenaStudentPredmet)
                        {
                            this.PregenerujVysvedcenie(m_Form, row, saveZmenaTabulka);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Fills the combo box in three steps. It adds an empty entry, then the fixed base names,
        /// then matching names from the Predmet table sorted by p_meno. Entries are de-duplicated
        /// with lowercase keys, so the first spelling seen wins.
        /// </summary>
        public override void PrepareControl(MainForm m_Form, DataRow row, PrintReport report, Control control, string style)
        {
            m_Form.m_DataProp.FillReportTable("Predmet", false);
            
            MainDataSet.PredmetRow[] rows = (MainDataSet.PredmetRow[]) m_Form.GetDataSet().Predmet.Select(null, "p_meno");

            ComboBox combo = (ComboBox)control;

            combo.BeginUpdate();
            combo.Items.Add("");

            Hashtable hashUnik = new Hashtable();

            string[] zakladne = null;

            // Ethics and physical education accept only listed values. Language names can be typed
            // freely only by users with the ALL right.
            if (VysvedcenieProperty == "potletika")
            {
                zakladne = new string[] { "Etická", "Náboženská" };
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else if (VysvedcenieProperty == "potltelocvik")
            {
                zakladne = new string[] { "Telesná výchova", "Telesná a športová výchova" };
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else if (VysvedcenieProperty.StartsWith("potlcudzi"))
            {
                zakladne = new string[] {"Anglický", "Nemecký", "Francúzsky", "Ruský", "Španielsky", "Taliansky"};
                if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL))
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
            }

            ArrayList arr = new ArrayList();

            foreach (string s in zakladne)
            {
                arr.Add(s);
                hashUnik.Add(s.ToLower(), true);
            }

            for (int i = 0; i < rows.Length; i++)
            {
                MainDataSet.PredmetRow predmetRow = rows[i];

                if (predmetRow.Isp_menoNull() == false && predmetRow.p_meno.Trim() != "")
                {
                    // Subjects without an expiry year, or expiring in the current year or later,
                    // are offered. For example, a subject with p_vyprsal_v_roku one below
                    // m_CurrentYear is skipped.
                    if (
                        predmetRow.Isp_vyprsal_v_rokuNull() ||
                        predmetRow.p_vyprsal_v_roku >= m_Form.m_CurrentYear
                        )
                    {
                        string pridavat = null;

                        if (VysvedcenieProperty == "potletika")
                        {
                            // For ethics, only names starting with "náboženská" are added, with "
                            // výchova" removed so Validate can put it back.
                            if (predmetRow.p_meno.ToLower().StartsWith("náboženská"))
                            {
                                pridavat = predmetRow.p_meno;

                                if (pridavat.EndsWith(" výchova"))
                                    pridavat = pridavat.Substring(0, pridavat.Length - " výchova".Length);
                            }
                        }
                        else if (VysvedcenieProperty == "potltelocvik")
                        {
                        }
                        else if (VysvedcenieProperty.StartsWith("potlcudzi"))
                        {
                            // A language row is skipped if its education area is set to anything
                            // other than "jk". Rows with no area set are still considered.
                            if (!predmetRow.Isp_vzdelavacia_oblastNull() && predmetRow.p_vzdelavacia_oblast != "jk")
                                continue;

                            // Only names ending in " jazyk" are offered, with the suffix cut off.
                            // For example, "Poľský jazyk" becomes "Poľský".
                            if (predmetRow.p_meno.ToLower().EndsWith(" jazyk"))
                            {
                                pridavat = predmetRow.p_meno.Substring(0, predmetRow.p_meno.Length - " jazyk".Length);
                            }
                        }

                        if (pridavat != null && !hashUnik.ContainsKey(pridavat.ToLower()))
                        {
                            arr.Add(pridavat);
                            hashUnik.Add(pridavat.ToLower(), true);
                        }
                    }
                }
            }

            // The items are collected first and added after the loop, inside the
            // BeginUpdate/EndUpdate pair, so the combo redraws once.
            foreach (string s in arr)
                combo.Items.Add(s);

            combo.EndUpdate();
        }
    }
}
