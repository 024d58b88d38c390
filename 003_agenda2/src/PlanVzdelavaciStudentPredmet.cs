/*
 * Reads and writes one semicolon-separated subject entry: subject ID, hours, and an optional
 * total. A total equal to 32 times the hours is stored as zero and recomputed on read, so Save
 * then omits the third field.
 */
using System;
using System.Text;
using MainTools;
using System.Windows.Forms;

namespace agenda2
{
    public class PlanVzdelavaciStudentPredmet
    {
        public int PredmetID;
        public double pocet_hodin;
        private double m_pocet_hodin_celkovo = 0;
        
        public bool Load(string data)
        {
            if (data == "")
                return false;

            string[] s = data.Split(';');
            PredmetID = Tools.StrToInt(s[0], 0);
            // PredmetID is already assigned even when this returns false for a single-field entry.
            if (s.Length <= 1)
                return false;

            pocet_hodin = Tools.StrToDouble(s[1], 0);

            // pocet_hodin must be set first, because the setter compares against 32 times it:
            // hours 2 with total 64 stores zero.
            if (s.Length > 2)
                pocet_hodin_celkovo = Tools.StrToDouble(s[2], 0);
            
            return PredmetID != 0;
        }

        public string Save()
        {
            StringBuilder s = new StringBuilder(PredmetID.ToString() + ";" + Tools.DoubleToStr(pocet_hodin, 1));
            if(m_pocet_hodin_celkovo != 0)
                s.Append(";" + Tools.DoubleToStr(m_pocet_hodin_celkovo, 1));
            return s.ToString();
        }
        
        public double pocet_hodin_celkovo
        {
            get
            {
                // Zero means derived, so hours 1.5 reads as 48.
                if (m_pocet_hodin_celkovo == 0)
                    return 32 * pocet_hodin;

                return m_pocet_hodin_celkovo;
            }
            set
            {
                if (value == 0)
                    m_pocet_hodin_celkovo = 0;
                else
                    if (value == (32 * pocet_hodin))
                    m_pocet_hodin_celkovo = 0;
                else
                    m_pocet_hodin_celkovo = value;

            }
        }
    }
}
