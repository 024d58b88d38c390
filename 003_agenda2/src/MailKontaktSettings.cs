/*
 * Holds public option flags and values that other code fills in and reads, plus three checks over
 * them: whether any send target is chosen, whether printing is on, and whether anything at all is
 * selected.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;

namespace agenda2
{
	public class MailKontaktSettings 
	{
		
		public bool m_bPripojitZnamky1;
		public bool m_bPripojitZnamky2;
		public bool m_bPripojitDochadzku;
		public bool m_bPripojitDochadzkuPoznamku;
		public bool m_bPripojitMaturitu;
		public bool m_bPripojitMaturituRozpis;
		public bool m_bPripojitLogin;

		public bool m_bPoslatSebe;
		public bool m_bOdoslatRodicom, m_bOdoslatZiakovi;

		public bool m_bTlacit;
		public int m_iTlacitVsetkyStranyNaraz;

		public bool m_bPripojitPriemer;
		public string m_str;
		public int m_delaySekundy;

		public bool m_bReplyToUcitel;
		public string m_sReplyToUcitelEmail;
		public string m_sReplyToUcitelMeno;

		public System.Text.StringBuilder m_htmlVytlacokNaraz;
		public int m_uzSaPokusiloPoslatKusov;

		public bool PosielaSa()
		{
			return m_bPoslatSebe || m_bOdoslatRodicom || m_bOdoslatZiakovi;
		}
		public bool TlaciSa()
		{
			return m_bTlacit;
		}

		public bool AsponNieco()
		{
			// A null m_str also makes this true, since null differs from "";
			// m_bPripojitDochadzkuPoznamku, m_bPripojitMaturituRozpis and m_bPripojitPriemer are
			// not checked.
			return m_str!="" || m_bPripojitZnamky1 || m_bPripojitZnamky2 ||  m_bPripojitMaturitu || m_bPripojitDochadzku || m_bPripojitLogin;
		}
	}
}
