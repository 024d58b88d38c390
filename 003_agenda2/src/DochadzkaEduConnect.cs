/*
 * Builds an XML list of current students, their classes and teachers and writes it as doch.xml in
 * the program's base directory. Export first refills the data tables, then walks students sorted
 * by surname and first name, skipping those filtered out as departed, and records the class ID of
 * each exported student. The class section lists only the classes recorded there, so the student
 * pass has to run first. Teachers who are filtered out as absent are skipped, the others are
 * listed in sorted order, and a message box then reports whether the file was written.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;
using System.Data;
using System.Windows.Forms;

namespace agenda2
{
	public class DochadzkaEduConnect
	{
		public DochadzkaEduConnect()
		{
		}

        public static void Export(MainForm m_Form)
        {
            // Refreshes the tables read below; a student with no StudentExtra or StudentGlobal row
            // gets null from the Find lookups.
            m_Form.m_DataManag.FillStudentWithExtra();
            m_Form.m_DataManag.FillTrieda();
            m_Form.m_DataManag.FillUcitelia();

            XmlDocument xmldoc = new XmlDocument();
            XmlNode root = xmldoc.CreateElement("data");

            XmlElement ziaci = xmldoc.CreateElement("ziaci");

            // Holds the IDs of classes that have at least one exported student; only the keys
            // matter, and every value is true.
            Hashtable triedyPouziti = new Hashtable();
            foreach(MainDataSet.StudentRow dr in m_Form.GetDataSet().Student.Select(null,"p_priezvisko,p_meno"))
            {
                MainDataSet.StudentExtraRow dr_extra = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(dr.StudentID,dr.YearID,dr.Kopia);
                MainDataSet.StudentGlobalRow dr_global = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(dr.StudentID,dr.Kopia);
                // pokial je ziak odideny (podla schv. datumu), preskocime ho
                if (m_Form.FiltrujOdidenehoZiaka(dr_extra,dr_global,DateTime.Now,DateTime.Now,null,PrerusenieParameter.ZOZNAM_ZIAKOV)) continue;
                XmlElement ziak = xmldoc.CreateElement("ziak");
                ziak.SetAttribute("id",dr.StudentID.ToString());
                ziak.SetAttribute("meno",dr["p_meno"].ToString().Trim());
                ziak.SetAttribute("priezvisko",dr["p_priezvisko"].ToString().Trim());
								// The birth date is written only when present, formatted with the
								// "datum_db10" date format.
								if (!dr.Isp_datumNarodeniaNull()) ziak.SetAttribute("narodenie",DataProp.GetDatumPropertyValue(dr.p_datumNarodenia,"datum_db10"));
                if (dr_global!=null)
                {
                    // The card number becomes the "kod" attribute, so a student without a
                    // StudentGlobal row has no kod.
                    if (!dr_global.Isp_cislo_kartyNull()) ziak.SetAttribute("kod",dr_global.p_cislo_karty.Trim());
                }
                if (!dr.IsTriedaIDNull()) 
                {
                    ziak.SetAttribute("trieda",dr.TriedaID.ToString());
                    // The ContainsKey guard is needed because Hashtable.Add throws on a duplicate
                    // key, and many students share one class.
                    if (!triedyPouziti.ContainsKey(dr.TriedaID)) triedyPouziti.Add(dr.TriedaID,true);
                }
                ziaci.AppendChild(ziak);
            }
            root.AppendChild(ziaci);
            
            {
                XmlElement triedy = xmldoc.CreateElement("triedy");

                foreach(MainDataSet.TriedaRow dr in m_Form.GetDataSet().Trieda)
                {
                    // For example, if the exported students are only in classes 3 and 5, class 7
                    // is left out even though it exists in the table.
                    if (!triedyPouziti.ContainsKey(dr.TriedaID)) continue;
                    XmlElement t = xmldoc.CreateElement("trieda");
                    t.SetAttribute("id",dr.TriedaID.ToString());
                    t.SetAttribute("meno",dr["Meno"].ToString().Trim());
                    triedy.AppendChild(t);
                }
                root.AppendChild(triedy);
            }

            {
                XmlElement ucitelia = xmldoc.CreateElement("ucitelia");

                foreach(MainDataSet.UcitelRow dr in (MainDataSet.UcitelRow[])m_Form.GetDataSet().Ucitel.Select(null,"p_priezvisko,p_meno"))
                {
                    // pokial je ucitel nepritomny (podla schv. datumu), preskocime ho
                    if (m_Form.FiltrujUcitela(dr,DateTime.Now)) continue;
                    XmlElement ucitel = xmldoc.CreateElement("ucitel");
                    ucitel.SetAttribute("id",dr.UcitelID.ToString());
                    ucitel.SetAttribute("meno",dr["p_meno"].ToString().Trim());
                    ucitel.SetAttribute("priezvisko",dr["p_priezvisko"].ToString().Trim());
                    if (!dr.Isp_cislo_kartyNull()) ucitel.SetAttribute("kod",dr.p_cislo_karty.Trim());
                    ucitelia.AppendChild(ucitel);
                }
                root.AppendChild(ucitelia);
                try
                {
                    // The root element is attached only here, so the document has its data element
                    // only once all three sections are built.
                    xmldoc.AppendChild(root);
                    // The XML text is encoded as UTF-8 bytes before it is written.
                    MainTools.Tools.WriteFile(MainTools.Tools.GetBaseDir()+"/doch.xml",Encoding.UTF8.GetBytes(XMLTools.XmlDocument2String(xmldoc)));
                    MainTools.evberaMessageBox.Show(m_Form,"Súbor s osobami bol pripravený.","aSc Agenda - Oznam",MessageBoxButtons.OK,"ok");
                }
                catch(Exception err)
                {
                    // An exception from attaching or writing is logged and shown as a write error
                    // instead of being passed to the caller.
                    MainTools.Tools.EvidujCrash(err,"Export doch.xml");
                    MainTools.evberaMessageBox.Show(m_Form,"Chyba pri zapisovaní.","aSc Agenda - Chybové hlásenie");
                }
            }

		}
    }

}
