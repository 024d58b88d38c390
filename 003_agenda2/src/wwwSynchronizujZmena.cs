/*
 * Holds one recorded change: a time and UcitelID fixed at construction, plus public fields for
 * type, table, row keys, row data, sequence number, column and two value strings, all set by
 * callers. LogStr writes part of this as one semicolon-separated line.
 */
namespace agenda2
{
   using System;
   using System.Collections;
   using DevComponents.DotNetBar;
   using System.Windows.Forms;
   using System.Management;
   using System.Security.Cryptography;
   using System.Xml.Serialization;
   using System.Xml.XPath;
   using ICSharpCode.SharpZipLib.Zip;
   using MainTools;

   using dn = DevComponents.DotNetBar;
   using jgcb = Janus.Windows.GridEX.EditControls.MultiColumnCombo;
   using jgr = Janus.Windows.GridEX;
   using jsch = Janus.Windows.Schedule;



	internal class wwwSynchronizujZmena {
		public int m_ucitelID;
		public string typ;
		public string tabulka;
		public string riadokIDstr;
		public int riadokIDint;
		public Hashtable riadok;
		public int poradoveCislo;
		public string stlpec;
		public string hodnota_pred;
		public string hodnota_po;
		DateTime m_cas;


		public wwwSynchronizujZmena(DateTime cas, int UcitelID)
		{
			m_cas = cas;
			m_ucitelID = UcitelID;
		}

		/// <summary>
		/// Only the sequence number, time, UcitelID, typ, tabulka and riadokIDstr go into the line,
		/// each followed by a semicolon.
		/// </summary>
		public string LogStr() {
			string s = "" + poradoveCislo + ";" 
				+ DataProp.GetDatumPropertyValue(m_cas, "datum_db") + ";" 
				+ m_ucitelID + ";" 
				+ typ + ";" 
				+ tabulka + ";" 
				+ riadokIDstr + ";";

			return s;
		}

		public DateTime Cas {
			get { return m_cas; }
		}
	}
}
