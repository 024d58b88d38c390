/*
 * Parses a semicolon-separated name and optional firm ID into fields, writes them back in the same
 * format, and picks a display name from the matching firm row in the form's dataset, falling back
 * to the stored name.
 */
using System;
using System.Text;
using MainTools;
namespace agenda2
{
    public class VyrobnaSkupina
    {
        public int Firma;
        public string Nazov = "";
        public VyrobnaSkupina(string str)
        {
            string[] casti = str.Split(';');
            Nazov = casti[0];
            if (casti.Length >= 2)
            {
                Firma = Tools.StrToInt(casti[1], 0);
            }
            else
            {
                Firma = 0;
            }
        }

        public string SaveString()
        {
            System.Text.StringBuilder line = new System.Text.StringBuilder();
            // Semicolons in the name become commas so that reloading cannot split it, e.g. "A;B"
            // saves as "A,B".
            line.Append(Nazov.Replace(';', ','));
            // A zero firm is omitted, and the constructor reads a missing part back as 0.
            if (Firma != 0)
            {
                line.Append(';');
                line.Append(Firma);
            }
            return line.ToString();
        }

        public string GetNazov(MainForm m_Form)
        {
            if (Firma == 0) return Nazov;
            MainDataSet.FirmaRow firmaR = m_Form.GetDataSet().Firma.FindByFirmaID(Firma);
            if ((firmaR == null) || firmaR.Isp_nazovNull()) {
                return Nazov;
            }
            return firmaR["p_nazov"].ToString().Trim();
        }
    }
}
