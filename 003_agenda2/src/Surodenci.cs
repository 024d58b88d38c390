/*
 * Keeps a person's list of siblings, read from and written back to a single text field, with the
 * option to fill in or format each sibling from the school's student data. The group string holds
 * one record per sibling, separated by "{;}", and each record holds four ';'-separated fields:
 * student ID, name, school year of birth and sex. SurodenciSkupina splits the group string and
 * hands each piece to Surodenec, and SaveString reverses both steps. AutoFillFrom and FormatString
 * read the MainForm data set for the current year.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MainTools;

namespace agenda2
{
    public class SurodenciSkupina
    {
        /// <summary>
        /// Siblings in the order they were parsed or added; indexes used by Get and Remove refer to
        /// this order.
        /// </summary>
        private List<Surodenec> m_data = new List<Surodenec>();

        public SurodenciSkupina(string str)
        {
            if (str != null && str.Length > 0)
            {
                string[] suro = Tools.Split(str, "{;}");
                Surodenec s;
                foreach (string curr in suro)
                {
                    // Empty pieces are skipped, so stray separators add no blank sibling.
                    if (curr == "")
                        continue;
                    s = new Surodenec(curr);
                    m_data.Add(s);
                }
            }
        }

        /// <summary>
        /// Refreshes every sibling that has a student ID from the data set, overwriting the values
        /// that were stored.
        /// </summary>
        public void AutoFillFrom(MainForm m_Form)
        {
            foreach (Surodenec s in m_data)
                s.AutoFillFrom(m_Form);
        }
        public void Pridaj(Surodenec s)
        {
            m_data.Add(s);
        }
        public void Remove(int index)
        {
            m_data.RemoveAt(index);
        }
        public void Remove(Surodenec s)
        {
            m_data.Remove(s);
        }
        public Surodenec Get(int index)
        {
            return m_data[index];
        }
        /// <summary>
        /// Returns the first sibling with this ID, or null if there is none.
        /// </summary>
        public Surodenec Najdi(int StudentID)
        {
            foreach (Surodenec s in m_data)
            {
                if (s.StudentID == StudentID)
                    return s;
            }
            return null;
        }
        public int Pocet
        {
            get
            {
                return m_data.Count;
            }
        }
        /// <summary>
        /// Separator logic relies on each record being non-empty, which holds because it always
        /// starts with the ID digits (at least "0;;0;0").
        /// </summary>
        public string SaveString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Surodenec s in m_data)
            {
                if (sb.Length > 0)
                    sb.Append("{;}");
                sb.Append(s.SaveString());
            }
            return sb.ToString();
        }
        /// <summary>
        /// Siblings are joined with "; "; a sibling that formats to an empty string gets no
        /// separator if it comes first.
        /// </summary>
        public string FormatString(MainForm m_Form)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Surodenec s in m_data)
            {
                if (sb.Length > 0)
                    sb.Append("; ");
                sb.Append(s.FormatString(m_Form));
            }
            return sb.ToString();
        }
    }

    public class Surodenec
    {
        private int m_StudentID;
        private string m_meno;
        private int m_skolsky_rok_narodenia;
        private int m_pohlavie;

        public Surodenec(int StudentID, string meno, int skolsky_rok_narodenia, int pohlavie)
        {
            m_StudentID = StudentID;
            m_meno = meno;
            m_skolsky_rok_narodenia = skolsky_rok_narodenia;
            m_pohlavie = pohlavie;
        }
        /// <summary>
        /// Only the ID and name are required; a record with two fields leaves the year and sex at
        /// 0.
        /// </summary>
        public Surodenec(string serialized)
        {
            string[] arr = serialized.Split(';');
            if (arr.Length < 2)
                throw new AgendaDBException("Zlý záznam o súrodencovi");
            m_StudentID = Tools.StrToInt(arr[0], 0);
            m_meno = arr[1];
            if (arr.Length >= 3)
                m_skolsky_rok_narodenia = Tools.StrToInt(arr[2], 0);
            if (arr.Length >= 4)
                m_pohlavie = Tools.StrToInt(arr[3], 0);
        }
        public void AutoFillFrom(MainForm m_Form)
        {
            if (StudentID != 0)
            {
                // Looks up the student by ID in the form's current year, with the last key part
                // set to 0.
                MainDataSet.StudentRow S = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, 0);
                if (S != null)
                {
                    m_meno = (S["p_meno"].ToString() + " " + S["p_priezvisko"].ToString()).Trim();
                    if (S.Isp_datumNarodeniaNull())
                        m_skolsky_rok_narodenia = 0;
                    else
                        m_skolsky_rok_narodenia = m_Form.m_CurrentYear - (int)(DateTime.Now.Subtract(S.p_datumNarodenia).TotalDays / 365.25);
                    if (S.Isp_pohlavieNull())
                        m_pohlavie = 0;
                    else
                        m_pohlavie = S.p_pohlavie;
                }
            }
        }
        /// <summary>
        /// A non-zero ID means the sibling is linked to a student record; 0 means entered by hand.
        /// </summary>
        public bool JeZoSkoly
        {
            get
            {
                return m_StudentID != 0;
            }
        }
        public string Meno
        {
            get
            {
                return m_meno;
            }
        }
        public int Pohlavie
        {
            get
            {
                return m_pohlavie;
            }
        }
        public int StudentID
        {
            get
            {
                return m_StudentID;
            }
        }
        public int SkolskyRokNarodenia
        {
            get
            {
                return m_skolsky_rok_narodenia;
            }
        }
        public string SaveString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(m_StudentID);
            sb.Append(';');
            // The ';' in names is changed so the name cannot shift the fields when the record is
            // split on ';' again.
            sb.Append(m_meno.Replace(";", ","));// v databáze nemôže byť ";" - zmeníme tu na ","
            sb.Append(';');
            sb.Append(m_skolsky_rok_narodenia);
            sb.Append(';');
            sb.Append(m_pohlavie);
            return sb.ToString();
        }
        public string FormatString(MainForm m_Form)
        {
            MainDataSet.StudentRow S;
            MainDataSet.TriedaRow Trieda;
            string meno = m_meno.Trim();
            if (meno == null || meno == "")
            {
                // With no name, the sibling is described by sex alone; other values leave it
                // empty.
                if (m_pohlavie == 1) meno = "brat";
                else if (m_pohlavie == 2) meno = "sestra";
            }
            string res = meno;
            if (m_skolsky_rok_narodenia != 0)
            {
                // Age is counted in whole years from 1 September of the stored year, so a stored
                // year that is 9.5 years back gives "9 rokov".
                int a = (int)(DateTime.Now.Subtract(new DateTime(m_skolsky_rok_narodenia, 9, 1)).TotalDays / 365.25);
                if (res != "")
                    res += ", ";
                res = res + a + " rokov";
            }
            if (m_Form != null && JeZoSkoly)
            {
                S = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(m_StudentID, m_Form.m_CurrentYear, 0);
                if (S != null && !S.IsTriedaIDNull())
                {
                    // The class is looked up for the year of the student row, and its trimmed name
                    // is added in parentheses, e.g. "brat, 9 rokov (…)".
                    Trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(S.TriedaID, S.YearID);
                    if (Trieda != null && !Trieda.IsMenoNull())
                        res = res + " (" + Trieda.Meno.Trim() + ")";
                }
            }
            return res;
        }
    }
}
