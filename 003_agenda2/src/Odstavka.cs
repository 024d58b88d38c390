/*
 * Keeps two sets of computer names read from odstavka.xml in the multi-user database directory:
 * names listed as plus and names listed as minus, where a plus name of * covers every computer.
 * The constructor loads the file, while Odstav and Reset change only memory. UlozSubor writes both
 * sets back, or deletes the file when the plus set is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace agenda2
{
	public class Odstavka
	{
		Hashtable	    m_odstaveni;
		Hashtable	    m_neodstaveni;

		public Odstavka()
		{
			NacitajSubor();
		}

		static string OdstavkaFile()
		  {
				return MultiUser.GetMultiUserDBdirectory() + "odstavka.xml";
		    }

		/// <summary>
		/// A computer matches when its name or * is in the plus set, unless it is also in the minus
		/// set; with plus {*} and minus {PC1}, PC1 gives false and PC2 gives true.
		/// </summary>
		public bool JeOdstaveny(string comp)
		{
			if (m_odstaveni.ContainsKey (comp) || m_odstaveni.ContainsKey ("*")) {
				if (m_neodstaveni.ContainsKey (comp)) {
					return false;
				}
				return true;
			} else {
				return false;
			}
		}

		public void Reset()
		{
			m_odstaveni = new Hashtable();
			m_neodstaveni = new Hashtable();
		}

		/// <summary>
		/// The local machine is never added by name; for * it is also removed from the plus set and
		/// added to the minus set, so the wildcard does not match the caller's own machine.
		/// </summary>
		public void Odstav(string comp)
		{
			string myname = Environment.MachineName;
			if (myname != comp) {
				if (! m_odstaveni.ContainsKey(comp)) {
					m_odstaveni.Add (comp,true);
				}
			}
			if (comp == "*") {
				if (m_odstaveni.ContainsKey(myname)) {
					m_odstaveni.Remove(myname);
				}
				if (! m_neodstaveni.ContainsKey(myname)) {
					m_neodstaveni.Add (myname,true);
				}
			}
		}

		/// <summary>
		/// A missing file leaves both sets empty; a read or parse error is logged and keeps
		/// whatever entries were added before it. Only a root element named data is read.
		/// </summary>
		void NacitajSubor()
		{
			m_odstaveni = new Hashtable();
			m_neodstaveni = new Hashtable();
			try {
				string fn = OdstavkaFile();
				if (File.Exists (fn)) {
					byte[] b = MainTools.Tools.ReadFile (OdstavkaFile());
					string s = System.Text.Encoding.UTF8.GetString (b);
					XmlDocument doc = new XmlDocument ();
					XmlTextReader reader = new XmlTextReader (new StringReader (s));
					reader.XmlResolver = null;
					XmlNode uzol = doc.ReadNode (reader);
					if (uzol.Name == "data") {
						foreach (XmlNode uz in uzol.ChildNodes) {
							if (uz.NodeType == XmlNodeType.Element) {
								if (uz.Name == "plus") {
									string k = uz.Attributes ["comp"].Value;
									if (!m_odstaveni.ContainsKey (k)) {
										m_odstaveni.Add (k, true);
									}
								}
								if (uz.Name == "minus") {
									string k = uz.Attributes ["comp"].Value;
									if (!m_neodstaveni.ContainsKey (k)) {
										m_neodstaveni.Add (k, true);
									}
								}
							}
						}
					}
				}
			} catch (Exception e) {
				MainTools.Tools.EvidujRunLog (e.ToString());
			}
		}

		public bool UlozSubor ()
		{
			XmlDocument doc = new XmlDocument ();
			XmlNode datauzol = XMLTools.AddSubNode (doc, doc, "data");
			foreach (string k in m_odstaveni.Keys) {
				XMLTools.AddAttribute (doc, XMLTools.AddSubNode (doc, datauzol, "plus"), "comp", k);
			}
			foreach (string k in m_neodstaveni.Keys) {
				XMLTools.AddAttribute (doc, XMLTools.AddSubNode (doc, datauzol, "minus"), "comp", k);
			}
			string s = XMLTools.XmlDocument2String(doc,Formatting.None);
			try {
				string fn = OdstavkaFile();
				// Minus entries are not kept on their own: with no plus entries the file is
				// removed.
				if (m_odstaveni.Count == 0) {
					if (File.Exists (fn)) {
						File.Delete (fn);
					}
				} else {
					MainTools.Tools.WriteFile (OdstavkaFile(), System.Text.Encoding.UTF8.GetBytes(s));
				}
				return true;
			} catch (Exception e) {
				MainTools.Tools.EvidujCrash(e);
				return false;
			}
		}

		public bool ExistujuOdstaveni()
		{
			return m_odstaveni.Count > 0;
		}
	}
}
