/*
 * Builds one HTML report per student, covering grades per half-year, a school-leaving exam table,
 * attendance and web login details, and mails it to the parents and/or the student over SMTP. It
 * can also show the report or collect it for printing, and it computes the weighted grade averages
 * those reports show. SendMailsTrieda walks a class and calls SendMailsStudent for each student.
 * SendMailsStudent assembles the HTML from GenerZnamkyHTML/GenerZnamkyHTMLPolrok and
 * GenerDochadzkaHTML, then sends it through System.Net.Mail with SSL or through the EasyMail SMTP
 * component, depending on the auth string. Averages flow from PriemerZiakPredmet into
 * PriemerZnamok month by month, with a shared Hashtable so half-year events are counted once. All
 * data is read from the owning form's dataset, which FillEmailTabulky loads. The settings object
 * carries state between calls: the send-attempt counter that drives the delay, and the accumulated
 * print HTML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Web;
using System.Data;
using System.Net;

using Quiksoft.EasyMail.SMTP;

using MainTools;

namespace agenda2
{
	/// <summary>
	/// Keeps no state besides the owning form; every lookup goes through that form's dataset, data
	/// manager, current year and user console.
	/// </summary>
	public class MailKontakt
	{

		/// <summary>
		/// Set once by the constructor and used without null checks, so a MailKontakt built with a
		/// null form fails on first use.
		/// </summary>
		MainForm m_Form = null;
		

		public MailKontakt(MainForm aForm)
		{
			// The EasyMail key is a static property, so assigning it here affects every EasyMail
			// send in the process, including ones started before this instance existed.
			Quiksoft.EasyMail.SMTP.License.Key = "YOUR-EASYMAIL-LICENSE-KEY";
			m_Form = aForm;
		}

		/// <summary>
		/// Upserts the MailLog row keyed by (ObjektID, TypID) and stamps it with the local time,
		/// then saves only that row. In this class TypID 1 pairs with a StudentID after a
		/// successful send and TypID 2 with a TriedaID after a class run, so the same ObjektID
		/// value can appear under both types.
		/// </summary>
		public void LogEmail(int ObjektID, int TypID)
		{
			MainDataSet.MailLogRow rMailLog = m_Form.GetDataSet().MailLog.FindByObjektIDTypID(ObjektID, TypID);
			if (rMailLog == null)
			{
				// Both key columns are set before Rows.Add so the new row is found by
				// FindByObjektIDTypID on the next call instead of a second row being created.
				rMailLog = (MainDataSet.MailLogRow)m_Form.GetDataSet().MailLog.NewRow();
				rMailLog.TypID = TypID;
				rMailLog.ObjektID = ObjektID;
				m_Form.GetDataSet().MailLog.Rows.Add(rMailLog);
			}
			rMailLog.p_lastSend = System.DateTime.Now;
			m_Form.m_DataManag.UpdateDataRowSimple(rMailLog, "MailLog");
		}

		/// <summary>
		/// Loads every table the report builders read. Each fill runs even when an earlier one
		/// failed, so one bad table doesn't leave the others empty; the result is false if any fill
		/// failed.
		/// </summary>
		public bool FillEmailTabulky()
		{
			bool bRetVal = true;
			bool bConnectionOpened = m_Form.m_DataManag.SafeOpenConnection();
			if (!m_Form.m_DataManag.FillPredmet())
			{
				bRetVal = false;
			}
			if (!m_Form.m_DataManag.FillZnamky())
			{
				bRetVal = false;
			}
			if (!m_Form.m_DataManag.FillZnamkyUdalost())
			{
				bRetVal = false;
			}
			if (!m_Form.m_DataManag.FillDochadzka())
			{
				bRetVal = false;
			}
			if (!m_Form.m_DataManag.FillVysvedcenie())
			{
				bRetVal = false;
			}
			if (!m_Form.m_DataManag.FillStudentPredmet())
			{
				bRetVal = false;
			}
			if (!m_Form.m_DataManag.FillVcelicka())
			{
				bRetVal = false;
			}
			if (!m_Form.m_DataManag.FillMailLog())
			{
				bRetVal = false;
			}
			// The flag from SafeOpenConnection is handed back so the close matches how the
			// connection was opened.
			m_Form.m_DataManag.SafeCloseConnection(bConnectionOpened);
			// Runs after the connection is handed back, and its outcome does not affect the
			// returned value.
			CymezaZnamkyData.FillData(m_Form, null, false);

			MainTools.Tools.EvidujRunLog("FillEmailTabulky: " + bRetVal.ToString());
			
			return bRetVal;
		}
		/// <summary>
		/// Poslanie reportov rodičom študentov danej triedy
		/// </summary>
		/// <param name="rTrieda"></param>
		/// <param name="settings"></param>
		public void SendMailsTrieda(MainDataSet.TriedaRow rTrieda, MailKontaktSettings settings, String strAuth, out int countSuccess, out int countFailed, out int countWithoutEmail, out int countVytlacene, String[] prilohy)
		{
			// All four counters start at zero, so an empty class returns zeros and still writes
			// the class log entry below.
			countSuccess = countFailed = countWithoutEmail = countVytlacene = 0;
			// ziskaj vsetkych ziakov z danej triedy
			MainDataSet.StudentRow[] studenti = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID = " + rTrieda.TriedaID);
			progress prGen = new progress();
			m_Form.BeginWaitCursor();

			// zisti pocet ziakov s korektnou emailovou adresou
			int pocetStudentKorektnaAdresa = 0;
			// This first pass only sizes the progress bar. It counts students whose required
			// address groups pass validation; with both send flags off every student counts. It
			// does not apply the departed-student filter used in the second loop, so the maximum
			// can exceed the number of MoveNext calls.
			for (int i = 0; i < studenti.GetLength(0); i++)
			{
				// A flag that is off makes its part true, so only the groups actually being mailed
				// are checked.
				if ((!settings.m_bOdoslatRodicom || CheckKorektneAdresyRodicia(studenti[i])) && (!settings.m_bOdoslatZiakovi || CheckKorektneAdresyZiak(studenti[i])))
					pocetStudentKorektnaAdresa++;
			}
			prGen.Show();
			prGen.SetMax(pocetStudentKorektnaAdresa);

			for (int i = 0; i < studenti.GetLength(0); i++)
			{
				// Students matched by FiltrujOdidenehoZiaka are skipped before any counter
				// changes, so they appear in none of the four totals.
				if (m_Form.FiltrujOdidenehoZiaka(studenti[i]))
					continue;

				// kte stays true only when every requested recipient group has at least one valid
				// address; failing either group counts the student as without e-mail even if the
				// other group is valid.
				bool kte = true;
				if (settings.m_bOdoslatRodicom && !CheckKorektneAdresyRodicia(studenti[i]))
				{
					kte = false;
				}
				if (settings.m_bOdoslatZiakovi && !CheckKorektneAdresyZiak(studenti[i]))
				{
					kte = false;
				}
				if (kte)
				{
					prGen.MoveNext();
					// bReport is true, so a failed send also writes a console line listing the
					// student and parent addresses.
					if (SendMailsStudent(studenti[i], settings, true, strAuth, prilohy))
					{
						countSuccess++;
						// A successful call is counted as printed whenever printing is enabled;
						// SendMailsStudent prints or collects the page before it sends.
						if (settings.m_bTlacit) countVytlacene++;
					}
					else
						countFailed++;
				}
				else
				{
					countWithoutEmail++;
				}
			}
			prGen.Hide();
			m_Form.EndWaitCursor();
			// TypID 2 marks the class-level entry keyed by TriedaID, written even when every send
			// failed.
			LogEmail(rTrieda.TriedaID, 2);
		}




		/// <summary>
		/// Accumulates weighted sums for one month's ZnamkaMesiac. Grade events add grade×weight to
		/// sumZnamky and weight to nZnamky. Point events add raw points to sumBody and weight to
		/// nBody, so the weight acts as the maximum points. Percent events are summed separately
		/// and folded into the point sums at the end. uzBolaUdalost and mesiace are used only for
		/// average-first half-year events.
		/// </summary>
		public static void PriemerZnamok(MainForm m_Form, MainDataSet.ZnamkyRow zr, ZnamkaMesiac zm, Hashtable uzBolaUdalost, string[] mesiace, out double sumZnamky, out double nZnamky, out double sumBody, out double nBody)
		{
			nZnamky = 0;
			sumZnamky = 0;
			nBody = 0;
			sumBody = 0;
			double percZnamky = 0;
			double percBody = 0;

			// Each index ii is one event column of the month; an empty cell contributes nothing,
			// not a zero.
			for (int ii = 0; ii < zm.PocetUdalosti; ii++)
			{
				String sm = zm.Znamka(ii);
				if (sm == "") continue;
				// Defaults used when the event has no ZnamkyUdalost row or its columns are null:
				// weight 20, ordinary grading, each mark counted separately, not a half-year
				// event.
				double vaha = 20;
				int typ_znamkovania = 1;
				bool najskor_priemer = false;
				bool polrocna = false;
				int udalostID = zm.UdalostID(ii);
				if (udalostID > 0)
				{
					MainDataSet.ZnamkyUdalostRow ur = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(udalostID);
					if (ur != null)
					{
						if (!ur.Isp_vahaNull()) vaha = ur.p_vaha;
						if (!ur.Isp_typ_udalostiNull())
						{
							// Only the three known event types replace the default; any other
							// stored value is scored as ordinary grades.
							if (ur.p_typ_udalosti == DataFormat.TYP_UDALOSTI_ZNAMKOVANIA || ur.p_typ_udalosti == DataFormat.TYP_UDALOSTI_BODOVANIA || ur.p_typ_udalosti == DataFormat.TYP_UDALOSTI_PERCENTA)
								typ_znamkovania = ur.p_typ_udalosti;
						}
						if (!ur.Isp_najskor_priemerNull() && ur.p_najskor_priemer == DataFormat.PRIEMER_NAJPRV)
							najskor_priemer = true;
						if (ur.Mesiac.StartsWith("polrok"))
							polrocna = true;
					}
				}
				// One cell can hold several marks; SplitZnamky yields them one by one.
				String[] zandw = ZnamkaMesiac.SplitZnamky(sm);
				// Without average-first, each mark counts separately with the full event weight.
				// For example, a grade event of weight 20 holding "1" and "3" adds 1·20+3·20 = 80
				// to sumZnamky and 40 to nZnamky.
				if (!najskor_priemer)
				{
					for (int j = 0; j < zandw.Length; j++)
					{
						if (zandw[j] == "") continue;

						try
						{
							if (typ_znamkovania == DataFormat.TYP_UDALOSTI_ZNAMKOVANIA)
							{
								double zn = MainTools.Tools.ParseZnamka1az5(zandw[j]);
								// A zero from ParseZnamka1az5 means the text is not a usable
								// grade, so it is left out of both sums.
								if (zn != 0)
								{
									sumZnamky += zn * vaha;
									nZnamky += vaha;
								}
							}
							else if (typ_znamkovania == DataFormat.TYP_UDALOSTI_BODOVANIA)
							{
								String ss = MainTools.Tools.ZrusZatvorky(zandw[j]);
								// -1 is the fallback for text that does not parse, so such marks
								// are skipped.
								double bd = MainTools.Tools.StrToDouble(ss, -1);
								if (bd != -1)
								{
									// Points are added unweighted while the weight goes to the
									// denominator, so 7 points on an event of weight 10 counts as
									// 7 of 10.
									sumBody += bd;
									nBody += vaha;
								}
							}
							else if (typ_znamkovania == DataFormat.TYP_UDALOSTI_PERCENTA)
							{
								String ss = MainTools.Tools.ZrusZatvorky(zandw[j]);
								double bd = MainTools.Tools.StrToDouble(ss, -1);
								if (bd != -1)
								{
									// Percent marks are weighted here and divided by 100 only at
									// the end of the method.
									percBody += bd * vaha;
									percZnamky += vaha;
								}
							}
						}
						catch { }
					}
				}
				else
				{
					// ak je znamka polrocna a dalsi vahovany priemer v tomto mesiaci bol vypocitany,
					// tak sa uz nerata znovu
					if (polrocna && uzBolaUdalost != null)
					{
						// ak uz polrocna uz bola, uz nic robit netreba
						if (uzBolaUdalost != null)
						{
							if (uzBolaUdalost.ContainsKey(udalostID))
								continue;
						}

						// Added only after the ContainsKey check, because Hashtable.Add throws on
						// a duplicate key.
						uzBolaUdalost.Add(udalostID, true);

						// vyextrahuj si vsetky znamky za mesiace
						ArrayList liZnamky = new ArrayList();

						// The gathered marks replace zandw, so the averaging below runs over all
						// months' marks of this event rather than this month's cell.
						foreach (String mes in mesiace)
						{
							ZnamkaMesiac u = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, zr, mes);
							// vyextrahuj vsetky znamky so spravnym udalostID
							int pu = u.NajdiUdalost(udalostID);
							if (pu != -1)
							{
								for (int kk = 0; kk < u.PocetZnamok(pu); kk++)
								{
									liZnamky.Add(u.Znamka(pu, kk));
								}
							}
						}
						zandw = new String[liZnamky.Count];
						for (int ik = 0; ik < zandw.Length; ik++)
							zandw[ik] = (String)liZnamky[ik];
					}

					// Average-first: the marks of the event are averaged unweighted, then that
					// average counts once with the event weight. For example, marks 1, 2 and 3 at
					// weight 20 average 2 and add 40 to sumZnamky and 20 to nZnamky.
					double prumer = 0;
					int nPrumer = 0;

					for (int j = 0; j < zandw.Length; j++)
					{
						if (zandw[j] == "") continue;
						try
						{
							if (typ_znamkovania == DataFormat.TYP_UDALOSTI_ZNAMKOVANIA)
							{
								bool fine = true;
								// A second character that is a digit (as in "10") rejects the
								// mark. Otherwise only the first character is read, so "2-" counts
								// as 2.
								if (zandw[j].Length > 1 && Char.IsDigit(zandw[j][1]))
									fine = false;
								// A non-digit first character makes int.Parse throw; the catch
								// below drops that mark.
								int iiZnamka = int.Parse(zandw[j][0].ToString());
								// Grades outside 1 to pref_znamkovanie_znamky_do_kolko are left
								// out of the average.
								if (iiZnamka < 1 || iiZnamka > DataFormat.pref_znamkovanie_znamky_do_kolko)
									fine = false;
								if (fine)
								{
									prumer += (double)iiZnamka;
									nPrumer++;
								}
							}
							else if (typ_znamkovania == DataFormat.TYP_UDALOSTI_BODOVANIA || typ_znamkovania == DataFormat.TYP_UDALOSTI_PERCENTA)
							{
								// Points and percent share the plain mean here; the weight is
								// applied once after the loop.
								double bd = MainTools.Tools.StrToDouble(MainTools.Tools.ZrusZatvorky(zandw[j]), -1);
								if (bd != -1)
								{
									prumer += bd;
									nPrumer++;
								}
							}
						}
						catch { }
					}

					// If no mark survived parsing, the event contributes nothing rather than a
					// zero average.
					if (nPrumer > 0)
					{
						prumer = prumer / nPrumer;
						if (typ_znamkovania == DataFormat.TYP_UDALOSTI_ZNAMKOVANIA)
						{
							sumZnamky += prumer * vaha;
							nZnamky += vaha;
						}
						else if (typ_znamkovania == DataFormat.TYP_UDALOSTI_BODOVANIA)
						{
							// As in the per-mark branch, average points are added unweighted and
							// the weight serves as the maximum.
							sumBody += prumer;
							nBody += vaha;
						}
						else if (typ_znamkovania == DataFormat.TYP_UDALOSTI_PERCENTA)
						{
							percBody += prumer * vaha;
							percZnamky += vaha;
						}
					}
				}
			}
			// percBody is the sum of percent×weight; dividing by 100 turns it into the same
			// "points out of weight" scale as point events. For example, 80% at weight 20 gives
			// percBody 1600, which adds 16 to sumBody and 20 to nBody, i.e. 16 of 20.
			if (percZnamky > 0)
			{
				sumBody += percBody / 100;
				nBody += percZnamky;
			}
		}

		/// <summary>
		/// Sums PriemerZnamok over the given months. One uzBolaUdalost table is shared across all
		/// months, so each half-year average-first event enters the totals once per call.
		/// </summary>
		public static void PriemerZiakPredmet(MainForm m_Form, MainDataSet.ZnamkyRow znamky, string[] mesiace, out double sumaZnamky, out double pocetZnamky, out double sumaBody, out double pocetBody)
		{
			sumaZnamky = 0;
			pocetZnamky = 0;
			sumaBody = 0;
			pocetBody = 0;

			Hashtable uzBolaUdalost = new Hashtable();
			
			foreach (string mes in mesiace)
			{
				ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, znamky, mes);
				// Months with no data or no events add nothing.
				if (zm != null && zm.PocetUdalosti > 0)
				{
					double p_sumaZnamky, p_pocetZnamky, p_sumaBody, p_pocetBody;
					PriemerZnamok(m_Form, znamky, zm, uzBolaUdalost, mesiace, out p_sumaZnamky, out p_pocetZnamky, out p_sumaBody, out p_pocetBody);
					sumaZnamky += p_sumaZnamky;
					pocetZnamky += p_pocetZnamky;
					sumaBody += p_sumaBody;
					pocetBody += p_pocetBody;
				}
			}
		}


		/// <summary>
		/// Maps the half-year number to its month list and forwards to the month-based overload.
		/// </summary>
		public static void PriemerZiakPredmet(MainForm m_Form, MainDataSet.ZnamkyRow znamky, int polrok, out double sumaZnamky, out double pocetZnamky, out double sumaBody, out double pocetBody)
		{
			string[] mesiace = ZnamkyDataGrid.GetMesiacePrePolrok(polrok);
			PriemerZiakPredmet(m_Form, znamky, mesiace, out sumaZnamky, out pocetZnamky, out sumaBody, out pocetBody);
		}


		/// <summary>
		/// Half-year variant of the single-value average; the month list again comes from
		/// GetMesiacePrePolrok.
		/// </summary>
		public static double PriemerZiakPredmet(MainForm m_Form, MainDataSet.ZnamkyRow znamky, int polrok, out bool suToZnamky)
		{
			return PriemerZiakPredmet(m_Form, znamky, ZnamkyDataGrid.GetMesiacePrePolrok(polrok), out suToZnamky);
		}

		/// <summary>
		/// Returns a grade average (suToZnamky true) or a percentage (false). Any point or percent
		/// data switches the result to a percentage, and grades are then converted into fractions
		/// of full points.
		/// </summary>
		public static double PriemerZiakPredmet(MainForm m_Form, MainDataSet.ZnamkyRow znamky, string[] mesiace, out bool suToZnamky)
		{
			suToZnamky = true;
			
			double sumaZnamky, pocetZnamky, sumaBody, pocetBody;
			PriemerZiakPredmet(m_Form, znamky, mesiace, out sumaZnamky, out pocetZnamky, out sumaBody, out pocetBody);

			// Grades become points as (max − average)/(max − 1), weighted by their total weight.
			// With a scale maximum of 5, 30 of 40 points and a grade average of 2 at weight 20
			// give 30 + 0.75·20 = 45 over 60, returned as 75.
			if (pocetBody > 0)
			{
				suToZnamky = false;
				if (pocetZnamky > 0)
				{
					// poodhadnem si priemer znamok
					double znamky_prem = sumaZnamky / pocetZnamky;
					double znamky_v_bodoch_prem = (DataFormat.pref_znamkovanie_znamky_do_kolko - znamky_prem) / (DataFormat.pref_znamkovanie_znamky_do_kolko - 1);
					double spolu_body = sumaBody + znamky_v_bodoch_prem * pocetZnamky;
					pocetBody += pocetZnamky;
					double vysledok = spolu_body / pocetBody;
					return 100 * vysledok;
				}
				else
				{
					return 100 * sumaBody / pocetBody;
				}
			}
			else // spocitaj len znamky (ale aj ked nie su znamky, iba udalosti bez znamok, tak vrat 0);
			{
				if (pocetZnamky > 0)
				{
					return sumaZnamky / pocetZnamky;
				}
				// 0 stands for "no data"; GenerZnamkyHTMLPolrok prints an empty cell for it and
				// PriemerTriedaPredmet leaves it out of the class average.
				return 0;
			}
		}


		// znamky z predmetu (pocitaj podla polrokov)
		// ak 0 tak vnimaj ako &nbsp;
		public string PriemerTriedaPredmet(int TriedaID, int PredmetID, int polrok)
		{
			// ziskaj vsetky znamky
			MainDataSet.ZnamkyRow[] zoznam = (MainDataSet.ZnamkyRow[])m_Form.GetDataSet().Znamky.Select("YearID = " + m_Form.m_CurrentYear);
			// Averages the per-student averages of one subject and half-year over the class,
			// returning a formatted string or "&nbsp;" when nobody has a non-zero average. It
			// starts in grade mode. At the first student whose average is a percentage, it
			// switches the whole sum to percent and converts the grade averages already added.
			// Later grade averages are converted one by one.
			double sum = 0;
			int pocet = 0;

			bool suToBody = true;

			// odfiltruj ich podla toho, ktore patria predmetu a triede
			for (int i = 0; i < zoznam.Length; i++)
			{
				// Every grade row of the current year is looked up, not only this class's; the
				// class and subject filter is applied on the next lines.
				System.Data.DataRow rStudent = m_Form.m_DataManag.FindStudentFromTriedaID((int)zoznam[i]["StudentID"], m_Form.m_CurrentYear, TriedaID);
				// A missing student row is treated as a database inconsistency: the user is told
				// to run the database check and the application is asked to exit, while this call
				// still returns a blank cell.
				if (rStudent == null)
				{
					MessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "evbeRa Agenda - Chybové hlásenie");
					Application.Exit();
					return "&nbsp;";
				}
				if ((int)rStudent["TriedaID"] == TriedaID) if ((int)zoznam[i]["PredmetID"] == PredmetID)
				{
					bool ajeToZnamka;
					double p = PriemerZiakPredmet(m_Form, zoznam[i], polrok, out ajeToZnamka);
					if (!ajeToZnamka)
					{
						if (suToBody)
						{
							suToBody = false;
							if (pocet > 0)
							{
								// This equals 100·(pocet·max − sum)/(max − 1), the sum of each
								// earlier grade average converted to percent. With a maximum of 5
								// and earlier averages 2 and 3 (sum 5, pocet 2) it gives 75 + 50 =
								// 125.
								sum = 100 * ((pocet - sum / DataFormat.pref_znamkovanie_znamky_do_kolko) / (DataFormat.pref_znamkovanie_znamky_do_kolko - 1)) * DataFormat.pref_znamkovanie_znamky_do_kolko;
							}
						}
					}
					else
					{
						if (!suToBody)
						{
							if (p > 0)
							{
								// The same conversion for a single later grade average: with a
								// maximum of 5, an average of 2 becomes 75.
								p = 100 * (DataFormat.pref_znamkovanie_znamky_do_kolko - p) / (DataFormat.pref_znamkovanie_znamky_do_kolko - 1);
							}
						}
					}
					// A zero average, meaning no data, is left out of both the sum and the count.
					if (p > 0)
					{
						pocet++;
						sum += p;
					}
				}
			}
			if (pocet > 0)
			{
				double priemer = sum / pocet;
				string format;
				// Grade mode shows one or two decimals (1.667 → "1.67", 1.5 → "1.5"); percent mode
				// shows at most one decimal with a sign (72.35 → "72.4%").
				if (suToBody)
					format = "{0:0.0#}";
				else
					format = "{0:0.#}%";

				return String.Format(format, priemer);
			}
			else
			{
				return "&nbsp;";
			}
		}

		/// <summary>
		/// Throttles between sends. Nothing happens before the first attempt (counter 0) or with a
		/// zero delay. Otherwise it sleeps in one-second steps, pumping Windows messages so the
		/// form keeps repainting.
		/// </summary>
		private void SleepPodlaPokynov(MailKontaktSettings settings)
		{
            if (settings.m_uzSaPokusiloPoslatKusov > 0 && settings.m_delaySekundy > 0)
			{
				DateTime start = System.DateTime.Now;
				DateTime cakaj_do = start.AddSeconds(settings.m_delaySekundy);
				// Both the step count and the deadline end the wait, so it lasts about
				// m_delaySekundy seconds even when DoEvents itself takes time.
				for (int ij = 0; ij < settings.m_delaySekundy; ij++)
				{
					System.Threading.Thread.Sleep(1000);
					System.Windows.Forms.Application.DoEvents();
					if (System.DateTime.Now.CompareTo(cakaj_do) > 0)
						break;
				}
			}
		}

		/// <summary>
		/// Builds one report for the student and sends it to the collected addresses. It returns
		/// false when the student has no class, when exam data is requested but missing, when
		/// attachment handling is cancelled, or when sending fails. It returns true otherwise,
		/// including when there is no recipient and the report was only printed. Steps run in
		/// order: checks, recipients, HTML sections, print or collect, send.
		/// </summary>
		public bool SendMailsStudent(MainDataSet.StudentRow rStudent, MailKontaktSettings settings, bool bReport, String strAuth, String[] m_attach)
		{
			// skontroluj, ci je ziak v triede
			if (rStudent["TriedaID"] == DBNull.Value)
			{
				// Reported to the user console and counted as a failure by SendMailsTrieda.
				m_Form.m_UserConsole.Add(m_Form.m_DataFormat.GetStudentNameFullZiak(rStudent) + " nemá pridelenú triedu.");
				return false;
			}

			MainDataSet.TriedaRow rTrieda = null;
			if (!rStudent.IsTriedaIDNull())
			{
				// The class row is looked up with the student's own YearID; if it is missing, the
				// class name and grade tables are left out.
				rTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(rStudent.TriedaID, rStudent.YearID);
			}


			int studentID = rStudent.StudentID;

			String adresaSkoly = GetMailAddressSkola();
			String menoSkoly = GetMailAddressSkolaVisible();

			// ziskaj info o klasifikatore triedy
			TriedaPredmet mTrPr = new TriedaPredmet(m_Form);
			// The class subject list comes from p_Predmety; with no class row it stays empty, so
			// grade tables would have no subject rows.
			if (rTrieda != null)
				mTrPr.InitFromString(rTrieda["p_Predmety"].ToString());


			ArrayList adresy = new System.Collections.ArrayList();
			if (settings.m_bOdoslatRodicom)
			{
				// GetMailAddressRodicia already merges the three parent columns and removes
				// duplicates. Here the result is split on comma or semicolon and trimmed, but the
				// addresses are not checked against the address pattern, unlike the student
				// address below.
				String rodic = GetMailAddressRodicia(rStudent);

				if (rodic != "")
				{
					String[] rodice = rodic.Split(new Char[] { ',', ';' });
					for (int ij = 0; ij < rodice.GetLength(0); ij++)
					{
						if (rodice[ij].Trim() != "")
						{
							adresy.Add(rodice[ij].Trim());
						}
					}
				}
				else
				{
					// An empty parent string only writes a console line; the report can still go
					// to the student if that flag is set.
					m_Form.m_UserConsole.Add("Nepodarilo sa odoslať email rodičom študenta " + m_Form.m_DataFormat.GetStudentNameFull(rStudent) + ". Skontrolujte email rodičov: (" + m_Form.m_MailKontakt.GetMailAddressRodicia(rStudent) + ")");
				}
			}
			if (settings.m_bOdoslatZiakovi)
			{
				String ziak = GetMailAddressStudent(rStudent);
				if (CheckKorektneAdresy(ziak))
				{
					String[] zaci = ziak.Split(new Char[] { ',', ';' });
					for (int ij = 0; ij < zaci.GetLength(0); ij++)
					{
						if (zaci[ij].Trim() != "")
						{
							adresy.Add(zaci[ij].Trim());
						}
					}
				}
				else
				{
					m_Form.m_UserConsole.Add("Nepodarilo sa odoslať email študentovi " + m_Form.m_DataFormat.GetStudentNameFull(rStudent) + ". Skontrolujte email žiaka: (" + m_Form.m_MailKontakt.GetMailAddressStudent(rStudent) + ")");
				}
			}

			String skola = "";
			// The school copy is added as BCC only when the school address passes
			// CheckKorektneAdresy; otherwise skola stays empty and no copy is sent.
			if (settings.m_bPoslatSebe)
			{
				String sk = GetMailAddressSkola();
				if (CheckKorektneAdresy(sk))
				{
					skola = sk;
				}
			}


			String predmet = "Report : " + m_Form.m_DataFormat.GetStudentNameFull(rStudent) + " - " + System.DateTime.Now.ToShortDateString();

			// Holds when pages are collected for printing while nothing is mailed; it only drops a
			// spacer line from the header.
			bool bActuallyPrint = false;
			if (settings.TlaciSa() && settings.m_iTlacitVsetkyStranyNaraz != 0 && !settings.PosielaSa())
			{
				bActuallyPrint = true;
			}

			System.Text.StringBuilder htmlObsah = new System.Text.StringBuilder();
			// Header line: first and last name, the class name in parentheses when non-blank, then
			// today's date.
			htmlObsah.Append("<font face=\"Verdana\" color=\"#000080\"><font size=\"5\">" + rStudent["p_meno"].ToString() + " " + rStudent["p_priezvisko"].ToString());
			if (rTrieda != null)
			{
				String trida = rTrieda["Meno"].ToString().Trim();
				if (trida != "")
				{
					htmlObsah.Append(" (" + trida + ")");
				}
			}
			htmlObsah.Append(" - " + System.DateTime.Now.ToShortDateString() + "</font>");
			htmlObsah.Append("<br>");

			if (!bActuallyPrint) htmlObsah.Append("<br>");
			// The free-text message is inserted as it is, so any HTML in it is rendered by the
			// mail client.
			if (settings.m_str != null && settings.m_str.Trim() != "")
			{
				htmlObsah.Append("<p><font size=\"2\"><b>Správa:</b><br>");
				htmlObsah.Append("<span style=\"font-weight: 400\">");
				htmlObsah.Append(settings.m_str);
				htmlObsah.Append("</span></font></p>");
			}


			// The login table appears only when the StudentExtra row, looked up by StudentID,
			// YearID and Kopia, has both login and password non-blank. Both values are
			// HTML-encoded, and the site host is built from the id_skoly database setting.
			if (settings.m_bPripojitLogin)
			{
				// StudentExtra is refilled before the lookup so the login data reflects the
				// database.
				m_Form.m_DataManag.FillStudentExtra();
				MainDataSet.StudentExtraRow r1 = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia((int)rStudent["StudentID"], (int)rStudent["YearID"], (int)rStudent["Kopia"]);
				if (r1 != null)
				{
					String identif = m_Form.m_DataManag.GetDBSetting("id_skoly");

					if (!r1.Isp_www_loginNull() && r1.p_www_login.Trim() != "" && !r1.Isp_www_hesloNull() && r1.p_www_heslo.Trim() != "")
					{
						htmlObsah.Append("<br>");
						htmlObsah.Append("<table border=\"1\" cellpadding=\"0\" cellspacing=\"0\" style=\"border-collapse: collapse\" bordercolor=\"#D9ECFF\">");
						htmlObsah.Append("<tr><td colspan=\"2\" bgcolor=\"#BFDFFF\"><p align=\"left\"><b><font face=\"Verdana\" size=\"2\" color=\"#000066\">Údaje na prístup k internetovej žiackej knižke</font></b></p></td></tr>");
						htmlObsah.Append("<tr><td><font face=\"Verdana\" size=\"1\" color=\"#000066\">WWW stránka:</font></td>" +
							"<td><font face=\"Verdana\" size=\"1\" color=\"#000066\"><a target=\"_blank\" href=\"http://" + identif + ".ziackaknizka.example/\">" + identif + ".ziackaknizka.example</a></font></td></tr>");
						htmlObsah.Append("<tr><td><font face=\"Verdana\" size=\"1\" color=\"#000066\">Prihlasovacie meno:</font></td><td><font face=\"Verdana\" size=\"1\" color=\"#000066\">" + HttpUtility.HtmlEncode(r1.p_www_login) + "</font></td></tr>");
						htmlObsah.Append("<tr><td><font face=\"Verdana\" size=\"1\" color=\"#000066\">Heslo:</font></td><td><font face=\"Verdana\" size=\"1\" color=\"#000066\">" + HttpUtility.HtmlEncode(r1.p_www_heslo) + "</font></td></tr>");
						htmlObsah.Append("</table><br>");
					}
				}
			}

			// Returns false before anything is printed or sent if the student has no exam row for
			// the current year; the user console names the student.
			if (settings.m_bPripojitMaturitu)
			{
				htmlObsah.Append("<br>");
				m_Form.m_DataManag.FillMaturita();
				m_Form.m_DataManag.FillUcebna();
				MainDataSet.MaturitaRow rMaturita = m_Form.m_DataManag.FindMaturitaRow((int)rStudent["StudentID"]);
				if (rMaturita == null || rMaturita.IsYearIDNull() || rMaturita.YearID != m_Form.m_CurrentYear)
				{
					m_Form.m_UserConsole.Add("Študent " + m_Form.m_DataFormat.GetStudentNameFull(rStudent) + " nemá zadané údaje k maturite, resp. nematuruje tento rok.");
					return false;
				}
				MaturitaFullRow rM = new MaturitaFullRow(m_Form, rMaturita);

				// vypis dlhu maturitu
				htmlObsah.Append("<table border=\"1\" cellpadding=\"0\" cellspacing=\"0\" style=\"border-collapse: collapse\" bordercolor=\"#D9ECFF\" width=\"100%\"><tr><td width=\"100%\" colspan=\"9\" height=\"18\"><p align=\"center\"><b><font face=\"Verdana\" size=\"2\" color=\"#000066\">Maturitná skúška</font></b></td></tr>");

				ArrayList dohradzane = new ArrayList();
				// Nine columns; naozaj_vypisat counts, per column, the rows with a non-empty
				// value, and only columns with a count above zero are printed. Start time and room
				// (indexes 2 and 3) are blocked by vypisat unless the schedule option is set.
				string[] nazvy = new string[9];
				nazvy[0] = "Predmet";
				nazvy[1] = "Úroveň";
				nazvy[2] = "Začiatok";
				nazvy[3] = "Učebňa";
				nazvy[4] = "Percento";
				nazvy[5] = "Percentil";
				nazvy[6] = "Písomná";
				nazvy[7] = "Ústna";
				nazvy[8] = "Praktická";

				int[] naozaj_vypisat = new int[nazvy.Length];
				bool[] vypisat = new bool[nazvy.Length];
				for (int ik = 0; ik < vypisat.Length; ik++)
					vypisat[ik] = true;
				if (!settings.m_bPripojitMaturituRozpis)
				{
					vypisat[2] = false;
					vypisat[3] = false;
				}
				for (int ik = 0; ik < naozaj_vypisat.Length; ik++)
					naozaj_vypisat[ik] = 0;

				// Ten subject slots: 1–7 use suffixes "1" to "7" and 8–10 use "d1" to "d3", so ii
				// = 9 reads p_maturita_pd2 and p_uroven_d2.
				for (int ii = 1; ii <= 10; ii++)
				{
					string sPr = ii <= 7 ? ii.ToString() : "d" + (ii - 7).ToString();
					if (rM.GetProp("p_maturita_p" + sPr) != DBNull.Value)
					{
						int p = (int)rM.GetProp("p_maturita_p" + sPr);
						String sMeno = m_Form.m_DataManag.GetPredmetName(p);
						string lu = DataDef.UrovenString(rM.GetProp("p_uroven_" + sPr), 2, m_Form.m_CurrentYear);

						string sCas = "";
						if (rM.GetProp("p_cas_" + sPr) != DBNull.Value)
						{
							DateTime dt = (DateTime)rM.GetProp("p_cas_" + sPr);
							// A date in January leaves the time cell blank, and the clock time is
							// appended only when it isn't midnight.
							if (dt.Month != 1)
							{
								sCas = DataProp.GetDatumPropertyValue(dt, "datum_slovom_slk");
								if (dt.Hour != 0 || dt.Minute != 0)
									sCas += " " + DataProp.GetDatumPropertyValue(dt, "cas");
							}
						}

						String sUceb = "";
						if (rM.GetProp("p_ucebna_" + sPr) != DBNull.Value)
						{
							MainDataSet.UcebnaRow rUceb = m_Form.GetDataSet().Ucebna.FindByUcebnaID((int)rM.GetProp("p_ucebna_" + sPr));
							if (rUceb != null)
							{
								sUceb = rUceb["p_nazov"].ToString();
							}
						}

						// ToString on DBNull gives "", so unset results leave their cell blank and
						// don't count toward showing the column.
						string s6 = rM.GetProp("p_maturita_z" + sPr).ToString();
						string s8 = rM.GetProp("p_percentil_" + sPr).ToString();
						string s0 = rM.GetProp("p_pisomna_" + sPr).ToString();
						string s1 = rM.GetProp("p_ustna_" + sPr).ToString();
						string s2 = rM.GetProp("p_praktik_" + sPr).ToString();

						string[] riadok = new string[9];
						riadok[0] = sMeno;
						riadok[1] = lu;
						riadok[2] = sCas;
						riadok[3] = sUceb;
						riadok[4] = s6;
						riadok[5] = s8;
						riadok[6] = s0;
						riadok[7] = s1;
						riadok[8] = s2;

						dohradzane.Add(riadok);

						for (int ik = 0; ik < riadok.Length; ik++)
						{
							if (riadok[ik] != "" && vypisat[ik])
								naozaj_vypisat[ik]++;
						}
					}
				}
				htmlObsah.Append("<tr>");
				// The header uses the same per-column counts as the data rows so cells line up;
				// the subject column is 20% wide and the others 14%.
				for (int ik = 0; ik < naozaj_vypisat.Length; ik++)
				{
					if (naozaj_vypisat[ik] > 0)
						htmlObsah.Append("<td height=\"19\">" + nazvy[ik] + "</td>");
				}
				htmlObsah.Append("</tr>");
				foreach (string[] riadok in dohradzane)
				{
					htmlObsah.Append("<tr>");

					if (naozaj_vypisat[0] > 0)
						htmlObsah.Append("<td width=\"20%\" height=\"19\"><font face=\"Verdana\" size=\"1\" color=\"#000066\">" + riadok[0] + "</font></td>");
					for (int ik = 1; ik < riadok.Length; ik++)
					{
						if (naozaj_vypisat[ik] > 0)
							htmlObsah.Append("<td width=\"14%\" height=\"19\"><font face=\"Verdana\" size=\"1\" color=\"#000066\">" + riadok[ik] + "</font></td>");
					}

					htmlObsah.Append("</tr>");
				}
				htmlObsah.Append("</table>");
				htmlObsah.Append("<br>");
			}
			{
				// Grade tables need the class row and at least one half-year option.
				if (rTrieda != null)
				{
					if (settings.m_bPripojitZnamky1 || settings.m_bPripojitZnamky2)
					{
						String sZnamky = GenerZnamkyHTML(studentID, rTrieda, mTrPr, settings);
						htmlObsah.Append(sZnamky);
						m_Form.GetDataSet().Znamky.Select("StudentID = " + studentID + " AND YearID = " + m_Form.m_CurrentYear);
					}
				}
			}
			{
				if (settings.m_bPripojitDochadzku)
				{
					// Two weeks of daily attendance in an 800-pixel-wide table.
					htmlObsah.Append(GenerDochadzkaHTML(studentID, 2, 800, settings.m_bPripojitDochadzkuPoznamku));
				}
				String s = htmlObsah.ToString();

				bool uspech = true;
				// Printing happens before sending and regardless of recipients. In
				// print-all-at-once mode each report is appended to settings.m_htmlVytlacokNaraz,
				// with a page-break div before every report except the first; otherwise the page
				// is shown at once.
				if (settings.m_bTlacit)
				{
					if (settings.m_iTlacitVsetkyStranyNaraz > 0)
					{
						if (settings.m_htmlVytlacokNaraz == null)
						{
							settings.m_htmlVytlacokNaraz = new StringBuilder();
						}
						else
						{
							settings.m_htmlVytlacokNaraz.Append("\n<div style=\"page-break-before:always\">&nbsp;</div>\n");
						}
						settings.m_htmlVytlacokNaraz.Append(s);
					}
					else
					{
						MainTools.Tools.ShowHTML(s);
					}
				}


				// Without recipients nothing is sent and uspech, which stays true, is returned.
				if (adresy.Count > 0)
				{
					bool stuck = false;

					// Server, account, password and port are read from the stored settings on
					// every call.
					String strServer = m_Form.m_DataManag.GetAskValue("Mail server");
					String strUzivatelKonto = m_Form.m_DataManag.GetAskValue("Mail užívateľ(názov konta)");
					String strHeslo = m_Form.m_DataManag.GetAskValue("Mail heslo");
					String strPort = m_Form.m_DataManag.GetAskValue("Mail port");

					// "SSL" selects System.Net.Mail with EnableSsl; any other strAuth value uses
					// the EasyMail component with the auth mode chosen in the switch below.
					if (strAuth == "SSL")
					{
						System.Net.Mail.MailMessage posta = new System.Net.Mail.MailMessage();
						posta.From = new System.Net.Mail.MailAddress(adresaSkoly, menoSkoly);
						// An address that MailAddress parsing rejects throws here. It is logged
						// and shown, and it marks the message as stuck so nothing is sent, but the
						// loop continues so every bad address gets reported.
						foreach (string to in adresy)
						{
							try
							{
								posta.To.Add(to);
							}
							catch (Exception ex)
							{
								MainTools.Tools.EvidujRunLog(ex.ToString());
								evberaMessageBox.Show("Chyba pri odosielaní e-mailu na adresu: " + to, "evbeRa Agenda - Chybové hlásenie");
								stuck = true;
							}
						}

						if (skola != null && skola.Trim() != "")
						{
							try
							{
								posta.Bcc.Add(skola.Trim());
							}
							catch (Exception ex)
							{
								MainTools.Tools.EvidujRunLog(ex.ToString());
								evberaMessageBox.Show("Chyba pri odosielaní e-mailu na adresu: " + skola.Trim(), "evbeRa Agenda - Chybové hlásenie");
								stuck = true;
							}
						}

						if (!stuck)
						{
							posta.Subject = predmet;
							posta.Body = s;
							posta.IsBodyHtml = true;
							posta.BodyEncoding = UTF8Encoding.UTF8;
							posta.SubjectEncoding = UTF8Encoding.UTF8;


							if (settings.m_bReplyToUcitel && settings.m_sReplyToUcitelEmail != null && settings.m_sReplyToUcitelEmail.Trim() != "" && settings.m_sReplyToUcitelMeno != null)
							{
								// Reply-To is set only when the option is on, the teacher address
								// is non-blank and the name is not null; both are encoded as
								// UTF-8.
								posta.ReplyTo = new System.Net.Mail.MailAddress(settings.m_sReplyToUcitelEmail.Trim(), settings.m_sReplyToUcitelMeno, UTF8Encoding.UTF8);
							}


							if (m_attach != null)
							{
								// Each attachment is retried until it opens or the user decides.
								// Yes retries the same file. No skips this file and moves to the
								// next. Cancel disposes the message and returns false, which only
								// abandons this student: SendMailsTrieda counts a failure and
								// continues.
								foreach (String fn in m_attach)
								{
									// nasledovny while-ciklus je tu kvoli moznemu padnutiu funkcie Attachments.Add. ked je chyba, tak sa zopakuje pokus otvorenia subora. pokial sa subor neotvori, tak priloha nebude
									// poslana.

									while (true)
									{
										try
										{
											posta.Attachments.Add(new System.Net.Mail.Attachment(fn));
											// ak sa pridavanie prilohy podarilo, tak ukonci while
											break;
										}
										catch (Exception ex)
										{
											MainTools.Tools.EvidujCrash(ex);

											DialogResult dlr = evberaMessageBox.Show("Problém s otvorením súboru: " + fn + "\r\n\r\nPravdepodobne je tento súbor otvorený aj v inom programe alebo bol vymazaný.\r\n\r\nMá sa zopakovať pokus súbor otvoriť?", "evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
											if (dlr == DialogResult.Yes)
											{
												// este raz sa opakuj
												continue;
											}
											else if (dlr == DialogResult.Cancel)
											{
												// toto znamena, ze odosielanie je tym prerusene ... treba vratit false
												posta.Dispose();
												return false; // navrat z funkcie, pretoze je chcene prerusit odosielanie mailov
											}
										}
										// Reached only after the user answers No, so the file is
										// dropped and the message is sent without it.
										break;
									}
								}
							}

							System.Net.Mail.SmtpClient m_mail = new System.Net.Mail.SmtpClient(strServer);
							// The port is set only when the stored value parses to a positive
							// number; otherwise the client keeps its default port.
							if (strPort != "")
							{
								int port = MainTools.Tools.StrToInt(strPort, 0);
								if (port > 0)
								{
									m_mail.Port = port;
								}
							}
							m_mail.Credentials = new NetworkCredential(strUzivatelKonto, strHeslo);
							m_mail.EnableSsl = true;

							try
							{
								// The delay runs before each send attempt after the first, spacing
								// out messages across students through the shared settings
								// counter.
								SleepPodlaPokynov(settings);

								m_mail.Send(posta);
								// Only a successful send writes the per-student log entry (TypID
								// 1).
								LogEmail(rStudent.StudentID, 1);
							}
							catch (System.Net.Mail.SmtpException ex)
							{
								evberaMessageBox.Show(m_Form, "Chyba pri odosielaní e-mailu: " + ex.Message, "evbeRa Agenda - Chybové hlásenie");
								stuck = true;
							}
							catch (Exception ex)
							{
								evberaMessageBox.Show(ex.Message, "evbeRa Agenda - Chybové hlásenie");
								stuck = true;
							}

							// Counted for every attempt that reached Send, successful or not, so
							// the next student waits even after a failure.
							settings.m_uzSaPokusiloPoslatKusov++;
							m_mail.Dispose();
						}
						posta.Dispose();
					}
					else
					{
						// EasyMail path: recipients are added without further validation, and the
						// BCC copy uses the school address for both address and display name.
						EmailMessage email = new EmailMessage();
						email.From.Email = adresaSkoly;
						email.From.Name = menoSkoly;
						foreach (String to in adresy)
						{
							email.Recipients.Add(to, to, RecipientType.To);
						}
						if (skola != null && skola != "")
							email.Recipients.Add(skola, skola, RecipientType.BCC);

						// Subject and body are encoded with code page 1250 on this path, whereas
						// the SSL path uses UTF-8.
						email.CharsetEncoding = Encoding.GetEncoding(1250);
						email.Subject = predmet;
						email.BodyParts.Add(s, BodyPartFormat.HTML);

						if (settings.m_bReplyToUcitel && settings.m_sReplyToUcitelEmail != null && settings.m_sReplyToUcitelEmail.Trim() != "" && settings.m_sReplyToUcitelMeno != null)
						{
							email.ReplyTo = settings.m_sReplyToUcitelEmail.Trim();
						}


						if (m_attach != null)
						{
							foreach (String s2 in m_attach)
								email.Attachments.Add(s2);
						}

						SMTPServer server = new SMTPServer();
						server.Name = strServer;
						server.Account = strUzivatelKonto;
						server.Password = strHeslo;
						// "žiadna", and any value not listed, sends without authentication.
						switch (strAuth)
						{
							case "žiadna":
								server.AuthMode = SMTPAuthMode.None;
								break;
							case "Auth":
								server.AuthMode = SMTPAuthMode.Login;
								break;
							case "SASL":
								server.AuthMode = SMTPAuthMode.SASL;
								break;
							case "MD5":
								server.AuthMode = SMTPAuthMode.MD5;
								break;
							default:
								server.AuthMode = SMTPAuthMode.None;
								break;
						}
						// Same positive-port rule as the SSL path.
						if (strPort != "")
						{
							int port = MainTools.Tools.StrToInt(strPort, 0);
							if (port > 0)
							{
								server.Port = port;
							}
						}

						SMTP smtp = new SMTP();
						smtp.SMTPServers.Add(server);

						try
						{
							SleepPodlaPokynov(settings);

							smtp.Send(email);
							LogEmail(rStudent.StudentID, 1);
						}
						catch (LicenseException ex)
						{
							MessageBox.Show("License key error: " + ex.Message, "evbeRa Agenda - Chybové hlásenie");
							stuck = true;
						}
						catch (FileIOException ex)
						{
							MessageBox.Show("Chyba pri prístupe k súborom.\nFile IO error: " + ex.Message, "evbeRa Agenda - Chybové hlásenie");
							stuck = true;
						}
						catch (SMTPAuthenticationException ex)
						{
							MessageBox.Show("Neviem sa spojiť s SMTP serverom.\nSkontrolujte prosím nastavenie: Nastavenie - Všeobecné údaje školy... - Technické údaje - Mail server, Mail užívateľ, Mail heslo\nSMTP Authentication error: " + ex.Message, "evbeRa Agenda - Chybové hlásenie");
							stuck = true;
						}
						catch (SMTPConnectionException ex)
						{
							MessageBox.Show("Neviem sa spojiť s SMTP serverom.\nSkontrolujte prosím nastavenie: Nastavenie - Všeobecné údaje školy... - Technické údaje - Mail server\nConnection error: " + ex.Message, "evbeRa Agenda - Chybové hlásenie");
							stuck = true;
						}
						catch (SMTPProtocolException ex)
						{
							MessageBox.Show("Chyba protokolu SMTP.\nSMTP protocol error: " + ex.Message, "evbeRa Agenda - Chybové hlásenie");
							stuck = true;
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
							stuck = true;
						}

						// Incremented here after every attempt, including failed ones, matching
						// the SSL path.
						settings.m_uzSaPokusiloPoslatKusov++;
					}

					if (stuck)
					{
						// The console line is added only when the caller asked for reporting; the
						// false result is returned either way.
						if (bReport)
						{
							m_Form.m_UserConsole.Add("Nepodarilo sa odoslať email študentovi " + m_Form.m_DataFormat.GetStudentNameFull(rStudent) + " alebo jeho rodičom. Skontrolujte email žiaka: (" + m_Form.m_MailKontakt.GetMailAddressStudent(rStudent) + ") a rodičov (" + m_Form.m_MailKontakt.GetMailAddressRodicia(rStudent) + ")");
						}
						return false;
					}
				}

				return uspech;
			}
		}


		/// <summary>
		/// Maps a column index 0–5 to a grade column name. Index 0 is the half-year column "P1" or
		/// "P2". For half-year 1, indexes 1–5 give mesiac9, mesiac10, mesiac11, mesiac12 and
		/// mesiac1 via ((8+i−1)%12)+1, e.g. i = 5 → 12%12+1 = 1. For half-year 2 they give mesiac2
		/// to mesiac6. Any other polrok yields null.
		/// </summary>
		private String GetMesiacIndex(int i, int polrok)
		{
			if (polrok != 1 && polrok != 2)
				return null;

			if (i == 0)
				return "P" + polrok;
			else
			{
				if (polrok == 1)
				{
					return "mesiac" + ( ((8 + i - 1) % 12) + 1 );
				}
				else
				{
					return "mesiac" + (i + 1);
				}
			}
		}

		/// <summary>
		/// Builds the table for one half-year. The six period columns are shown only where some
		/// subject has data, or where a subject-level absence falls in that month. Average, class
		/// average, report card and the two absence columns are optional. There is one row per
		/// class subject with data, and "" is returned when there is nothing to show.
		/// </summary>
		private String GenerZnamkyHTMLPolrok(MailKontaktSettings settings, int polrok, int studentID, System.Data.DataRow rTrieda, TriedaPredmet mTrPr, bool exportPriemerZiaka, bool exportPriemerTriedy, bool exportChybanie)
		{
			StringBuilder ret = new StringBuilder();

			int nMesiace = 6;
			bool[] zobrazMesiac = new bool[nMesiace];
			for (int i = 0; i < nMesiace; i++) zobrazMesiac[i] = false;

			// nastav zobrazovanie podla toho, ci tam je nejaka znamka
			bool exportVysvedcenieZiaka = m_Form.GetDataSet().Znamky.Select("StudentID=" + studentID + " and YearID=" + m_Form.m_CurrentYear + " and V" + polrok + " is not null").Length > 0;


			// zobrazuj stlpce za dochadzku (alebo nie)
			bool zobrazujDochadzka_osp = false;
			// The absence columns appear only if the student has a non-zero subject-level
			// (PredmetID ≠ 0) excused or unexcused entry this year.
			bool zobrazujDochadzka_neosp = false;

			if (exportChybanie)
			{
				MainDataSet.DochadzkaRow[] zdr = (MainDataSet.DochadzkaRow[])m_Form.GetDataSet().Dochadzka.Select("StudentID=" + studentID + " and PredmetID<>0 and YearID=" + m_Form.m_CurrentYear);
				foreach (MainDataSet.DochadzkaRow dr in zdr)
				{
					if (!dr.IsOsprNull() && dr.Ospr != 0) zobrazujDochadzka_osp = true;
					if (!dr.IsNeospNull() && dr.Neosp != 0) zobrazujDochadzka_neosp = true;

					// Only the month of the absence date is compared, against the month number in
					// each "mesiacN" column name; index 0 never matches because it starts with
					// "P".
					int mesiac = dr.Datum.Month;
					for (int i = 0; i < nMesiace; i++)
					{
						String sMes = GetMesiacIndex(i, polrok);
						if (sMes.StartsWith("mesiac"))
						{
							if (MainTools.Tools.StrToInt(sMes.Substring("mesiac".Length), 0) == mesiac)
							{
								zobrazMesiac[i] = true;
								break;
							}
						}
					}
				}
			}


			for (int i = 0; i < mTrPr.GetCount(); i++)
			{
				MainDataSet.ZnamkyRow zr = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(mTrPr.Get(i).PredmetID, studentID, m_Form.m_CurrentYear);
				if (zr != null)
				{
					// zisti, kde su nejake znamky
					for (int j = 0; j < nMesiace; j++)
					{
						String sMes = GetMesiacIndex(j, polrok);
						// The row is read by the column name from GetMesiacIndex, e.g. "mesiac10";
						// any non-blank cell in any subject reveals that column for every subject.
						if (zr[sMes].ToString().Trim().Length > 0)
						{
							zobrazMesiac[j] = true;
						}
					}
				}
			}

			// spocitaj, koľko bude treba znamkovych stlpcov
			int nMesiaceSpolu = 0;
			for (int i = 0; i < zobrazMesiac.Length; i++)
			{
				if (zobrazMesiac[i]) nMesiaceSpolu++;
			}

			// With no period column there is no own-average column, since there would be no marks
			// to average.
			if (nMesiaceSpolu == 0)
			{
				exportPriemerZiaka = false;
			}

			// Nothing at all to show returns an empty string, so this half-year adds no heading or
			// table to the report.
			if (nMesiaceSpolu == 0 && !exportVysvedcenieZiaka && !zobrazujDochadzka_osp && !zobrazujDochadzka_neosp && !exportPriemerTriedy && !exportPriemerZiaka)
				return "";

			// The half-year heading appears only when both half-years are requested; with one it
			// would be redundant.
			if (settings.m_bPripojitZnamky1 && settings.m_bPripojitZnamky2)
			{
				ret.Append("<p><font size=\"2\" face=\"Verdana\" color=\"#000080\"><b>Prospech v " + polrok + ". polroku:</b><br>");
			}

			bool bActuallyPrint = false;
			if (settings.TlaciSa() && settings.m_iTlacitVsetkyStranyNaraz > 0 && !settings.PosielaSa())
			{
				bActuallyPrint = true;
			}
			ret.Append("<table border=\"3\" style=\"border-collapse: collapse\" bordercolor=\"#FFFFFF\" cellpadding=\"2\" cellspacing=\"0\">");
			ret.Append("<tr");
			if (!bActuallyPrint)
			{
				ret.Append(" height=\"28\"");
			}
			ret.Append(" bgcolor=\"#BFDFFF\">");
			ret.Append("<th><font face=\"Verdana\" color=\"#000080\" size=\"1\">Predmet</font></th>");
			for (int i = 0; i < nMesiace; i++)
			{
				if (zobrazMesiac[i])
				{
					ret.Append("<th width=\"12%\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">" + DataFormat.GetMesiacText(GetMesiacIndex(i, polrok), true, true) + "</font></th>\n");
				}
			}
			if (exportPriemerZiaka)
			{
				ret.Append("<th width=\"12%\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">Priemer</font></th>");
			}
			if (exportPriemerTriedy)
			{
				ret.Append("<th width=\"12%\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">Priemer triedy</font></th>");
			}
			if (exportVysvedcenieZiaka)
			{
				ret.Append("<th width=\"12%\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">Vysvedčenie</font></th>");
			}
			if (zobrazujDochadzka_osp)
			{
				ret.Append("<th width=\"12%\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
				if (DataFormat.pref_dochadzka_stlpce == 1)
				{
					ret.Append("Zameškané hodiny");
				}
				else
				{
					ret.Append("Ospravedlnené vymeškané hodiny");
				}
				ret.Append("</font></th>");
			}
			if (zobrazujDochadzka_neosp)
			{
				ret.Append("<th width=\"12%\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">Neospravedlnené vymeškané hodiny</font></th>");
			}
			ret.Append("</tr>");

			for (int i = 0; i < mTrPr.GetCount(); i++)
			{
				xTrPr rPr = mTrPr.Get(i);
				MainDataSet.ZnamkyRow zr = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(rPr.PredmetID, studentID, m_Form.m_CurrentYear);
				if (zr != null)
				{
					// A StudentPredmet row under Const.STUDENT_PREDMET_NEMA whose p_uci_sa is null
					// or 0 excludes the subject from the table.
					MainDataSet.StudentPredmetRow rSp = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(rPr.PredmetID, studentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
					if (rSp != null && (rSp.Isp_uci_saNull() || rSp.p_uci_sa == 0))
						continue;

					// If the grade row stores a subject type for this half-year in Typ1/Typ2, it
					// must equal the class subject's TypID or the row is skipped; a null type
					// passes.
					if (zr["Typ" + polrok] != DBNull.Value &&
						(xTrPr.PredmetTyp)zr["Typ" + polrok] != rPr.TypID) continue;
					// The row is built separately and appended only if at least one cell has
					// content, so subjects with only empty cells are dropped.
					StringBuilder sp = new StringBuilder();
					{
						bool asponJednaZnamka = false;


						sp.Append("<tr");
						if (!bActuallyPrint)
						{
							sp.Append(" height=\"28\"");
						}
						sp.Append(" bgcolor=\"#BFDFFF\">");
						sp.Append("<td><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
						sp.Append(m_Form.m_DataManag.GetPredmetName(zr.PredmetID));
						sp.Append("</td>");
						for (int j = 0; j < nMesiace; j++)
						{
							if (zobrazMesiac[j])
							{
								sp.Append("<td bgcolor=\"#F4FAFF\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");

								string znamky_hotove = HtmlMailOutZnamky(ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, zr, GetMesiacIndex(j, polrok)));
								if (znamky_hotove != "") asponJednaZnamka = true;
								sp.Append(znamky_hotove);

								sp.Append("</td>");
							}
						}
						if (exportPriemerZiaka)
						{
							sp.Append("<td bgcolor=\"#F4FAFF\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
							bool suToZnamky;
							double prem = PriemerZiakPredmet(m_Form, zr, polrok, out suToZnamky);
							// An average of 0 (no data) leaves the cell empty.
							if (prem != 0)
							{
								string sPriemer = String.Format(suToZnamky ? "{0:0.0#}" : "{0:0.#}%", prem);
								sp.Append(sPriemer);
							}
							sp.Append("</td>");
						}
						if (exportPriemerTriedy)
						{
							sp.Append("<td bgcolor=\"#F4FAFF\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
							String s = PriemerTriedaPredmet((int)rTrieda["TriedaID"], zr.PredmetID, polrok);
							sp.Append(s);
							// PriemerTriedaPredmet returns "&nbsp;" rather than "" when it has no
							// data, so whenever this column is on every subject row is kept.
							if (s != "") asponJednaZnamka = true;
							sp.Append("</td>");
						}
						if (exportVysvedcenieZiaka)
						{
							sp.Append("<td bgcolor=\"#F4FAFF\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
							String s = HtmlMailOutZnamky(ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, zr, "V" + polrok));
							sp.Append(s);
							if (s != "") asponJednaZnamka = true;
							sp.Append("</td>");
						}

						ChybanieZiaka cz = null;
						if (zobrazujDochadzka_neosp || zobrazujDochadzka_osp)
							cz = new ChybanieZiaka(m_Form, studentID, rPr.PredmetID);

						if (zobrazujDochadzka_osp)
						{
							sp.Append("<td bgcolor=\"#F4FAFF\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
							// Excused hours are summed between the start and end dates of this
							// half-year's report period from ZnamkyDataGrid.
							double os = cz.GetOspravedlneneSpolu(ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V" + polrok, m_Form.m_CurrentYear), ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V" + polrok, m_Form.m_CurrentYear));
							sp.Append(MainTools.Tools.DoubleToStr(os, 1));
							if (os != 0) asponJednaZnamka = true;
							sp.Append("</td>");
						}

						if (zobrazujDochadzka_neosp)
						{
							sp.Append("<td bgcolor=\"#F4FAFF\"><font face=\"Verdana\" color=\"");
							double neos = cz.GetNeospravedlneneSpolu(ZnamkyDataGrid.GetObdobieZaciatokDatum(m_Form, "V" + polrok, m_Form.m_CurrentYear), ZnamkyDataGrid.GetObdobieKoniecDatum(m_Form, "V" + polrok, m_Form.m_CurrentYear));
							// Unexcused hours switch the cell text colour when non-zero, so they
							// stand out in the mail.
							if (neos == 0)
								sp.Append("#000080");
							else
								sp.Append("#ff0000");
							sp.Append("\" size=\"1\">");
							sp.Append(MainTools.Tools.DoubleToStr(neos, 1));
							if (neos != 0) asponJednaZnamka = true;
							sp.Append("</td>");
						}
						sp.Append("</tr>");

						if (asponJednaZnamka)
							ret.Append(sp.ToString());
					}
				}
			}

			ret.Append("</table>");
			ret.Append("</font></p>");

			return ret.ToString();
		}
		
		/// <summary>
		/// The class average is off in both branches, and the student average follows
		/// m_bPripojitPriemer. The second half-year table is emitted before the first, and subject
		/// absences are always allowed.
		/// </summary>
		public String GenerZnamkyHTML(int studentID, System.Data.DataRow rTrieda, TriedaPredmet mTrPr, MailKontaktSettings settings)
		{
			StringBuilder ret = new StringBuilder();

			bool exportPriemerZiaka = true;
			bool exportPriemerTriedy = false;
			if (!settings.m_bPripojitPriemer)
			{
				exportPriemerZiaka = false;
				exportPriemerTriedy = false;
			}

			bool exportChybanie = true;

			if (settings.m_bPripojitZnamky2)
			{
				String s1 = GenerZnamkyHTMLPolrok(settings, 2, studentID, rTrieda, mTrPr, exportPriemerZiaka, exportPriemerTriedy, exportChybanie);
				ret.Append(s1);
			}
			if (settings.m_bPripojitZnamky1)
			{
				String s1 = GenerZnamkyHTMLPolrok(settings, 1, studentID, rTrieda, mTrPr, exportPriemerZiaka, exportPriemerTriedy, exportChybanie);
				ret.Append(s1);
			}

			return ret.ToString();
		}

		// zobrazenie dochadzky..
		public String GenerDochadzkaHTML(int studentID, int nPocetTyzdnov, int nDochadzkaWidth, bool ajPoznamka)
		{
			// Produces three parts in order: a weekday grid for the last nPocetTyzdnov weeks
			// starting on a Monday, optional notes since that Monday, and a month-by-month table
			// with totals. All counts come from one ChybanieZiaka for the student with subject 0.
			MainDataSet.DochadzkaDataTable dochadzka = m_Form.GetDataSet().Dochadzka;
			
			dochadzka.Select("StudentID = " + studentID + " and PredmetID=0 and YearID=" + m_Form.m_CurrentYear + " and Typ=" + (int)DataFormat.DochadzkaTypy.TYP_ZaEUzadok, "Datum");
			StringBuilder ret = new StringBuilder();

			int ntyzdnov = nPocetTyzdnov;

			// Going back 7·(n−1) days and then (DayOfWeek+6)%7 days lands on Monday (Monday gives
			// 0, Sunday 6). For n = 2 on a Wednesday, it goes back 7 days and then 2 more, to the
			// Monday of last week; endDate is 14 days later. dt keeps the current time of day.
			DateTime dt = DateTime.Now.Subtract(new TimeSpan((7 * (ntyzdnov - 1)), 0, 0, 0));
			dt = dt.Subtract(new TimeSpan(((int)DateTime.Now.DayOfWeek + 6) % 7, 0, 0, 0));
			DateTime endDate = dt.AddDays(7 * ntyzdnov);


			ret.Append("<font size=\"2\" face=\"Verdana\" color=\"#000080\"><b>Dochádzka za posledné týždne:</b></font><br>");

			ChybanieZiaka mozno_nechal_cele_neposlane_neospr_ziaka = new ChybanieZiaka(m_Form, studentID, 0);
			DochadzkaSpolu deti = mozno_nechal_cele_neposlane_neospr_ziaka.GetSpolu(dt, endDate);
			// With no absence in the grid window, the range is widened from the first of dt's
			// month to 50 days past endDate. If that is empty too, a "no absence" sentence is
			// printed. Otherwise the output, including the heading, is cleared and the grid is
			// omitted.
			if (deti == null || (deti.Ospr + deti.Neosp == 0 && deti.Neskore == 0))
			{
				deti = mozno_nechal_cele_neposlane_neospr_ziaka.GetSpolu(new DateTime(dt.Year, dt.Month, 1), endDate.AddDays(50));
				if (deti == null || (deti.Ospr + deti.Neosp == 0 && deti.Neskore == 0))
				{
					ret.Append("<p><font size=\"2\" face=\"Verdana\" color=\"#000080\">Vaše dieťa nechýbalo v škole za posledné " + ntyzdnov + " týždne ani raz.</font></p>");
				}
				else
				{
					ret = new StringBuilder();
				}
			}
			else
			{
				// graficky prehlad dochadzky...

				ret.Append("<table border=\"3\" width=\"" + nDochadzkaWidth + "\" style=\"border-collapse: collapse\" bordercolor=\"#FFFFFF\" cellpadding=\"0\" cellspacing=\"0\" height=\"162\">");

				ret.Append("<tr bgcolor=\"#BFDFFF\">");
				ret.Append("<th height=\"28\"><font face=\"Verdana\" size=\"1\" color=\"#000024\"></font></td>");
				ret.Append("<th width=\"16%\" height=\"28\"><font face=\"Verdana\" size=\"1\" color=\"#000080\">Pondelok</font></td>");
				ret.Append("<th width=\"16%\" height=\"28\"><font face=\"Verdana\" size=\"1\" color=\"#000080\">Utorok</font></td>");
				ret.Append("<th width=\"16%\" height=\"28\"><font face=\"Verdana\" size=\"1\" color=\"#000080\">Streda</font></td>");
				ret.Append("<th width=\"16%\" height=\"28\"><font face=\"Verdana\" size=\"1\" color=\"#000080\">Štvrtok</font></td>");
				ret.Append("<th width=\"16%\" height=\"28\"><font face=\"Verdana\" size=\"1\" color=\"#000080\">Piatok</font></td>");
				ret.Append("</tr>");


				int pocZapisov = 0;

				// dt is a Monday, so each week opens a row with its date range on Monday, skips
				// Saturday and Sunday cells, and closes the row on Sunday. Days after now get a
				// grey empty cell.
				for (DateTime t = dt; t.CompareTo(endDate) < 0; t = t.AddDays(1))
				{
					if (t.DayOfWeek == DayOfWeek.Monday)
					{
						ret.Append("<tr>");
						ret.Append("<td align=\"center\" bgcolor=\"#BFDFFF\" height=\"67\"><font face=\"Verdana\" size=\"1\" color=\"#000080\">");
						ret.Append((t.ToString("d.M") + " - " + t.AddDays(6).ToString("d.M")));
						ret.Append("</font></td>");
					}
					if (t.DayOfWeek != DayOfWeek.Sunday && t.DayOfWeek != DayOfWeek.Saturday)
					{
						if (t.CompareTo(System.DateTime.Now) > 0)
						{
							ret.Append("<td bgcolor=\"#F2F2F2\" height=\"67\"> </td>");
						}
						else
						{
							// Each day is summed from midnight to the next midnight. Later checks
							// overwrite the colour, so unexcused beats late, which beats excused,
							// when a day has several kinds.
							DochadzkaSpolu dsz = mozno_nechal_cele_neposlane_neospr_ziaka.GetSpolu(t.Date, t.Date.AddDays(1));

							String sFarba = "";
							StringBuilder sb = new StringBuilder();
							if (dsz != null && dsz.Ospr > 0)
							{
								sb.Append(MainTools.Tools.DoubleToStr(dsz.Ospr, 1) + " osp");
								sFarba = farby[(int)obsah.osp];
								pocZapisov++;
							}
							sb.Append("<br>");
							if (dsz != null && dsz.Neskore > 0)
							{
								sb.Append(dsz.Neskore + " nes");
								sFarba = farby[(int)obsah.neskor];
								pocZapisov++;
							}
							sb.Append("<br>");
							if (dsz != null && dsz.Neosp > 0)
							{
								sb.Append("<b>! " + MainTools.Tools.DoubleToStr(dsz.Neosp, 1) + " neosp !</b>");
								sFarba = farby[(int)obsah.neosp];
								pocZapisov++;
							}
							sb.Append("<br>");
							ret.Append("<td bgcolor=\"" + sFarba + "\" align=\"center\" height=\"17\">  <font face=\"Verdana\" size=\"1\" color=\"#000080\">");
							ret.Append(sb.ToString());
							ret.Append("</font></td>\n");
						}
					}
					if (t.DayOfWeek == DayOfWeek.Sunday)
					{
						ret.Append("</tr>\n");
					}
				}
				ret.Append("</table>");

				// If no weekday in the grid had any entry, everything built so far, heading
				// included, is discarded.
				if (pocZapisov == 0)
                {
                    ret = new StringBuilder(); // zrus cele predchadzajuce info; posle sa prazdny retazec... v podstate sa preskoci toto cele
                }
			}

			// Daily notes since dt come first, newest first, followed by the weekly notes of the
			// other entry type, also newest first; the section appears only if some note is
			// non-blank.
			if (ajPoznamka)
			{
				// generuj aj poznamky
				StringBuilder poznStr = new StringBuilder();

				DataRow[] dr;
				
				dr = m_Form.GetDataSet().Dochadzka.Select("StudentID = " + studentID + 
							" AND  Datum >= " + MainTools.Tools.DateTimeInQuery(dt) + 
							" and PredmetID=0 and Typ=" + (int)DataFormat.DochadzkaTypy.TYP_ZaEUzadok, "Datum DESC");

				foreach (DataRow r in dr)
				{
					MainDataSet.DochadzkaRow rd = (MainDataSet.DochadzkaRow)r;
					string s1 = rd["Poznamka"].ToString().Trim();
					if (s1 != "")
						poznStr.Append(rd.Datum.ToString("dddd d.M") + " - " + s1 + "<br>\n");

				}

				{
					StringBuilder poznStr2 = new StringBuilder(); // pre typ 7 poznamok za tyzden
					dr = m_Form.GetDataSet().Dochadzka.Select("StudentID = " + studentID +
								" AND  Datum >= " + MainTools.Tools.DateTimeInQuery(dt) +
								" and PredmetID=0 and Typ=" + (int)DataFormat.DochadzkaTypy.TYP_PoznamkaZaTyzden, "Datum DESC");
					foreach (DataRow r in dr)
					{
						MainDataSet.DochadzkaRow rd = (MainDataSet.DochadzkaRow)r;
						string s1 = rd["Poznamka"].ToString().Trim();
						if (s1 != "")
							poznStr2.Append("Týždeň od " + rd.Datum.ToString("dddd d.M") + " - " + s1 + "<br>\n");

					}
					String s3 = poznStr2.ToString();
					if (s3 != "") poznStr.Append(s3);
				}

				String sPoznamky = poznStr.ToString();

				if (sPoznamky != "")
				{
					ret.Append("<p><font size=\"2\" face=\"Verdana\" color=\"#000080\"><b>Poznámky k dochádzke:</b><br>");
					ret.Append(sPoznamky);
					ret.Append("</font></p>");
				}
			}

			// prehlad dochadzky po mesiacoch
			double spOsp = 0;
			double spNeosp = 0;
			int spNeskore = 0;

			ret.Append("<p><font size=\"2\" face=\"Verdana\" color=\"#000080\"><b>Dochádzka po mesiacoch:</b></font><br>");
			ret.Append("<table border=\"3\" bordercolor=\"#FFFFFF\" style=\"border-collapse: collapse\" cellpadding=\"2\" cellspacing=\"0\" bgcolor=\"#BFDFFF\">");
			ret.Append("<tr>");
			ret.Append("<th width=\"25%\"></th>");
			ret.Append("<th width=\"25%\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
			if (DataFormat.pref_dochadzka_stlpce == 1)
			{
				ret.Append("Zameškané");
			}
			else
			{
				ret.Append("Ospravedlnené");
			}
			ret.Append("</font></th>");
			
			ret.Append("<th width=\"25%\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">Neospravedlnené</font></th>");
			ret.Append("<th width=\"25%\"><font face=\"Verdana\" color=\"#000080\" size=\"1\">Neskoré príchody</font></th>");
			ret.Append("</tr>");

			// Walks the first ten entries of Const.mesiace. Months before September belong to the
			// next calendar year. Each span ends on the first of the following month, with
			// December rolling to January of the next year. With school year Y, March covers 1
			// March Y+1 to 1 April Y+1.
			for (int i = 0; i < 10; i++)
			{
				int mesiac = Const.mesiace[i];
				ChybanieZiaka cz = mozno_nechal_cele_neposlane_neospr_ziaka;
				deti = cz.GetSpolu(new DateTime(m_Form.m_CurrentYear + ((mesiac < 9) ? 1 : 0), mesiac, 1), new DateTime(m_Form.m_CurrentYear + ((mesiac >= 9 && mesiac != 12) ? 0 : 1), 1 + (mesiac % 12), 1));
				if (deti != null)
				{
					double dOspr = deti.Ospr;
					double dNeosp = deti.Neosp;
					int iSkor = deti.Neskore;
					ret.Append("<tr><td><font face=\"Verdana\" color=\"#000080\" size=\"1\">");
					ret.Append(DataFormat.GetMesiacText(mesiac, true, true));
					ret.Append("</font></td>");
					ret.Append("<td bgcolor=\"#F4FAFF\" align=\"right\"> <font face=\"Verdana\" color=\"#000080\" size=\"1\">");
					if (dOspr > 0)
					{
						ret.Append(MainTools.Tools.DoubleToStr(dOspr, 1));
						spOsp += dOspr;
					}
					ret.Append("</font></td>");
					ret.Append("<td bgcolor=\"#F4FAFF\" align=\"right\"> <font face=\"Verdana\" color=\"#000080\" size=\"1\">");
					if (dNeosp > 0)
					{
						ret.Append(MainTools.Tools.DoubleToStr(dNeosp, 1));
						spNeosp += dNeosp;
					}
					ret.Append("</font></td>");
					ret.Append("<td bgcolor=\"#F4FAFF\" align=\"right\"> <font face=\"Verdana\" color=\"#000080\" size=\"1\">");
					if (iSkor > 0)
					{
						ret.Append(iSkor);
						spNeskore += iSkor;
					}
					ret.Append("</font></td>");
					ret.Append("</tr>\n");

					// The walk stops after the current calendar month's row, but only if that
					// month produced a row.
					if (Const.mesiace[i] == System.DateTime.Now.Month) break;
				}
			}

			ret.Append("<tr><td><font face=\"Verdana\" color=\"#000080\" size=\"1\">Spolu</font></td>");
			// Totals use plain ToString, not DoubleToStr, so their decimals follow the current
			// culture's default formatting.
			ret.Append("<td bgcolor=\"#F4FAFF\" align=\"right\"> <font face=\"Verdana\" color=\"#000080\" size=\"1\">" + (spOsp).ToString() + "</font></td>");
			ret.Append("<td bgcolor=\"#F4FAFF\" align=\"right\"> <font face=\"Verdana\" color=\"#000080\" size=\"1\">" + (spNeosp).ToString() + "</font></td>");
			ret.Append("<td bgcolor=\"#F4FAFF\" align=\"right\"> <font face=\"Verdana\" color=\"#000080\" size=\"1\">" + (spNeskore).ToString() + "</font></td>");
			ret.Append("</tr></table></p>");

			return ret.ToString();
		}

		public static List<String> SplitEmails(String mail)
		{
			List<String> output = new List<string>();
			String[] adresy = mail.Split(new Char[] { ' ', ',', ';' });
			for (int i = 0; i < adresy.Length; i++)
			{
				if (adresy[i] == "")
					continue;
				String clean = adresy[i].Trim();
				if (!output.Contains(clean))
				{
					output.Add(clean);
				}
			}
			return output;
		}

		/// <summary>
		/// Joins with ", "; an empty list gives "".
		/// </summary>
		public static String ImplodeEmails(List<String> strs)
		{
			StringBuilder ret = new StringBuilder();
			foreach (String s in strs)
			{
				if (ret.Length > 0)
					ret.Append(", ");
				ret.Append(s);
			}
			return ret.ToString();
		}

		/// <summary>
		/// Merges the three parent columns; empty columns and repeats vanish through SplitEmails,
		/// so a row with only the father's address returns just that, and a row with none returns
		/// "".
		/// </summary>
		public String GetMailAddressRodicia(DataRow r)
		{
			String ret = r["p_mailRodicia"].ToString();
			ret = ret + ", " + r["p_otec_email"].ToString();
			ret = ret + ", " + r["p_matka_email"].ToString();
			ret = ImplodeEmails(SplitEmails(ret));
			return ret;
		}

		public String GetMailAddressStudent(DataRow r)
		{
			return r["p_mail"].ToString();
		}

		public String GetMailAddressSkola()
		{
			return m_Form.m_DataManag.GetAskValue("E-mail školy");
		}

		public String GetMailAddressSkolaVisible()
		{
			return m_Form.m_DataManag.GetAskValue("Meno školy pre E-mail");
		}

		/// <summary>
		/// True when at least one address matches the pattern and does not end in ".skl" or
		/// "gmail.sk" (case-insensitive), so one good address among bad ones is enough. The pattern
		/// needs a final label of at least two letters, and "" returns false at once.
		/// </summary>
		public static bool CheckKorektneAdresy(String mail)
		{
			if (mail == "")
				return false;
			System.Text.RegularExpressions.Regex mailOK = new System.Text.RegularExpressions.Regex(@"^[A-Za-z0-9](([_\.\-]?[a-zA-Z0-9]+)*)@([A-Za-z0-9]+)(([\.\-]?[a-zA-Z0-9]+)*)\.([A-Za-z]{2,})$");
			List<String> adresy = SplitEmails(mail);
			bool la = false;
			foreach (String s in adresy)
			{
				if (s == "")
					continue;
				if (mailOK.IsMatch(s))
				{
					// skontroluj, ci adresa je v poriadku
					if (!s.ToLower().EndsWith(".skl") && !s.ToLower().EndsWith("gmail.sk"))
					{
						la = true;
					}
				}
			}
			return la;
		}

		/// <summary>
		/// Validated on the raw joined string; the ", " separators and empty columns are removed by
		/// SplitEmails inside CheckKorektneAdresy.
		/// </summary>
		public bool CheckKorektneAdresyRodicia(DataRow r)
		{
			String ret = r["p_mailRodicia"].ToString();
			ret = ret + ", " + r["p_otec_email"].ToString();
			ret = ret + ", " + r["p_matka_email"].ToString();
			return CheckKorektneAdresy(ret);
		}

		public bool CheckKorektneAdresyZiak(DataRow r)
		{
			String ret = r["p_mail"].ToString();
			return CheckKorektneAdresy(ret);
		}

		/// <summary>
		/// The enum values index farby, so their order must match the colour array used for the
		/// attendance grid cells.
		/// </summary>
		enum obsah { osp, neskor, neosp };
		static String[] farby = { "#B0FFB0", "#FFFFCC", "#FF9D9D" };

		/// <summary>
		/// Joins the non-empty event cells of one period with ", ". Marks of point events get
		/// "/weight" appended (7 points at weight 10 → "7/10"), and an event colour wraps the mark
		/// in a font tag. Lookup errors are swallowed and the plain mark is shown.
		/// </summary>
		public string HtmlMailOutZnamky(ZnamkaMesiac zdata)
		{
			string s4 = "";
			for (int ii = 0; ii < zdata.PocetUdalosti; ii++)
			{
				string s = zdata.Znamka(ii).Trim();
				if (s != "")
				{
					if (s4 != "") s4 += ", ";
					string s1 = s; string farbicaK = null;
					try
					{
						int ordUdalostID = zdata.UdalostID(ii);
						bool jeToVnutorna = false;
						if (ordUdalostID > 0)
						{
							MainDataSet.ZnamkyUdalostRow ur = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(ordUdalostID);
							if (ur != null && !ur.Isp_typ_udalostiNull())
							{
								if (ur.p_typ_udalosti == DataFormat.TYP_UDALOSTI_BODOVANIA)
								{
									jeToVnutorna = true;
									s1 = s1 + "/" + String.Format("{0:0.#}", ur.p_vaha);
								}
							}
							if (ur != null && !ur.Isp_farbaNull())
							{
								farbicaK = ur.p_farba;
							}
						}
					}
					catch { }

					if (farbicaK != null && farbicaK != "")
						s4 += "<font color=\"#" + farbicaK + "\">" + s1 + "</font>";
					else
						s4 += s1;
				}
			}
			if (s4 == "")
				return "";
			return s4;
		}



		/// <summary>
		/// Writes the EasyMail message to a fixed file, replacing any earlier content because the
		/// stream is opened with FileMode.Create.
		/// </summary>
		private void SaveEmail(EmailMessage email)
		{
			System.IO.FileStream fileOut = new System.IO.FileStream("c:\\last_email.txt", System.IO.FileMode.Create);
			email.SaveMessage(fileOut);
			fileOut.Close();
		}
	}
}
