/*
 * Wraps one matching DataRow from a search together with its match score, and turns it into a
 * label and a tooltip for display. The label depends on the row's table: the row is cast to the
 * typed MainDataSet row for that table and formatted through the MainForm's m_DataFormat helper,
 * with year, end date, abbreviation or last-year details appended.
 */
using System;
using System.Data;


namespace agenda2
{
	/// <summary>
	/// Summary description for AgendaSearchResult.
	/// </summary>
	public class AgendaSearchResult
	{
		/// <summary>
		/// Match score; AgendaSearchResults.Sort puts higher values first.
		/// </summary>
		public int m_kvalita ;
		public string m_tabulka ;
		public DataRow m_dataRow ;


		/// <summary>
		/// m_tabulka copies the name of the row's table at construction, so dr must not be null.
		/// </summary>
		public AgendaSearchResult( DataRow dr, int kvalita )
		{
			m_kvalita = kvalita ;
			m_dataRow = dr ;
			m_tabulka = m_dataRow.Table.TableName ;
		}// AgendaSearchResult()


		//

		public string DisplayText( MainForm m_Form )
		{
			string retval = null ;

			switch ( m_dataRow.Table.TableName )
			{
				case "Student":
					MainDataSet.StudentRow studRow = (MainDataSet.StudentRow)m_dataRow ;

					retval = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda( studRow ) +
						" (" + DataManag.FormatYearText( studRow.YearID ) + ")" ;
				break ; // Student

				case "Ucitel":
					MainDataSet.UcitelRow ucitelRow = (MainDataSet.UcitelRow)m_dataRow ;

					retval = m_Form.m_DataFormat.GetUcitelNameTitulyFull( ucitelRow ) ;
					// The end date is shown only when it is set and already earlier than the
					// current time, so a teacher with a future end date gets no suffix.
					if ( ( ! ucitelRow.Isp_zamestnany_doNull() ) && ( ucitelRow.p_zamestnany_do < DateTime.Now ) )
					{
						retval += " (ukončenie: " + DataProp.GetDatumPropertyValue( ucitelRow.p_zamestnany_do, "datum" ) + ")" ;
					}
				break ; // Ucitel

				case "Trieda":
					MainDataSet.TriedaRow triedaRow = (MainDataSet.TriedaRow)m_dataRow ;
					retval = m_Form.m_DataFormat.GetTriedaMeno( triedaRow ) ;
					retval += " (" + DataManag.FormatYearText( triedaRow.YearID ) + ")" ;
				break ; // Trieda

				case "Predmet":
					MainDataSet.PredmetRow predmetRow = (MainDataSet.PredmetRow)m_dataRow ;

					retval = m_Form.m_DataFormat.GetPredmetMeno( predmetRow ) ;
					// The abbreviation and last-year suffixes are independent: a null or blank
					// abbreviation is left out, and so is a null or non-positive year.
					if ( ( ! predmetRow.Isp_skratkaNull() ) && ( predmetRow.p_skratka.Trim() != "" ) )
					{
						retval += " " + predmetRow.p_skratka.Trim() ;
					}
					if ( ( ! predmetRow.Isp_vyprsal_v_rokuNull() ) && ( predmetRow.p_vyprsal_v_roku > 0 ) )
					{
						retval += " (naposledy v roku " + DataManag.FormatYearText( predmetRow.p_vyprsal_v_roku ) + ")" ;
					}
				break ; // Predmet

				case "Odbor":
					MainDataSet.OdborRow odborRow = (MainDataSet.OdborRow)m_dataRow ;
					retval = m_Form.m_DataFormat.GetOdborZameranieString( odborRow ) ;
				break ; // Odbor
			}
			// Rows from any other table, or a formatter that returns null, give "?".
			if ( retval == null )
			{
				return "?" ;
			}

			return retval ;
		}// DisplayText()


		//

		public string Tooltip( MainForm m_Form )
		{
			// The tooltip depends only on the table name, so every result from the same table
			// shows the same text.
			string retval = m_Form.m_DataDef.GetIDStrUserForPohlad( m_dataRow.Table.TableName, false ) ;
			return retval ;
		}


	}// class AgendaSearchResult

}
