/*
 * Describes one page of a print job: its page number, its kind as one of the TYP_ constants, and
 * public amount, currency-flag, student, name, birth-number and date fields that callers fill as
 * the page kind needs.
 */
using System;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	public class PrintKruzokStrana
	{
		public const int TYP_SUMAR = 1;
		public const int TYP_KRUZOK = 2;
		public const int TYP_ZAKLADNE_POUKAZY = 3;
		public const int TYP_POUKAZY = 4;
		public const int TYP_PRIJMOVY_DOKLAD = 5;
        public const int TYP_PLATBA = 6;
		
		public int m_cisloStrany;
		public int m_typ;

		public int m_kruzokPlatbaID;
		public string m_kruzokPlatbaStr;

		public double m_dokladSuma;
		public bool m_dokladKoruna;
		public int m_dokladStudentID;
		public string m_dokladMeno;
		public string m_dokladRodneCislo;
		public DateTime m_dokladDatum;

		
		/// <summary>
		/// Only number and kind are set here; all other fields keep their defaults (0, false, null,
		/// DateTime.MinValue) until assigned.
		/// </summary>
		public PrintKruzokStrana(int cislo, int typ)
		{
			m_cisloStrany = cislo;
			m_typ = typ;
		}
	}
}
