/*
 * Converts a client record (computer name, optional IP, user ID, optional user name and a time) to
 * and from a flat welnoZoKlient XML fragment. GetXML builds the text by hand, escaping the string
 * fields, and FromXML reads the same element names back into a new instance. Optional elements
 * left out when empty are restored as empty strings, so a value round-trips.
 */
using System;
using System.Xml;
using System.IO;

namespace agenda2
{
	public class DatabazovyKlient
	{
		public string m_pocitac;
		public string m_ip;
		public int m_pouzivatel;
		public string m_pouzivatelMeno;
		/// <summary>
		/// Stays DateTime.MinValue until a caller or FromXML assigns a time, and that value is
		/// still written by GetXML.
		/// </summary>
		public DateTime m_cas = DateTime.MinValue;

		public DatabazovyKlient()
		{
		}

		public string GetXML() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Each element is put on its own CRLF-terminated line, which the parser does not
			// depend on.
			string lf = "\r\n";

			sb.Append(@"<welnoZoKlient>"); sb.Append(lf);
			sb.Append(@"<pocitac>"); sb.Append(System.Security.SecurityElement.Escape(m_pocitac)); sb.Append(@"</pocitac>"); sb.Append(lf);
			// An empty IP produces no ip element at all, and FromXML then yields "" again.
			if (m_ip != "") { sb.Append(@"<ip>"); sb.Append(System.Security.SecurityElement.Escape(m_ip)); sb.Append(@"</ip>"); sb.Append(lf); }
			// The time is formatted through the "datum_db" property format, and FromXML parses it
			// with DataFormat.ParseDateTime.
			sb.Append(@"<cas>"); sb.Append(DataProp.GetDatumPropertyValue(m_cas, "datum_db")); sb.Append(@"</cas>"); sb.Append(lf);
			// The user ID is an int, so it is appended as digits without escaping.
			sb.Append(@"<pouzivatel>"); sb.Append(m_pouzivatel); sb.Append(@"</pouzivatel>"); sb.Append(lf);
			if (m_pouzivatelMeno != "") { sb.Append(@"<pouzivatel_meno>"); sb.Append(System.Security.SecurityElement.Escape(m_pouzivatelMeno)); sb.Append(@"</pouzivatel_meno>"); sb.Append(lf); }
			sb.Append("</welnoZoKlient>");

			return sb.ToString();
		}

		/// <summary>
		/// Returns null when the root element is not welnoZoKlient. The pocitac, cas and
		/// pouzivatel elements are required, and a non-numeric pouzivatel makes int.Parse throw.
		/// </summary>
		public static DatabazovyKlient FromXML(string xmlString) {
			XmlDocument xmlDoc = new XmlDocument();
			XmlTextReader reader = new XmlTextReader(new StringReader(xmlString));
			// With no resolver, external entities or DTDs referenced by the input are not fetched.
			reader.XmlResolver = null;
			// ReadNode reads only the first node of the string, which must be the welnoZoKlient
			// element.
			XmlNode root = xmlDoc.ReadNode(reader);
			if (root.Name != "welnoZoKlient") return null;
			string pocitac = XMLTools.GetSubNode(root, "pocitac").InnerText.Trim();
			string cas = XMLTools.GetSubNode(root, "cas").InnerText.Trim();
			XmlNode item = XMLTools.GetSubNode(root, "ip");
			// A missing ip element becomes "" to match how GetXML omits an empty IP.
			string ip = (item != null) ? item.InnerText.Trim() : "";
			string pouzivatel = XMLTools.GetSubNode(root, "pouzivatel").InnerText.Trim();
			item = XMLTools.GetSubNode(root, "pouzivatel_meno");
			string pouzivatelMeno = (item != null) ? item.InnerText.Trim() : "";

			DateTime dt = DataFormat.ParseDateTime(cas);
			int pouzivatelID = int.Parse(pouzivatel);

			// return
			DatabazovyKlient prhad = new DatabazovyKlient();
			prhad.m_cas = dt;
			prhad.m_pocitac = pocitac;
			prhad.m_ip = ip;
			prhad.m_pouzivatel = pouzivatelID;
			prhad.m_pouzivatelMeno = pouzivatelMeno;

			return prhad;
		}
	}
}
