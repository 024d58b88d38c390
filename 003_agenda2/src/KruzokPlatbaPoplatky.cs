/*
 * Holds twelve monthly fees for a Kruzok or Platba row of the current year and uses them to work
 * out how far a pupil's payments reach. The Init overloads load the fees from the row's p_poplatky
 * text, SetPoplatok edits them, and GetStringDoDatabazy writes them back in the same twelve-field
 * form. IsPoplatkyRovnake, GetStringDoStlpca and CalculateZaplatenePo walk positions 1 to
 * PocetMesiacov, mapped to months by Tools.ShiftMesiac; AjPrazdniny switches that walk between 10
 * and 12 positions. A stored fee of -1 means unset.
 */
using System;
using System.Data;
using MainTools;

namespace agenda2
{
	public class KruzokPlatbaPoplatky
	{
		/// <summary>
		/// Typ mesiaca podla navstevovania polroka (p_navstevuje_polrok1/2): LIMITED = ziak polrok
		/// nenavstevuje (hodnota 2, ako DataVzdelanie.ENavstevuje.Nie), mesiac sa neplati.
		/// </summary>
		public enum TYP_MESACA
		{
			LIMITED = 2
		}


		/// <summary>
		/// Thirteen slots let calendar months 1 to 12 index the array directly, so slot 0 is never
		/// used; -1 marks a month with no fee.
		/// </summary>
		private double[] m_Poplatky = new double[13];
		/// <summary>
		/// How many walk positions the fee and payment methods visit: 10, or 12 when AjPrazdniny is
		/// set.
		/// </summary>
		private int m_pocetMesiacov = 10;

        private MainForm m_Form;
        private int m_KruzokPlatbaID;
        private bool m_platba;

		public void Init(MainForm aForm, int KruzokPlatbaID, bool platba)
		{
            m_Form = aForm;
            m_platba = platba;
            m_KruzokPlatbaID = KruzokPlatbaID;

            // An id of -1 or below gives an empty fee set rather than a lookup.
            if (KruzokPlatbaID <= -1)
            {
                Clear();
                return;
            }

            MainDataSet.KruzokRow kr;
            MainDataSet.PlatbaRow pr;

            if (!platba)
            {
                // The row is looked up by id and current year, first in GetDataSet and then in
                // GetNonPrintDataSet; if neither has it, the row overload gets null and the fees
                // stay as they were.
                kr = m_Form.GetDataSet().Kruzok.FindByKruzokIDYearID(m_KruzokPlatbaID, m_Form.m_CurrentYear);
                if (kr == null)
                    kr = m_Form.GetNonPrintDataSet().Kruzok.FindByKruzokIDYearID(m_KruzokPlatbaID, m_Form.m_CurrentYear);

                Init(m_Form, kr);
                return;
            }

            pr = m_Form.GetDataSet().Platba.FindByPlatbaIDYearID(m_KruzokPlatbaID, m_Form.m_CurrentYear);
            if (pr == null)
                pr = m_Form.GetNonPrintDataSet().Platba.FindByPlatbaIDYearID(m_KruzokPlatbaID, m_Form.m_CurrentYear);

            Init(m_Form, pr);
		}

        public void Init(MainForm aForm, MainDataSet.KruzokRow kr)
        {
            m_Form = aForm;
            m_platba = false;

            if (kr != null)
                Init(m_Form, kr["p_poplatky"].ToString());
        }

        public void Init(MainForm aForm, MainDataSet.PlatbaRow pr)
        {
            m_Form = aForm;
            m_platba = true;

            if (pr != null)
                Init(m_Form, pr["p_poplatky"].ToString());
        }

        /// <summary>
        /// Expects twelve fields, each ending in ';', as GetStringDoDatabazy writes them; field k
        /// goes to month k, and an empty string clears all months.
        /// </summary>
        public void Init(MainForm aForm, string poplatky)
        {
            m_Form = aForm;

            if (poplatky == "")
            {
                Clear();
                return;
            }

            string p = poplatky;
            int nPrevPos = 0;

            for (int i = 1; i <= 12; i++)
            {
                // Each field runs from just after the previous ';' up to the next one, so
                // "5;5;0;..." gives month 1 = 5, month 2 = 5, month 3 = 0.
                int pos = p.IndexOf(";", nPrevPos);
                string pop = p.Substring(nPrevPos, pos - nPrevPos);

                m_Poplatky[i] = Tools.ParseDouble(pop);

                nPrevPos = pos + 1;
            }
        }

		public void SetPoplatok(int nMesiac, double nPoplatok)
		{
			m_Poplatky[nMesiac] = nPoplatok;
        }

		/// <summary>
		/// An unset month (-1) reads as 0 here, so sums and comparisons treat it as free.
		/// </summary>
		public double GetPoplatok(int nMesiac)
		{
			if (m_Poplatky[nMesiac] == -1)
                return 0;

			return m_Poplatky[nMesiac];
        }

		/// <summary>
		/// The value is converted to euros unless radsejKorunaAkoEuro is true, and is then shown
		/// with 3 decimals.
		/// </summary>
		public static string GetPoplatokString(double val, bool radsejKorunaAkoEuro)
        {
            return Tools.DoubleToStr(radsejKorunaAkoEuro ? val : DataFormat.PrevodNaEura(val, true), 3);
        }

		public string GetPoplatokString(int nMesiac, bool radsejKorunaAkoEuro)
        {
            double nPopl = m_Poplatky[nMesiac];
            if (nPopl == -1)
                return "";

            return GetPoplatokString(nPopl, radsejKorunaAkoEuro);
        }

		public bool IsPoplatkyRovnake()
        {
            // The fee at the first walk position is the reference; unset months keep their -1
            // value, so a walk where every month is unset also counts as equal.
            double nPopl = m_Poplatky[Tools.ShiftMesiac(1)];

            // Only the school-year months are compared, unless holidays are included; months are
            // taken in walk order so every walked month must match.
            for (int i = 2; i <= m_pocetMesiacov; i++)
            {
                if (nPopl != m_Poplatky[Tools.ShiftMesiac(i)])
                    return false;
            }

            return true;
        }

        public string GetStringDoDatabazy()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();

            for (int i = 1; i <= 12; i++)
            {
                s.Append(Tools.DoubleToStr(m_Poplatky[i], 5));
                s.Append(";");
            }

            return s.ToString();
        }

		/// <summary>
		/// Builds a ", "-joined list of the walked months' fees in the preferred currency with 2
		/// decimals and leaves out unset months; when all fees match, only the first is shown, so
		/// fees of 5 in every month give "5".
		/// </summary>
		public string GetStringDoStlpca()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();

            for (int i = 1; i <= m_pocetMesiacov; i++)
            {
                int mes = Tools.ShiftMesiac(i);

                double nPopl = m_Poplatky[mes];

                string poplatok = nPopl == -1 ? "" : Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(nPopl, true), 2);

                if (poplatok != "")
                {
                    if (s.Length > 0)
                        s.Append(", ");

                    s.Append(poplatok);
                }

                if (i == 1 && IsPoplatkyRovnake())
                    break;
            }

            return s.ToString();
        }

        public void Clear() //10+2
        {
            // Slot 0 is left alone, since months are indexed from 1.
            for (int i = 1; i <= 12; i++)
                m_Poplatky[i] = -1;
        }

		/// <summary>
		/// Tells whether month Zap is covered by a "paid through" month, with months 9 to 12
		/// counted before 1 to 8. For example, ZaplatenePo 2 covers Zap 11 but not Zap 3,
		/// ZaplatenePo 11 covers Zap 10, and ZaplatenePo -1 covers nothing.
		/// </summary>
		public static bool jeZaplatenePo(int ZaplatenePo, int Zap)
		{
			bool zap = false;

			if (Zap < 9)
			{
				if (ZaplatenePo <= 8)
				{
					if (Zap <= ZaplatenePo && ZaplatenePo >= 1)
					{
						zap = true;
					}
				}
			}
			else if (Zap >= 9)
			{
				if (ZaplatenePo >= 1 && ZaplatenePo <= 8)
				{
					zap = true;
				}
				else if (Zap <= ZaplatenePo)
				{
					zap = true;
				}
			}

			return zap;
		}

        /// <summary>
        /// Spreads the total paid over the walked months in order and reports the last month it
        /// covers, plus the total arrears and the arrears for months already begun. When
        /// bSetDataSet is true, the row holds text values, with "n" meaning "not attending", and
        /// Suma, mesiacZ*, Pocet and ZaplatenePo are written back; otherwise the row holds doubles,
        /// where -99 means "not attending" and -1 counts as 0.
        /// </summary>
        public void CalculateZaplatenePo(bool bSetDataSet, DataRow r, out int zaplatenePo, out double nedoplatok, out double nedoplatokDnes)
        {
            zaplatenePo = -1;
            double suma = 0;
            nedoplatok = 0;
            nedoplatokDnes = 0;

            // An exempt pupil has every month counted as paid until a month before it is unpaid,
            // whatever was paid.
            bool oslobodenyPoplatky = r["p_oslobodeny_poplatky"] != System.DBNull.Value && (int)r["p_oslobodeny_poplatky"] > 0;

            for (int i = 1; i <= m_pocetMesiacov; i++)
            {
                int mes = Tools.ShiftMesiac(i);

                object o = r["mesiac" + mes];
                if (System.DBNull.Value.Equals(o))
                    continue;

                double val = 0;

                // A cast or parse failure counts the month's payment as 0, so one bad cell does
                // not stop the total.
                try
                {
                    if (bSetDataSet)
                    {
                        if (((String)o) == "n")
                            continue;

                        double val2 = Tools.ParseDouble((String)o);
                        // Text amounts are converted to korunas before summing, so they match the
                        // fee units.
                        val = DataFormat.PrevodNaKoruny(val2);
                    }
                    else
                    {
                        val = (double)o;
                        if (val == -1 || val == -99)
                            val = 0;
                    }
                }
                catch
                {
                    val = 0;
                }

                suma += val;
            }

            if (bSetDataSet)
                r["Suma"] = Tools.DoubleToStr(DataFormat.PrevodNaPreferovanuMenu(suma, true), 3);

            double zost = suma;

            int pocetZaplatocnych = 0;
            int pocetVsetkych = 0;

            bool bPrvyNezaplateny = false;

            for (int i = 1; i <= m_pocetMesiacov; i++)
            {
                int mes = Tools.ShiftMesiac(i);

                Object o = r["mesiac" + mes];

                bool nenavstevuje = false;

                if (bSetDataSet)
                {
                    if (o.ToString() == "n")
                        nenavstevuje = true;
                }
                else
                {
                    if (o != System.DBNull.Value && (double)o == -99)
                        nenavstevuje = true;
                }

                double poplatok = GetPoplatok(mes);

                if (!nenavstevuje)
                {
                    // Months 9 to 12 and month 1 follow p_navstevuje_polrok1, and months 2 to 8
                    // follow polrok2; the value "2" equals TYP_MESACA.LIMITED.
                    if (mes >= 9 || mes == 1)
                    {
                        if (r["p_navstevuje_polrok1"].ToString() == "2")
                            nenavstevuje = true;
                    }
                    else
                    {
                        if (r["p_navstevuje_polrok2"].ToString() == "2")
                            nenavstevuje = true;
                    }
                }

                // The 0.005 tolerance lets rounding from currency conversion still pay a month:
                // with 9.996 left, a fee of 10 counts as paid. Once one month is unpaid, every
                // later walked month goes to the unpaid branch, so payments never skip a gap.
                if ((nenavstevuje || poplatok <= zost + 0.005 || oslobodenyPoplatky) && !bPrvyNezaplateny)
                {
                    zaplatenePo = mes;

                    // A month the pupil does not attend moves zaplatenePo forward but takes
                    // nothing from the remainder and is not counted.
                    if (nenavstevuje)
                        continue;

                    if (bSetDataSet)
                        r["mesiacZ" + mes] = 1;

                    zost -= poplatok;

                    pocetZaplatocnych++;
                }
                else
                {
                    if (bSetDataSet)
                        r["mesiacZ" + mes] = 0;

                    pocetVsetkych++;

                    nedoplatok += poplatok;

                    DateTime dnes = DateTime.Now;

                    // A month counts as begun once today is past its first day, with months 9 to
                    // 12 in m_CurrentYear and months 1 to 8 in the next year.
                    if (dnes.CompareTo(new DateTime(m_Form.m_CurrentYear + (mes >= 9 ? 0 : 1), mes, 1)) > 0)
                    {
                        nedoplatokDnes += poplatok;
                    }

                    bPrvyNezaplateny = true;
                }
            }

            if (bSetDataSet)
            {
                r["Pocet"] = pocetZaplatocnych;
                r["ZaplatenePo"] = zaplatenePo;
            }

            // Money left after the last fully paid month is a part payment toward later fees. For
            // example, with fees of 10 and 25 paid over 10 months, months 1 and 2 are paid, 5 is
            // left, and the arrears are 80 − 5 = 75.
            if (zost > 0)
                nedoplatokDnes -= zost;

            if (zost > 0)
                nedoplatok -= zost;
        }

        /// <summary>
        /// Returns true when the walk covers all 12 months, and setting it chooses between 12 and
        /// 10 positions.
        /// </summary>
        public bool AjPrazdniny
        {
            get
            {
                if (m_pocetMesiacov > 10)
                    return true; //ajPrazdniny

                return false;
            }
            set
            {
                if (value)
                    m_pocetMesiacov = 12;
                else
                    m_pocetMesiacov = 10;

            }
        }

        public int PocetMesiacov { get { return m_pocetMesiacov; } }
	}
}
