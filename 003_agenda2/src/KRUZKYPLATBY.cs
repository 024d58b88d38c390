/*
 * Builds month-by-month money summaries for each circle or, when the flag passed to Recalculate is
 * true, for each payment type, using current-year rows of the form's MainDataSet. Recalculate
 * collects the IDs of the rows that are not deleted, in name order, and creates one
 * KruzokPlatbaSumar per ID. It then goes through that ID's KruzokStudent rows and uses
 * KruzokPlatbaPoplatky to split each month's fee into paid or outstanding, while adding the
 * collected amounts. RecalcTotals then adds every entry into m_total. Init must run before
 * Recalculate, because the form it stores is the only route to the data.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Sums for one ID. Each array is indexed by month 1 to 12, and index 0 is never written here.
	/// </summary>
	public class KruzokPlatbaSumar
	{

		public int PocetMesiacov {
			get {
				return m_pocetMesiacov;
			}
		}

        public int KruzokID;
		public double[] Vyzbierane = new double[13];
		public double[] Nedoplatky = new double[13];
		public double[] Poplatky = new double[13];
		public double VyzbieraneSuma;
		public double NedoplatkySuma;
		public double PoplatkySuma;
		/// <summary>
		/// Fixed at 12. RecalcTotals uses it as its month loop bound.
		/// </summary>
		private int m_pocetMesiacov = 12;
        public bool m_bPlatba;
	}

	public class KruzkyPlatbySumar
	{
		private MainForm m_Form;
		public KruzokPlatbaSumar[] m_KruzokPlatbaSumar;
		public KruzokPlatbaSumar m_total;
        private bool m_bPlatba;
        /// <summary>
        /// Number of entries in m_KruzokPlatbaSumar. Both loops and the lookup stop at this count
        /// instead of reading the array length.
        /// </summary>
        public int m_nKruzkovPlatieb;


		public KruzkyPlatbySumar()
		{
		}

		public void Init(MainForm aForm)
		{
			m_Form = aForm;			
		}


        public void Recalculate(bool bPlatba)
        {
            m_bPlatba = bPlatba;

            // Maps a payment ID to whether that payment may be held more than once. Dictionary.Add
            // throws if the same PlatbaID appears twice.
            Dictionary<int, bool> dictKopie = new Dictionary<int, bool>();
            List<int> kruzkyPlatieb = new List<int>();

            if (m_bPlatba)
            {
                MainDataSet.PlatbaRow[] platby =
                    (MainDataSet.PlatbaRow[])m_Form.GetDataSet().Platba.Select(null, "p_meno");
                if (platby != null && platby.Length > 0)
                {
                    foreach (MainDataSet.PlatbaRow platba in platby)
                    {
                        if (platba.RowState != DataRowState.Deleted)
                        {
                            kruzkyPlatieb.Add(platba.PlatbaID);
                            // A null p_moze_byt_viackrat is treated the same as zero, meaning not
                            // repeatable.
                            dictKopie.Add(platba.PlatbaID, !platba.Isp_moze_byt_viackratNull() &&
                                                    platba.p_moze_byt_viackrat != 0);
                        }
                    }
                }
            }
            else
            {
                MainDataSet.KruzokRow[] kruzok = (MainDataSet.KruzokRow[])
                    m_Form.GetDataSet().Kruzok.Select(null, "p_name");
                if (kruzok != null && kruzok.Length > 0)
                {
                    foreach (MainDataSet.KruzokRow kruzok1 in kruzok)
                    {
                        if (kruzok1.RowState != DataRowState.Deleted)
                        {
                            kruzkyPlatieb.Add(kruzok1.KruzokID);
                        }
                    }
                }
            }

            // If there are no rows, this is zero: the array is empty and every total stays zero.
            m_nKruzkovPlatieb = kruzkyPlatieb.Count;

			// inicializuj vnutorny array
			m_KruzokPlatbaSumar = new KruzokPlatbaSumar[m_nKruzkovPlatieb];

			for (int i = 0; i < m_nKruzkovPlatieb; i++)
			{
				m_KruzokPlatbaSumar[i] = new KruzokPlatbaSumar();
				m_KruzokPlatbaSumar[i].KruzokID = kruzkyPlatieb[i];

                KruzokPlatbaPoplatky poplatky = new KruzokPlatbaPoplatky();
                // One fee calculator per ID. It supplies each month's fee and the effective month
                // used to tell paid months from unpaid ones.
                poplatky.Init(m_Form, m_KruzokPlatbaSumar[i].KruzokID, m_bPlatba);

				// inicializuj sum
		        int j;
				for (j = 1; j <= 12; j++)
				{
					m_KruzokPlatbaSumar[i].Vyzbierane[j] = 0;
				}
				m_KruzokPlatbaSumar[i].VyzbieraneSuma = 0;


                // Selects the enrolment rows of this ID that belong to the same mode (p_platba 1
                // or 0) and to the current year.
                MainDataSet.KruzokStudentRow[] rows =
                    (MainDataSet.KruzokStudentRow[])
                    m_Form.GetDataSet().KruzokStudent.Select("KruzokID=" +
                                                  m_KruzokPlatbaSumar[i].KruzokID + " and p_platba=" +
                                                  (m_bPlatba ? 1 : 0) + " AND YearID=" +
                                                  m_Form.m_CurrentYear);
                foreach (MainDataSet.KruzokStudentRow kr in rows)
                {
                    if (kr.RowState != DataRowState.Deleted)
                    {
                        if (m_bPlatba)
                        {
                            // The student row is looked up by student, year and copy number. The
                            // copy is kr.Kopia only if the payment allows repeats, and 0
                            // otherwise. For example, a repeatable payment with Kopia 2 looks up
                            // copy 2.
                            MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(kr.StudentID,
                                                                                                    kr.YearID, dictKopie
                                                                                                                   .ContainsKey(
                                                                                                                    kruzkyPlatieb[
                                                                                                                        i])
                                                                                                                &&
                                                                                                                dictKopie[
                                                                                                                    kruzkyPlatieb
                                                                                                                        [
                                                                                                                            i]]
                                                                                                                    ? kr.
                                                                                                                          Kopia
                                                                                                                    : 0);

                            // If no matching student exists, the enrolment row adds nothing to any
                            // sum.
                            if (sr == null)
                            {
                                continue;
                            }

                            // Merges the student's own payment list with the list of the student's
                            // class. The row counts only if the merged set contains this payment.
                            Platby platby = new Platby();
                            if (!sr.Isp_platbyNull())
                                platby.LoadString(sr.p_platby, Platby.PovodcaPlatby.Student);

                            if (!sr.IsTriedaIDNull())
                            {
                                MainDataSet.TriedaRow triedaRow =
                                    m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
                                if (triedaRow != null && !triedaRow.Isp_platbyNull())
                                    platby.LoadString(triedaRow.p_platby, Platby.PovodcaPlatby.Trieda);
                            }

                            if (!platby.MaPlatbu(kr.KruzokID))
                            {
                                continue;
                            }
                        }


                        double nezaplatene = 0;
                        double zaplateneSuma = 0;
			            int mesEffective;
			            // Only mesEffective is used below. It sets the boundary between paid and
			            // unpaid months.
			            poplatky.CalculateZaplatenePo(false, kr, out mesEffective, out zaplateneSuma, out nezaplatene);

			            for (int k = 1; k <= 12; k++)
						{
							double vypl = 0;
							// A month with a null value adds no fee and no collected amount.
							if (kr["mesiac" + k] != DBNull.Value)
							{
								vypl = (double) kr["mesiac" + k];
							    
								// Decides whether this month's fee goes into Poplatky or into
								// Nedoplatky.
								bool zaplatene = KruzokPlatbaPoplatky.jeZaplatenePo(mesEffective, k);

							    if (zaplatene)
							    {
							        m_KruzokPlatbaSumar[i].Poplatky[k] += poplatky.GetPoplatok(k);
							        m_KruzokPlatbaSumar[i].PoplatkySuma += poplatky.GetPoplatok(k);
							    }
							    else
							    {
							        m_KruzokPlatbaSumar[i].Nedoplatky[k] += poplatky.GetPoplatok(k);
							        m_KruzokPlatbaSumar[i].NedoplatkySuma += poplatky.GetPoplatok(k);
							    }
						        
                                // The values -1 and -99 still count a fee but add nothing
                                // collected. For example, months holding 20, -1 and null give:
                                // month 1 adds 20 collected plus its fee, month 2 adds only its
                                // fee, and month 3 adds nothing.
                                if (vypl != -1 && vypl != -99)
								{
									m_KruzokPlatbaSumar[i].Vyzbierane[k] += vypl;
									m_KruzokPlatbaSumar[i].VyzbieraneSuma += vypl;
								}
							}
						}
					}
				}
			}
			// recalculate totals
			RecalcTotals();
		}

		// recalculate totals
		public void RecalcTotals()
		{
			// The totals object is rebuilt each time. KruzokID -1 marks it as the total and not a
			// real ID.
			m_total = new KruzokPlatbaSumar();

			m_total.KruzokID = -1;
			m_total.VyzbieraneSuma = 0;
            m_total.PoplatkySuma = 0;
            m_total.NedoplatkySuma = 0;


			// Goes month by month over all entries, so each Suma total equals the sum of its
			// twelve monthly totals.
			for (int i = 1; i <= m_total.PocetMesiacov; i++)
			{
			    m_total.Nedoplatky[i] = 0;
			    m_total.Poplatky[i] = 0;
			    m_total.Vyzbierane[i] = 0;
				for (int j = 0; j < m_nKruzkovPlatieb; j++)
				{
					double vypl = m_KruzokPlatbaSumar[j].Vyzbierane[i];
					m_total.Vyzbierane[i] += vypl;
					m_total.VyzbieraneSuma += vypl;

                    double nezapl = m_KruzokPlatbaSumar[j].Nedoplatky[i];
                    m_total.Nedoplatky[i] += nezapl;
                    m_total.NedoplatkySuma += nezapl;

                    double popl = m_KruzokPlatbaSumar[j].Poplatky[i];
                    m_total.Poplatky[i] += popl;
                    m_total.PoplatkySuma += popl;

				}
			}
		}

		/// <summary>
		/// Linear search that returns the first match. It returns null when the ID is absent, and
		/// also before any Recalculate, because the count is still 0.
		/// </summary>
		public KruzokPlatbaSumar GetKruzokPlatbaSumar(int KruzokID)
		{
			for (int i = 0; i < m_nKruzkovPlatieb; i++)
			{
				if (m_KruzokPlatbaSumar[i].KruzokID == KruzokID)
				{
					return m_KruzokPlatbaSumar[i];
				}
			}
            return null;
		}
	}

}
