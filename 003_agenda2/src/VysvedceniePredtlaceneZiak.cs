/*
 * Builds, for one student record, the layout of subjects on a certificate with pre-printed subject
 * rows. It produces two lists: the pre-printed subject names in ascending order of their numbers,
 * and the "nad ramec" subjects arranged into rows, where null entries mean empty rows. The static
 * factory caches one instance per StudentID and Kopia pair, so the constructor runs once per pair
 * and later calls return the stored object. The constructor first sorts the pre-printed names and
 * then collects their PredmetIDs, so those subjects are left out of the other list. It then
 * gathers the student's subjects and arranges them, either by matching educational areas row by
 * row or by moving some forward and padding with nulls.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace agenda2
{
	/// <summary>
	/// Popisuje predtlacene predmety
	/// </summary>
	public class VysvedceniePredtlaceneZiak
	{
		/// <summary>
		/// Pre-printed subject names, sorted ascending by the int value each name has in
		/// dvp.GetPredtlacenePredmety().
		/// </summary>
		private List<string> predmetyPodRamec;
		/// <summary>
		/// Items in row order; a null entry is a row that stays empty, and GetPredmetNadRamec
		/// returns null for it.
		/// </summary>
		private List<VysvedcenieItem> predmetyNadRamec;

		/// <summary>
		/// Shared by every instance; created lazily by the factory and never cleared in this class.
		/// </summary>
		public static Hashtable globalCache; // za kazem tejto statickej premennej sa schovava cache "instancii" tejto triedy

		public static VysvedceniePredtlaceneZiak GetVysvedceniePredtlaceneZiak(MainForm m_Form, DokumentVysvedceniePredpis dvp, MainDataSet.VysvedcenieRow vr, VysvedcenieFullRow vfr)
		{
			// For example, StudentID 15 and Kopia 2 give the key "15#2". On a cache hit, dvp and
			// vfr are not compared, so the object built by the first call is returned.
			string uId = vr.StudentID.ToString() + "#" + vr.Kopia.ToString(); // Podla StudentID a Kopia dvojice viem jednoznacne identifikovat ziaka, za kazeho zaznam vo Vysvedceniach.
			if (globalCache != null && globalCache.ContainsKey(uId))
			{
				return (VysvedceniePredtlaceneZiak)globalCache[uId];
			}

			VysvedceniePredtlaceneZiak vp = new VysvedceniePredtlaceneZiak(m_Form, dvp, vr, vfr);
			if (globalCache == null)
			{
				globalCache = new Hashtable();
			}
			globalCache.Add(uId, vp);

			return vp;
		}

		// konstruktor je volany len zriedka, tj. "for each tlac" a nie "for each predmet",
		// lebo by to bolo velmi casovo narocne
		public VysvedceniePredtlaceneZiak(MainForm m_Form, DokumentVysvedceniePredpis dvp, MainDataSet.VysvedcenieRow vr, VysvedcenieFullRow vfr)
		{
			// If no student row matches, tp stays null, and no item gets its
			// skolskyVzdelavaciProgram flag set below.
			MainDataSet.StudentRow stupFr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(vr.StudentID, vr.YearID, vr.Kopia);
			TriedaPredmet tp = stupFr != null ? TriedaPredmet.InitFromStudent(m_Form, stupFr, true) : null;

			// ============= Predtlacene predmety pod ramec
			Dictionary<string, int> predmety = dvp.GetPredtlacenePredmety();
			predmetyPodRamec = new List<string>();
			if (predmety != null && predmety.Count > 0)
			{
				// Utriedim vzostupne predmety
				string[] poleNazvov = new string[predmety.Count];
				int ix = 0;
				foreach (string key in predmety.Keys)
				{
					poleNazvov[ix] = key;
					ix++;
				}

				// Exchange sort by dictionary value, ascending. For example, {A:3, B:1, C:2} gives
				// B, C, A. Names with equal values have no guaranteed order.
				for (ix = 0; ix < poleNazvov.Length - 1; ix++)
				{
					for (int j = ix + 1; j < poleNazvov.Length; j++)
					{
						if (predmety[poleNazvov[ix]] > predmety[poleNazvov[j]])
						{
							string swapKlu4 = poleNazvov[ix];
							poleNazvov[ix] = poleNazvov[j];
							poleNazvov[j] = swapKlu4;
						}
					}
				}

				// Predtlacene predmety doplnim do docasneho zoznamu v spravnom poradi
				for (ix = 0; ix < poleNazvov.Length; ix++)
				{
					predmetyPodRamec.Add(poleNazvov[ix]);
				}
			}


			// ============= Predtlacene predmety nad ramec
			#region Predmety_nad_Ramec
			Hashtable zmazaneMedziPredmetyNadRamec = new Hashtable();
			// Pripravim zoznam PredmetID predtlacenych predmetov pod ramcom, aby sa predmety nedvojili
			if (predmety != null)
			foreach (string key in predmety.Keys)
			{
				// Reads the vr property "<name>->PredmetID". An empty value is skipped, and a
				// non-numeric value becomes 0 and is only logged.
				string medziRam4 = m_Form.m_DataProp.GetVysvedceniePropertyValue(vr, key + "->PredmetID", "");
				if (medziRam4 != null && medziRam4 != "")
				{
					int predtlacenePredmetID = MainTools.Tools.StrToInt(medziRam4, 0);
					if (predtlacenePredmetID == 0)
						Console.WriteLine("Chyba! predmetid==0");
					else
					{
						// A PredmetID that repeats is logged; the first entry is kept.
						if (zmazaneMedziPredmetyNadRamec.ContainsKey(predtlacenePredmetID))
							Console.WriteLine("Chyba! predtlacenePredmetIDobsadene 2x");
						else
							zmazaneMedziPredmetyNadRamec.Add(predtlacenePredmetID, true);
					}
				}
			}

			predmetyNadRamec = new List<VysvedcenieItem>();
			// Compulsory slots 1 to 50. The slot number is kept in poradie, and subjects that are
			// already pre-printed are skipped.
			for (int ix = 1; ix <= 50; ix++)
			{
				xTrPr.PredmetTyp typ = xTrPr.PredmetTyp.TypPovinny;
				object PredmetID = vfr.GetPredmetID(typ, ix);

				if (PredmetID != null && PredmetID != DBNull.Value)
				{
					int iPredmetID = (int)PredmetID;

					if (!zmazaneMedziPredmetyNadRamec.ContainsKey(iPredmetID))
					{
						VysvedcenieItem vi = new VysvedcenieItem();
						vi.PredmetID = PredmetID;
						vi.poradie = ix;
						vi.typ = typ;
						predmetyNadRamec.Add(vi);

						// The flag is only ever set to true here; otherwise it keeps the
						// VysvedcenieItem default.
						xTrPr xTrPrZaznam = tp == null ? null : tp.FindPredmet(iPredmetID, typ);
						if (xTrPrZaznam != null && xTrPrZaznam.SkolskyVzdelavaciProgram)
							vi.skolskyVzdelavaciProgram = xTrPrZaznam.SkolskyVzdelavaciProgram;
					}
				}
			}

			// Optional slots 1 to 16 are added only when the prescription has no section of its
			// own for optional subjects.
			if (!dvp.ExistujeSekciaVolitelnePredmety())
			{
				xTrPr.PredmetTyp typ = xTrPr.PredmetTyp.TypVolitelny;
				for (int ix = 1; ix <= 16; ix++)
				{
					object PredmetID = vfr.GetPredmetID(typ, ix);

					if (PredmetID != null && PredmetID != DBNull.Value)
					{
						int iPredmetID = (int)PredmetID;

						if (!zmazaneMedziPredmetyNadRamec.ContainsKey(iPredmetID))
						{
							VysvedcenieItem vi = new VysvedcenieItem();
							vi.PredmetID = PredmetID;
							vi.poradie = ix;
							vi.typ = typ;
							predmetyNadRamec.Add(vi);

							xTrPr xTrPrZaznam = tp == null ? null : tp.FindPredmet(iPredmetID, typ);
							if (xTrPrZaznam != null && xTrPrZaznam.SkolskyVzdelavaciProgram)
								vi.skolskyVzdelavaciProgram = xTrPrZaznam.SkolskyVzdelavaciProgram;
						}
					}
				}
			}

			// Non-compulsory slots 1 to 4 are added only when there is no separate section and the
			// prescription asks for them here.
			if (!dvp.ExistujeSekciaNepovinnePredmety() && dvp.MedziPredmetyNadRamecDatAjNepovinne())
			{
				xTrPr.PredmetTyp typ = xTrPr.PredmetTyp.TypNepovinny;
				for (int ix = 1; ix <= 4; ix++)
				{
					object PredmetID = vfr.GetPredmetID(typ, ix);

					if (PredmetID != null && PredmetID != DBNull.Value)
					{
						int iPredmetID = (int)PredmetID;

						if (!zmazaneMedziPredmetyNadRamec.ContainsKey(iPredmetID))
						{
							VysvedcenieItem vi = new VysvedcenieItem();
							vi.PredmetID = PredmetID;
							vi.poradie = ix;
							vi.typ = typ;
							predmetyNadRamec.Add(vi);

							xTrPr xTrPrZaznam = tp == null ? null : tp.FindPredmet(iPredmetID, typ);
							if (xTrPrZaznam != null && xTrPrZaznam.SkolskyVzdelavaciProgram)
								vi.skolskyVzdelavaciProgram = xTrPrZaznam.SkolskyVzdelavaciProgram;
						}
					}
				}
			}

			if (predmetyNadRamec.Count > 0)
			{
				Int32 najmensieCisloVzdOblasti = dvp.GetNajmensieCisloVzdOblasti();
				Int32 najmensieCisloSkolskyVzdProg = dvp.GetNajmensieCisloSkolskyVzdProg();


				Dictionary<string, string> predmetVzdOblastMapa = dvp.GetPredmet2VzdOblast();
				// Area-matching mode needs a non-empty "PredmetNadRamec1" entry and a prescription
				// that knows educational areas; otherwise the numeric mode below is tried.
				if (predmetVzdOblastMapa != null && predmetVzdOblastMapa.Count > 0 && predmetyNadRamec.Count > 0
					&& predmetVzdOblastMapa.ContainsKey("PredmetNadRamec1") && predmetVzdOblastMapa["PredmetNadRamec1"] != null && predmetVzdOblastMapa["PredmetNadRamec1"] != ""
					&& dvp.PoznaVysvedcenieVzdelavacieOblasti())
				{
					// v DB sa nachadzaju konkretne nazvy vzd. oblasti (napr. Človek a príroda),
					// predmet sa priradi k riadku, ktoreho vzd. oblast mu zodpoveda

					List<VysvedcenieItem> noveSarchivovanie = new List<VysvedcenieItem>();

					// Row k (from 1 to 42) reads its area name from the key "PredmetNadRamec{k}".
					// Items still unplaced after row 42 do not appear in the result.
					for (int ix = 0; ix < 42; ix++)
					{
						if (predmetyNadRamec.Count == 0)
							break;

						string sVzdOblast = null;
						if (predmetVzdOblastMapa.ContainsKey("PredmetNadRamec" + (ix + 1)))
							sVzdOblast = predmetVzdOblastMapa["PredmetNadRamec" + (ix + 1)];

						bool bolVlozenyPrLepsiOdborNeJeBlizkySRPredmet = false;

						if (sVzdOblast != null && sVzdOblast != "")
						{
							for (int predmetNadRamecF = 0; predmetNadRamecF < predmetyNadRamec.Count; predmetNadRamecF++)
							{
								VysvedcenieItem vi = predmetyNadRamec[predmetNadRamecF];
								// A school-program item is considered only when the area number is
								// greater than the school-program number.
								if (!vi.skolskyVzdelavaciProgram || najmensieCisloVzdOblasti > najmensieCisloSkolskyVzdProg)
								{
									MainDataSet.PredmetRow prFr = m_Form.GetDataSet().Predmet.FindByPredmetID((int)vi.PredmetID);
									if (prFr != null)
									{
										// A subject with no area, or with an area that Najdi does
										// not find, fits the first row it is tested against.
										if (prFr.Isp_vzdelavacia_oblastNull() || prFr.p_vzdelavacia_oblast == "")
											bolVlozenyPrLepsiOdborNeJeBlizkySRPredmet = true;
										else
										{
											// Matches when the normalized row area contains the
											// normalized subject area as a substring.
											VzdelavaciaOblast vzdOblastF = VzdelavaciaOblast.Najdi(prFr.p_vzdelavacia_oblast);
											if (vzdOblastF == null)
												bolVlozenyPrLepsiOdborNeJeBlizkySRPredmet = true;
											else if (VzdelavaciaOblast.NazovNaPorovnanie(sVzdOblast).IndexOf(VzdelavaciaOblast.NazovNaPorovnanie(vzdOblastF.Nazov)) >= 0)
												bolVlozenyPrLepsiOdborNeJeBlizkySRPredmet = true;
										}

										if (bolVlozenyPrLepsiOdborNeJeBlizkySRPredmet)
										{
											noveSarchivovanie.Add(vi);
											// Removing the item makes each subject land in at most
											// one row, and the break keeps only the first match
											// for this row.
											predmetyNadRamec.RemoveAt(predmetNadRamecF);
											break;
										}
									}
								}
							}
							// A row with an area but no fitting subject becomes a null
							// placeholder, so later rows keep their positions.
							if (!bolVlozenyPrLepsiOdborNeJeBlizkySRPredmet)
								noveSarchivovanie.Add(null);
						}
						else
						{
							// The first row without an area takes all remaining items in their
							// current order and ends the matching.
							foreach (VysvedcenieItem vi in predmetyNadRamec)
							{
								noveSarchivovanie.Add(vi);
							}
							break;
						}
					}

					predmetyNadRamec = noveSarchivovanie;
					// Returning here skips the numeric mode below.
					return;
				}


				if (najmensieCisloVzdOblasti > 0 || najmensieCisloSkolskyVzdProg > 0)
				{
					List<VysvedcenieItem> prednesVpred = new List<VysvedcenieItem>();
					List<VysvedcenieItem> nechajNaMieste = new List<VysvedcenieItem>();

					// Rows counted before this number are for items moved forward. The area number
					// is used unless it is 0, in which case the school-program number is used.
					Int32 najmensieCislo = najmensieCisloVzdOblasti;
					if (najmensieCisloVzdOblasti == 0)
						najmensieCislo = najmensieCisloSkolskyVzdProg;

					foreach (VysvedcenieItem vi in predmetyNadRamec)
					{
						MainDataSet.PredmetRow prFr = m_Form.GetDataSet().Predmet.FindByPredmetID((int)vi.PredmetID);
						bool prednesitVpred = false;

						// When the area number is positive, an item moves forward if its subject
						// row or area is missing or unknown, or its normalized area starts with
						// "odbor". When the area number is 0, every item moves forward.
						if (najmensieCisloVzdOblasti > 0)
						{
							if (dvp == null)
								prednesitVpred = true;
							else if (prFr == null || prFr.Isp_vzdelavacia_oblastNull() || prFr.p_vzdelavacia_oblast == "")
								prednesitVpred = true;
							else
							{
								VzdelavaciaOblast vzdOblastF = VzdelavaciaOblast.Najdi(prFr.p_vzdelavacia_oblast);
								if (vzdOblastF == null)
									prednesitVpred = true;
								else if (VzdelavaciaOblast.NazovNaPorovnanie(vzdOblastF.Nazov).StartsWith("odbor"))
									prednesitVpred = true;
							}
						}
						else
							prednesitVpred = true;

						// A school-program item stays in place when the area number is not greater
						// than the school-program number.
						if (prednesitVpred && vi.skolskyVzdelavaciProgram && najmensieCisloVzdOblasti <= najmensieCisloSkolskyVzdProg)
						{
							prednesitVpred = false;
						}

						if (prednesitVpred)
							prednesVpred.Add(vi);
						else
							nechajNaMieste.Add(vi);
					}

					List<VysvedcenieItem> zoznam = new List<VysvedcenieItem>();
					foreach (VysvedcenieItem polozka in prednesVpred)
					{
						zoznam.Add(polozka);
					}
					// Pads with nulls so the staying items start at row najmensieCislo. For
					// example, 2 forward items with najmensieCislo 5 give 2 items, then 2 nulls,
					// then the staying items from row 5. If there are more forward items than
					// that, no padding is added.
					while (zoznam.Count < najmensieCislo - 1)
					{
						zoznam.Add(null);
					}
					foreach (VysvedcenieItem polozka in nechajNaMieste)
					{
						zoznam.Add(polozka);
					}
					predmetyNadRamec = zoznam;
				}
			}
			#endregion Predmety_nad_Ramec
		}

		/// <param name="ktory">poradie predmetu nad ramcom, od 1</param>
		/// <returns>Predmet nad ramcom na danom poradi alebo null</returns>
		public VysvedcenieItem GetPredmetNadRamec(int ktory)
		{
			// The argument is 1-based; anything below 1 or past the list end returns null.
			if (ktory < 1 || predmetyNadRamec == null || predmetyNadRamec.Count < ktory)
				return null;
			return predmetyNadRamec[ktory-1];
		}

		/// <summary>
		/// Returns the stored list itself, so changes made by a caller persist in the cached
		/// instance.
		/// </summary>
		public List<string> GetPredmetyPodRamec()
		{
			return predmetyPodRamec;
		}
	}
}
