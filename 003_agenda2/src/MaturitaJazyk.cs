/*
 * Grading records for written exam work: MaturitaJazykHodnotenie covers the native language paper
 * and MaturitaCudziJazykHodnotenie the foreign language paper. Each loads a delimited score
 * string, either from the MaturitaRow column that the subject type points to or from a string
 * passed in. It keeps every part as a string field behind a property and can write the parts back
 * as one string. Totals are computed on request as a point sum or a percentage, and the exam year
 * and the learning-disorder flag decide which parts count and which divisor applies. Numbers are
 * parsed only while a total is being computed, and a parse failure comes back as "-1".
 */
using System;
using System.Data;
using System.Windows.Forms;
using MainTools;
using agenda2.MainDataSetTableAdapters;
using reporter;

namespace agenda2
{
    public class MaturitaJazykHodnotenie 
    {
        private int p_typ_predmetu;

        private string p_cislo_temy;
        private string p_obsah;
        private string p_kompozicia;
        private string p_jazyk;
        private string p_pravopis;
        private string p_styl;
        private string p_vonkajsia_forma;
        private string p_vnutorna_forma;
        private string p_celkovy_dojem;
        private bool m_poruchyUcenia = false;
        /// <summary>
        /// Used when no year is given; 2007 falls into the percentage branch of CelkoveHodnotenie.
        /// </summary>
        private int m_hodnotenieRoku = 2007;

        public MaturitaJazykHodnotenie(MainDataSet.MaturitaRow mr, int typ_predmetu)
        {
            // A null YearID falls back to 2007, so such rows are scored with the 2006+ rules.
            m_hodnotenieRoku = mr.IsYearIDNull() ? 2007 : mr.YearID;
            // The disorder rules apply only when p_porucha is present and exactly 1.
            m_poruchyUcenia = !mr.Isp_poruchaNull() && mr.p_porucha == 1;
            p_typ_predmetu = typ_predmetu;
            // Predmet.NajdiPredmet gives the name of the score column for this subject type; a
            // DBNull value turns into an empty string, and then Nacitaj leaves every field null.
            Nacitaj(mr[Predmet.NajdiPredmet(typ_predmetu).MaturitaStlpecHodnotenie].ToString());
        }

        public MaturitaJazykHodnotenie(int YearID, bool poruchyUcenia, string data)
        {
            m_hodnotenieRoku = YearID;
            m_poruchyUcenia = poruchyUcenia;
            Nacitaj(data);
        }

        public bool PoruchyUcenia { get { return m_poruchyUcenia; } }

        /// <summary>
        /// Null or empty input leaves the fields as they were. Otherwise both ',' and ';' split the
        /// parts, and any missing trailing parts become "". For example "3,5,4" sets the theme "3",
        /// content "5", composition "4" and the other six to "". The method returns true in every
        /// case.
        /// </summary>
        public bool Nacitaj(string data)
        {
            if (data != null && data != "")
            {
                string[] a = data.Split(new char[] { ',', ';' });
                p_cislo_temy = a.Length > 0 ? a[0] : "";
                p_obsah = a.Length > 1 ? a[1] : "";
                p_kompozicia = a.Length > 2 ? a[2] : "";
                p_jazyk = a.Length > 3 ? a[3] : "";
                p_pravopis = a.Length > 4 ? a[4] : "";
                p_styl = a.Length > 5 ? a[5] : "";
                p_vonkajsia_forma = a.Length > 6 ? a[6] : "";
                p_vnutorna_forma = a.Length > 7 ? a[7] : "";
                p_celkovy_dojem = a.Length > 8 ? a[8] : "";
            }
            return true;
        }

        public string Serializuj()
        {
            // Output always uses commas, whatever separator the input had; null fields add nothing
            // to the concatenation.
            string ret = p_cislo_temy + "," + p_obsah + "," + p_kompozicia + "," + p_jazyk + "," + p_pravopis + "," + p_styl + "," + p_vonkajsia_forma + "," + p_vnutorna_forma + "," + p_celkovy_dojem;
            // Eight commas alone mean all nine parts are empty, and that case is stored as an
            // empty string.
            if (ret == ",,,,,,,,") return "";
            return ret;
        }

        /// <summary>
        /// Reads the older per-part p_mj_* columns. A table without p_mj_celkovy_dojem leaves
        /// everything unchanged. The internal form is not read here because BodyVnutornaForma
        /// recomputes it. The theme number is copied only when its column exists.
        /// </summary>
        public bool NacitajStareData(System.Data.DataRow mat)
        {
            if (!mat.Table.Columns.Contains("p_mj_celkovy_dojem")) return true;
            p_celkovy_dojem = mat["p_mj_celkovy_dojem"].ToString();
            p_vonkajsia_forma = mat["p_mj_vonkajsia_forma"].ToString();
            p_jazyk = mat["p_mj_jazyk"].ToString();
            p_kompozicia = mat["p_mj_kompozicia"].ToString();
            p_obsah = mat["p_mj_obsah"].ToString();
            p_pravopis = mat["p_mj_pravopis"].ToString();
            p_styl = mat["p_mj_styl"].ToString();
            if (!mat.Table.Columns.Contains("p_mj_cislo_temy")) return true;
            p_cislo_temy = mat["p_mj_cislo_temy"].ToString();
            return true;
        }

        /// <summary>
        /// Maps internal-form points to grade 1 to 5. The thresholds are lower with a disorder
        /// because spelling is then left out of the sum. For example, 15 points gives 2 without a
        /// disorder and 1 with one. Negative points give -1.
        /// </summary>
        public static int ZnamkaVnutornaForma(bool poruchyUcenia, int body)
        {
            int ret = -1;
            if (poruchyUcenia)
            {
                if (body >= 14) ret = 1; else
                    if (body >= 11) ret = 2; else
                        if (body >= 7) ret = 3; else
                            if (body >= 4) ret = 4; else
                                if (body >= 0) ret = 5;
            }
            else
            {
                if (body >= 17) ret = 1; else
                    if (body >= 14) ret = 2; else
                        if (body >= 10) ret = 3; else
                            if (body >= 6) ret = 4; else
                                if (body >= 0) ret = 5;
            }
            return ret;            
        }

        public int ZnamkaVnutornaForma()
        {
            // BodyVnutornaForma also rewrites p_vnutorna_forma, so the VnutornaForma property is
            // current after this call.
            int body = BodyVnutornaForma();
            return ZnamkaVnutornaForma(m_poruchyUcenia, body);
        }

        /// <summary>
        /// Adds content, composition, language and style, and adds spelling only when there is no
        /// disorder. For example, 4+3+5+2+3 gives 17. The result is stored in p_vnutorna_forma. A
        /// null or non-numeric part clears that field and returns -1.
        /// </summary>
        public int BodyVnutornaForma()
        {
            // A null content part means nothing has been loaded yet.
            if (p_obsah == null)
            {
                p_vnutorna_forma = "";                
                return -1;
            }
            try
            {
                int obs = int.Parse(p_obsah);
                int kom = int.Parse(p_kompozicia);
                int jaz = int.Parse(p_jazyk);
                int sty = int.Parse(p_styl);
                int vys = obs + kom + jaz + sty;
                if (!m_poruchyUcenia)
                {
                    int pra = int.Parse(p_pravopis);
                    vys += pra;
                }
                p_vnutorna_forma = vys.ToString();
                return vys;
            }
            catch
            {
                p_vnutorna_forma = "";
                return -1;
            }
        }

        public string CelkoveHodnotenie(bool vratIbaSucetBodov)
        {
            if (p_vonkajsia_forma == null)
            {
                return "-1";
            }
            try
            {            
                // Runs before the outer-form parse, so the internal form is refreshed even when a
                // later parse fails and the catch returns "-1".
                int vnFor = BodyVnutornaForma();  
                int voFor = int.Parse(p_vonkajsia_forma);
                if (vnFor < 0) return "-1";
                int cel_dojem = int.Parse(p_celkovy_dojem);
                // From 2006 on, the total is the internal form plus the overall impression, plus
                // the outer form when there is no disorder. The percentage divides by 20 with a
                // disorder and by 28 without. For example, 17+4+3=24 gives 85.71..., which
                // Tools.DoubleToStr formats to one decimal.
                if (m_hodnotenieRoku >= 2006)
                {
                    int suma = vnFor + cel_dojem;
                    if (!m_poruchyUcenia) suma += voFor;
                    if (vratIbaSucetBodov) return "" + suma;
                    double percenta = 100.0 * suma;
                    if (m_poruchyUcenia)
                    {
                        percenta /= 20.0;
                    }
                    else
                    {
                        percenta /= 28.0;
                    }                    
                    return Tools.DoubleToStr(percenta, 1) + "%";
                }
                // For 2005 the outer form and the impression act as grades and are averaged with
                // the internal-form grade. That grade weighs 5, or 4 with a disorder, and the sum
                // is divided by 7 or 5. Adding 0.5 before truncation rounds halves up. For
                // example, outer 2, grade 1 and impression 3 give 10/7=1.43, which becomes 1.
                if (m_hodnotenieRoku == 2005)
                {
                    double hodPer = 0;
                    int vnZnamka = ZnamkaVnutornaForma(m_poruchyUcenia, vnFor);
                    if (m_poruchyUcenia)
                    {
                        hodPer = (4.0 * vnZnamka + cel_dojem) / 5.0;
                    }
                    else
                    {
                        hodPer = (voFor + 5.0 * vnZnamka + cel_dojem) / 7.0;
                    }
                    int hodnotenie = (int)(hodPer + 0.5);
                    return "" + hodnotenie;
                }
                // Years before 2005 have no scoring rule here.
                return "-1";
            }
            catch
            {
                return "-1";
            }
        }

        public string CisloTemy { get { return p_cislo_temy; } set { p_cislo_temy = value; } }
        public string Obsah { get { return p_obsah; } set { p_obsah = value; } }
        public string Kompozicia { get { return p_kompozicia; } set { p_kompozicia = value; } }
        public string Jazyk { get { return p_jazyk; } set { p_jazyk = value; } }
        public string Pravopis { get { return p_pravopis; } set { p_pravopis = value; } }
        public string Styl { get { return p_styl; } set { p_styl = value; } }
        public string VonkajsiaForma { get { return p_vonkajsia_forma; } set { p_vonkajsia_forma = value; } }
        /// <summary>
        /// Read-only; it is filled by Nacitaj and by BodyVnutornaForma.
        /// </summary>
        public string VnutornaForma { get { return p_vnutorna_forma; } }
        public string CelkovyDojem { get { return p_celkovy_dojem; } set { p_celkovy_dojem = value; } }
    }

    public class MaturitaCudziJazykHodnotenie
    {
        private int p_typ_predmetu;

        private string p_obsah_dlzka;
        private string p_clenenie_stavba;
        private string p_gramatika;
        private string p_slovna_zasoba;        
        private string p_penalizacia;
        private bool m_poruchyUcenia = false;
        private int m_hodnotenieRoku = 2007;

        public MaturitaCudziJazykHodnotenie(MainDataSet.MaturitaRow mr, int typ_predmetu)
        {
            m_hodnotenieRoku = mr.IsYearIDNull() ? 2007 : mr.YearID;
            m_poruchyUcenia = !mr.Isp_poruchaNull() && mr.p_porucha == 1;
            p_typ_predmetu = typ_predmetu;
            Nacitaj(mr[Predmet.NajdiPredmet(typ_predmetu).MaturitaStlpecHodnotenie].ToString());
        }

        public MaturitaCudziJazykHodnotenie(int YearID, bool poruchyUcenia, string data)
        {
            m_hodnotenieRoku = YearID;
            m_poruchyUcenia = poruchyUcenia;
            Nacitaj(data);
        }

        public bool PoruchyUcenia { get { return m_poruchyUcenia; } }

        public bool Nacitaj(string data)
        {
            if (data != null && data != "")
            {
                // Splits on ';' only when one is present and otherwise on ','. Comma-separated
                // data therefore still loads, while Serializuj always writes semicolons.
                string[] a = data.IndexOf(';') >= 0 ? data.Split(';') : data.Split(',');
                p_obsah_dlzka = a.Length > 0 ? a[0] : "";
                p_clenenie_stavba = a.Length > 1 ? a[1] : "";
                p_gramatika = a.Length > 2 ? a[2] : "";
                p_slovna_zasoba = a.Length > 3 ? a[3] : "";
                // The penalty is the optional fifth part and becomes "" when absent.
                if (a.Length > 4) p_penalizacia = a[4]; else p_penalizacia = "";
            }
            return true;
        }

        public string Serializuj()
        {
            // The fourth separator is always written, so a string with all parts empty is exactly
            // ";;;;".
            string ret = p_obsah_dlzka + ";" + p_clenenie_stavba + ";" + p_gramatika + ";" + p_slovna_zasoba + ";";
            ret += p_penalizacia;
            if (ret == ";;;;") return "";
            return ret;
        }

        public string CelkoveHodnotenie(bool vratIbaSucetBodov)
        {
            try
            {
                // Null here means nothing has been loaded, so the total is reported as "-1"
                // without parsing.
                if (p_obsah_dlzka == null)
                {
                    return "-1";
                }
                int obs = int.Parse(p_obsah_dlzka);
                int clen = int.Parse(p_clenenie_stavba);
                int gram = int.Parse(p_gramatika);                
                int slo = int.Parse(p_slovna_zasoba);
                // Tools.StrToInt is called with a default of 0 for the penalty, while a bad value
                // in any of the four main parts reaches the catch and gives "-1".
                int pen = Tools.StrToInt(p_penalizacia, 0);

                int vys = obs + clen + slo + pen;
                // Grammar counts from 2009 on, or in any year without a disorder. Only before 2009
                // with a disorder is it left out, and then the divisor is 15 instead of 20. For
                // example, 5+4+4+4 with no penalty gives 17, which is 85% of 20.
                if (m_hodnotenieRoku >= 2009 || !m_poruchyUcenia) vys += gram;
                if (vratIbaSucetBodov) return "" + vys;
                double percenta = 100.0 * vys;
                if (m_hodnotenieRoku < 2009 && m_poruchyUcenia)
                {
                    percenta /= 15.0;
                }
                else
                {
                    percenta /= 20.0;
                }                
                return Tools.DoubleToStr(percenta, 1) + "%";
            }
            catch
            {
                return "-1";
            }
        }

        public string ObsahDlzka { get { return p_obsah_dlzka; } set { p_obsah_dlzka = value; } }
        public string ClenenieStavba { get { return p_clenenie_stavba; } set { p_clenenie_stavba = value; } }
        public string Gramatika { get { return p_gramatika; } set { p_gramatika = value; } }
        public string SlovnaZasoba { get { return p_slovna_zasoba; } set { p_slovna_zasoba = value; } }        
        public string Penalizacia { get { return p_penalizacia; } set { p_penalizacia = value; } }
    }
}
