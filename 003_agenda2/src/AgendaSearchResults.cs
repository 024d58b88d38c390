/*
 * Collects search hits over rows of the Student, Ucitel, Trieda, Predmet and Odbor tables, scores
 * them and orders them best first. PridajAkSedi scores one row against every search word, using
 * Testuj to test chosen columns by prefix or substring. It averages the scores and, when the
 * average reaches the requested minimum, hands a new AgendaSearchResult to Pridaj. Pridaj stops
 * accepting hits once 100 are held, and its false result is passed back so the caller can stop
 * scanning. Sort runs after the rows are added and leaves the highest scores at the front of
 * Kandidati.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace agenda2
{
	/// <summary>
	/// Summary description for AgendaSearchResults.
	/// </summary>
	public class AgendaSearchResults
	{
		/// <summary>
		/// Match levels from weakest to strongest; for each search word a row scores the highest
		/// level that any of its tested columns reached.
		/// </summary>
		public enum Kvalita
		{
			StredSlova = 1,
			KlucStred = 2,
			KlucZacina = 3,

			Max = 4
		}

		public int Pocet { get { return m_kandidati.Count ; } }

		public List<AgendaSearchResult> Kandidati { get { return m_kandidati ; } }

		private MainForm m_Form ;
		private List<AgendaSearchResult> m_kandidati = new List<AgendaSearchResult>();
		/// <summary>
		/// Keyed by table name; Pridaj adds an empty inner dictionary the first time a result from
		/// a new table arrives.
		/// </summary>
		private Dictionary< string, Dictionary<string, AgendaSearchResult> > m_poTabulkach = new Dictionary< string, Dictionary<string,AgendaSearchResult> >();

		public AgendaSearchResults( MainForm aForm )
		{
			m_Form = aForm ;
		}



		public bool UzJeIchVela
		{
			get
			{
				if ( m_kandidati.Count >= 100 )
				{
					return true;
				}

				return false ;
			}
		}

		/// <summary>
		/// Returns false without adding when the list already holds 100 results; otherwise it
		/// appends and returns true.
		/// </summary>
		public bool Pridaj( AgendaSearchResult asr )
		{
			if ( UzJeIchVela )
			{
				return false ;
			}

			m_kandidati.Add( asr ) ;
			if ( ! m_poTabulkach.ContainsKey( asr.m_tabulka ) )
			{
				m_poTabulkach.Add( asr.m_tabulka, new Dictionary<string, AgendaSearchResult>() ) ;
			}

			return true ;
		}// Pridaj()


		//

		public void Sort()
		{
			// Bubble sort in descending score order. Neighbours swap only when the first score is
			// strictly lower, so equal scores keep their insertion order, and the outer loop stops
			// after the first pass that makes no swap.
			for ( int i = 0 ; i < m_kandidati.Count ; i++ )
			{
				bool change = false ;
				for ( int j = 0 ; j < m_kandidati.Count - 1 ; j++ )
				{
					int k = j + 1 ;
					if ( m_kandidati[j].m_kvalita < m_kandidati[k].m_kvalita )
					{
						AgendaSearchResult tmp = m_kandidati[j] ;
						m_kandidati[j] = m_kandidati[k] ;
						m_kandidati[k] = tmp ;

						change = true ;
					}
				}

				if ( ! change )
				{
					break ;
				}
			}
		}// Sort()


		//

		void Testuj( int min_kvalita, string str, ref int kvalita, string lower, Kvalita cmpKvalita )
		{
			// Levels below min_kvalita are not tested at all; with min_kvalita 2, for example, a
			// StredSlova test (level 1) returns at once and cannot raise the score.
			if ( min_kvalita > (int)cmpKvalita )
			{
				return ;
			}

			// lower is compared as given, so the caller must already have lowercased it. The
			// column text is tried trimmed and lowercased, and also lowercased then passed through
			// Oddiakritizuj; a hit on either raises kvalita to this level but never lowers a
			// higher level already reached.
			if ( cmpKvalita == Kvalita.KlucZacina )
			{
				if ( ( str.ToLower().Trim().StartsWith( lower ) )
				  || ( MainTools.Tools.Oddiakritizuj( str.ToLower() ).StartsWith( lower ) ) )
				{
					kvalita = Math.Max( kvalita, (int)cmpKvalita ) ;
				}
			}
			else
			if ( ( cmpKvalita == Kvalita.KlucStred ) || ( cmpKvalita == Kvalita.StredSlova ) )
			{
				if ( ( str.ToLower().Trim().Contains( lower ) )
				  || ( MainTools.Tools.Oddiakritizuj( str.ToLower() ).Contains( lower ) ) )
				{
					kvalita = Math.Max( kvalita, (int)cmpKvalita ) ;
				}
			}
		}// Testuj()

		//

		public bool PridajAkSedi( DataRow dr, Dictionary<string, string> str2lower, int min_kvalita )
		{
			// Sum of the per-word scores, averaged after the loop.
			int akoSedi = 0 ;

			foreach ( string str in str2lower.Keys )
			{
				string lower = str2lower[ str ] ;

				int kvalita = 0 ;
				// The table name picks which columns are tested and at which level, so a prefix
				// hit on the main column outranks a substring hit on a secondary column such as
				// p_meno, the class name or p_skratka.
				switch ( dr.Table.TableName )
				{
					case "Student":
					{
						MainDataSet.StudentRow studRow = (MainDataSet.StudentRow)dr ;

						Testuj( min_kvalita, studRow["p_priezvisko"].ToString(), ref kvalita, lower, Kvalita.KlucZacina ) ;
						Testuj( min_kvalita, studRow["p_priezvisko"].ToString(), ref kvalita, lower, Kvalita.KlucStred ) ;
						Testuj( min_kvalita, studRow["p_meno"].ToString(), ref kvalita, lower, Kvalita.StredSlova ) ;
						if ( ! studRow.IsTriedaIDNull() )
						{
							// A student can also match through the name of its class, found by the
							// class ID and the student's year; a missing class is ignored.
							MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID( studRow.TriedaID, studRow.YearID ) ;
							if ( triedaRow != null )
							{
								Testuj( min_kvalita, triedaRow["Meno"].ToString(), ref kvalita, lower, Kvalita.StredSlova ) ;
							}
						}
					}
					break ;// Student

					case "Ucitel":
					{
						MainDataSet.UcitelRow ucitelRow = (MainDataSet.UcitelRow)dr ;
						
						Testuj( min_kvalita, ucitelRow["p_priezvisko"].ToString(), ref kvalita, lower, Kvalita.KlucZacina ) ;
						Testuj( min_kvalita, ucitelRow["p_priezvisko"].ToString(), ref kvalita, lower, Kvalita.KlucStred ) ;
						Testuj( min_kvalita, ucitelRow["p_meno"].ToString(), ref kvalita, lower, Kvalita.StredSlova ) ;
					}
					break ; // Ucitel

					case "Trieda":
					{
						MainDataSet.TriedaRow triedaRow = (MainDataSet.TriedaRow)dr ;

						Testuj( min_kvalita, triedaRow["Meno"].ToString(), ref kvalita, lower, Kvalita.KlucZacina ) ;
						Testuj( min_kvalita, triedaRow["Meno"].ToString(), ref kvalita, lower, Kvalita.KlucStred ) ;
						Testuj( min_kvalita, triedaRow["p_skratka"].ToString(), ref kvalita, lower, Kvalita.StredSlova ) ;
					}
					break ; // Trieda

					case "Predmet":
					{
						MainDataSet.PredmetRow predmetRow = (MainDataSet.PredmetRow)dr ;

						Testuj( min_kvalita, predmetRow["p_meno"].ToString(), ref kvalita, lower, Kvalita.KlucZacina ) ;
						Testuj( min_kvalita, predmetRow["p_meno"].ToString(), ref kvalita, lower, Kvalita.KlucStred ) ;
						Testuj( min_kvalita, predmetRow["p_skratka"].ToString(), ref kvalita, lower, Kvalita.StredSlova ) ;
					}
					break ; // Predmet

					case "Odbor":
					{
						MainDataSet.OdborRow odborRow = (MainDataSet.OdborRow)dr ;

						// Kod joined with p_zameranie_kod, and Nazov joined with p_zameranie by a
						// space, are each tested by prefix and by substring, so Odbor has no
						// weaker secondary column.
						Testuj( min_kvalita, odborRow["Kod"].ToString() + odborRow["p_zameranie_kod"].ToString(), ref kvalita, lower, Kvalita.KlucZacina ) ;
						Testuj( min_kvalita, odborRow["Kod"].ToString() + odborRow["p_zameranie_kod"].ToString(), ref kvalita, lower, Kvalita.KlucStred ) ;
						Testuj( min_kvalita, odborRow["Nazov"].ToString() + " " + odborRow["p_zameranie"].ToString(), ref kvalita, lower, Kvalita.KlucZacina ) ;
						Testuj( min_kvalita, odborRow["Nazov"].ToString() + " " + odborRow["p_zameranie"].ToString(), ref kvalita, lower, Kvalita.KlucStred ) ;
					}
					break ; // Odbor
				}
				
				// A word with no match ends the method with true: the row is skipped, but the
				// caller is told to keep going.
				if ( kvalita == 0 )
				{
					return true ;
				}

				akoSedi += kvalita ;
			}

			// Integer average over all words, so str2lower must hold at least one entry. For
			// example, two words scoring 3 and 2 give 5 / 2 = 2, which is added when min_kvalita
			// is at most 2.
			int akoSediPV = akoSedi / str2lower.Count ;
			if ( ( akoSediPV > 0 ) && ( akoSediPV >= min_kvalita ) )
			{
				// Returns Pridaj's result, so false here means the 100-result limit was already
				// reached.
				return this.Pridaj( new AgendaSearchResult( dr, akoSediPV ) ) ;
			}

			return true ;
		}// PridajAkSedi()


	}// class AgendaSearchResults

}
