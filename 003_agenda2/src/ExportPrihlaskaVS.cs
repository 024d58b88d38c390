/*
 * Builds an XML record of one student's personal, school, school-leaving exam and report-grade
 * data from the main form's data set, and returns it as a single unformatted string. The one
 * static method first loads the report tables it reads, then looks up related rows by the
 * student's IDs and appends elements under a root Student node in a fixed order. Elements with a
 * fixed structure are always added, even with empty text. Exam subjects, exam parts, Nahrada
 * flags, year blocks and grade attributes are added only when matching data exists.
 */
using System;
using System.Xml;
using MainTools;
using System.Data;
using ICSharpCode.SharpZipLib.Zip;

namespace agenda2
{
  /// <summary>
  /// Holds only static export code; the empty constructor keeps no state.
  /// </summary>
  public class ExportPrihlaskaVS
  {
    public ExportPrihlaskaVS() { }

    /// <summary>
    /// Fills the needed tables on the form's data set and writes the XML. The Kopia and YearID of
    /// the given row select which copy and year of the related records are read.
    /// </summary>
    public static string GetStudentXML(MainForm m_Form, MainDataSet.StudentRow sr) {
      // These tables must be filled before any lookup or Select below, because the exam, subject,
      // study-field and grade data is read straight from the data set.
      m_Form.m_DataProp.FillReportTable("StudentExtra", false, true);
      m_Form.m_DataProp.FillReportTable("StudentGlobal", false);
      m_Form.m_DataProp.FillReportTable("StudentProperty", false);
      m_Form.m_DataProp.FillReportTable("Trieda", false, true);
      m_Form.m_DataProp.FillReportTable("Maturita", false);
      m_Form.m_DataProp.FillReportTable("MaturitaPredmetStudent", false);
      m_Form.m_DataProp.FillReportTable("Odbor", false);
      m_Form.m_DataProp.FillReportTable("Predmet", false);
      m_Form.m_DataProp.FillReportTable("VysvedceniaVsetkyRoky", false);

      string sSkolaIcoFilter = m_Form.m_DataManag.GetAskValue("IČO Školy");
      
      XmlDocument xmldoc = new XmlDocument();

      // The root element is created on the document itself, so every later node hangs below
      // Student.
      XmlNode root = XMLTools.AddSubNode(xmldoc, xmldoc, "Student");
      XMLTools.AddAttribute(xmldoc, root, "Verzia", "787");
      
      m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(sr.StudentID, sr.Kopia);
      m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);

      MainDataSet.MaturitaRow maRow = m_Form.m_DataManag.FindMaturitaRow(sr.StudentID);
      MainDataSet.TriedaRow tr = sr.IsTriedaIDNull() ? null : m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID, sr.YearID);
      int odborID = 0;
      // The study field comes from the student row when it is set and nonzero; otherwise it comes
      // from the student's class. If neither gives a value, odborID stays 0 and no field row is
      // looked up.
      if (!sr.IsOdborIDNull() && sr.OdborID != 0) { odborID = sr.OdborID; } else if (tr != null && !tr.IsOdborIDNull()) { odborID = tr.OdborID; }
      MainDataSet.OdborRow odbor = odborID == 0 ? null : m_Form.GetDataSet().Odbor.FindByOdborID(odborID);
      string studijnyOdbor = "";
      if (odbor != null) {
        // The field code and the focus code are joined after removing spaces and dashes. For
        // example, "12 34-5" and "6-7" become "1234567". With no field row the element gets empty
        // text.
        studijnyOdbor += odbor["Kod"].ToString().Replace(" ", "").Replace("-", "");
        studijnyOdbor += odbor["p_zameranie_kod"].ToString().Replace(" ", "").Replace("-", "");
      }
      XMLTools.AddSubNode(xmldoc, root, "Statne_obcianstvo").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_obcianstvo->SkratkaKatalog", "");
      XMLTools.AddSubNode(xmldoc, root, "Meno").InnerText = sr["p_meno"].ToString().Trim();
      string sPriezvisko = sr["p_priezvisko"].ToString().Trim();
      XMLTools.AddSubNode(xmldoc, root, "Priezvisko").InnerText = sPriezvisko;
      string sRodnePriezvisko = sr["p_rodne_priezvisko"].ToString().Trim();
      // When no birth surname is stored, the current surname is written in its place.
      if (sRodnePriezvisko == "") { sRodnePriezvisko = sPriezvisko; }
      XMLTools.AddSubNode(xmldoc, root, "Rodne_priezvisko").InnerText = sRodnePriezvisko;
      XMLTools.AddSubNode(xmldoc, root, "Akademicky_titul").InnerText = "";
      XMLTools.AddSubNode(xmldoc, root, "Rodinny_stav").InnerText = "slobodný";
      // Only the stored values 1 and 2 map to a gender word; null or any other value gives empty
      // text.
      XMLTools.AddSubNode(xmldoc, root, "Pohlavie").InnerText = sr.Isp_pohlavieNull() ? "" : sr.p_pohlavie == 1 ? "muž" : sr.p_pohlavie == 2 ? "žena" : "";
      XMLTools.AddSubNode(xmldoc, root, "Datum_narodenia").InnerText = sr.Isp_datumNarodeniaNull() ? "" : DataProp.GetDatumPropertyValue(sr.p_datumNarodenia, "datum_db10");
      string sMiestoNarodenia = Tools.GetAltProperty("p_narodeny_miesto", sr, "p_narodeny_miesto", null);
      XMLTools.AddSubNode(xmldoc, root, "Miesto_narodenia").InnerText = sMiestoNarodenia;
      XMLTools.AddSubNode(xmldoc, root, "Stat").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_narodeny_okres->KrajID->StatID->p_skratka", "");
      XMLTools.AddSubNode(xmldoc, root, "Narodnost").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_narodnost->p_nazov", "");

      // Two address blocks are always written, the permanent one from the domov fields and the
      // correspondence one from the pobyt fields, each marked by its Typ attribute.
      XmlNode ndAddresses = XMLTools.AddSubNode(xmldoc, root, "Adresy");
      {
        XmlNode ndAddr = XMLTools.AddSubNode(xmldoc, ndAddresses, "Adresa");
        XMLTools.AddAttribute(xmldoc, ndAddr, "Typ", "Trvale_bydlisko");
        XMLTools.AddSubNode(xmldoc, ndAddr, "Ulica_cislo").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_domov_ulica", "");
        XMLTools.AddSubNode(xmldoc, ndAddr, "Mesto").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_domov_mesto", "");
        XMLTools.AddSubNode(xmldoc, ndAddr, "PSC").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_domov_psc", "");
        XMLTools.AddSubNode(xmldoc, ndAddr, "Okres").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_domov_okres->p_nazov", "");
        XMLTools.AddSubNode(xmldoc, ndAddr, "Stat").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_domov_okres->KrajID->StatID->p_skratka", "");
      }
      {
        XmlNode ndAddr = XMLTools.AddSubNode(xmldoc, ndAddresses, "Adresa");
        XMLTools.AddAttribute(xmldoc, ndAddr, "Typ", "Korespondencna");
        XMLTools.AddSubNode(xmldoc, ndAddr, "Ulica_cislo").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_pobyt_ulica", "");
        XMLTools.AddSubNode(xmldoc, ndAddr, "Mesto").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_pobyt_mesto", "");
        XMLTools.AddSubNode(xmldoc, ndAddr, "PSC").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_pobyt_psc", "");
        XMLTools.AddSubNode(xmldoc, ndAddr, "Okres").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_pobyt_okres->p_nazov", "");
        XMLTools.AddSubNode(xmldoc, ndAddr, "Stat").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "p_pobyt_okres->KrajID->StatID->p_skratka", "");
      }

      XmlNode ndMa = XMLTools.AddSubNode(xmldoc, root, "Rok_maturitnej_skusky");
      // The exam year is the exam row's YearID plus one, so a stored YearID of 30 is written as
      // 31. It is empty when there is no exam row or its YearID is null.
      ndMa.InnerText = maRow == null || maRow.IsYearIDNull() ? "" : (maRow.YearID + 1).ToString();

      XMLTools.AddSubNode(xmldoc, root, "Kod_strednej_skoly").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "Skola->p_kod_skoly", "");
      XMLTools.AddSubNode(xmldoc, root, "Abzenmetraa_stredna_skola").InnerText = "gymnázium";
      XMLTools.AddSubNode(xmldoc, root, "Nazov_skoly").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "Skola->NazovVysved", "");
      XMLTools.AddSubNode(xmldoc, root, "Ulica_a_cislo_skoly").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "Skola->Ulica", "");
      XMLTools.AddSubNode(xmldoc, root, "Mesto_skoly").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "Skola->Obec", "");
      XMLTools.AddSubNode(xmldoc, root, "PSC_skoly").InnerText = m_Form.m_DataProp.GetStudentPropertyValue(sr, "Skola->PSC", "");
      XMLTools.AddSubNode(xmldoc, root, "Studijny_odbor").InnerText = studijnyOdbor;
      XMLTools.AddSubNode(xmldoc, root, "Stupen_dosiahnuteho_vzdelania").InnerText = "";
      
      XmlNode ndMaturita = XMLTools.AddSubNode(xmldoc, root, "Maturita");
      XmlNode ndPredmety = XMLTools.AddSubNode(xmldoc, ndMaturita, "Predmety");

      if (maRow != null) {
        MaturitaFullRow fmaRow = new MaturitaFullRow(m_Form, maRow);
        // Slots 1 to 7 use the suffixes "1" to "7" and are not voluntary; slots 8 to 10 use "d1"
        // to "d3" and are voluntary. For example, i = 9 gives c = "d2". The suffix picks every
        // per-subject column read below.
        for (int i = 1; i <= 10; i++) {
          bool isDobrovolny = i > 7;
          string c = !isDobrovolny ? i.ToString() : "d" + (i - 7).ToString();
          object vpid = fmaRow.GetProp("p_maturita_p" + c);
          if (vpid != null && vpid != DBNull.Value) {
            MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID((int)vpid);
            if (pr != null) {
              // The per-student subject row is matched on subject, student, the voluntary flag as
              // 1 or 0, and the exam row's repeat value. It can be null, and it is only used for
              // the Nahrada check.
              MainDataSet.MaturitaPredmetStudentRow mpsRow = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(pr.PredmetID, sr.StudentID, isDobrovolny ? 1 : 0, fmaRow.Opakovanie);
              XmlNode ndPred = XMLTools.AddSubNode(xmldoc, ndPredmety, "Predmet");
              XMLTools.AddSubNode(xmldoc, ndPred, "Nazov").InnerText = pr["p_meno"].ToString();
              string strUroven = DataDef.UrovenString(fmaRow.GetProp("p_uroven_" + c).ToString(), 2, m_Form.m_CurrentYear);
              XMLTools.AddSubNode(xmldoc, ndPred, "Uroven").InnerText = strUroven;
              // Nahrada is written only when the flag is present and nonzero; otherwise the
              // element is left out rather than written as false.
              if (mpsRow != null && !mpsRow.Isp_nahradaNull() && mpsRow.p_nahrada != 0) {
                XmlNode nd = XMLTools.AddSubNode(xmldoc, ndPred, "Nahrada");
                nd.InnerText = "true";
              }
              XmlNode ndCasti = XMLTools.AddSubNode(xmldoc, ndPred, "Casti");

              // An external part is added when either its percent or its percentile value is
              // non-empty. Both child elements are then written, even if one of them is empty.
              if (fmaRow.GetProp("p_maturita_z" + c).ToString() != "" || fmaRow.GetProp("p_percentil_" + c).ToString() != "") {
                XmlNode ndCast = XMLTools.AddSubNode(xmldoc, ndCasti, "Cast");
                XMLTools.AddAttribute(xmldoc, ndCast, "typ", "Externa");
                XmlNode ndPercent = XMLTools.AddSubNode(xmldoc, ndCast, "Percent");
                // Percent signs are trimmed from the ends, then whitespace, and a decimal comma
                // becomes a dot. For example, "75,5 %" becomes "75.5".
                ndPercent.InnerText = fmaRow.GetProp("p_maturita_z" + c).ToString().Trim('%').Trim().Replace(',', '.');
                XmlNode ndPercentil = XMLTools.AddSubNode(xmldoc, ndCast, "Percentil");
                ndPercentil.InnerText = fmaRow.GetProp("p_percentil_" + c).ToString().Trim('%').Trim().Replace(',', '.');
              }
              if (fmaRow.GetProp("p_ustna_" + c).ToString() != "" || fmaRow.GetProp("p_pisomna_" + c).ToString() != "") {
                XmlNode ndCast = XMLTools.AddSubNode(xmldoc, ndCasti, "Cast");
                XMLTools.AddAttribute(xmldoc, ndCast, "typ", "Interna");
                XMLTools.AddSubNode(xmldoc, ndCast, "Pisomna_forma").InnerText = fmaRow.GetProp("p_pisomna_" + c).ToString().Trim('%').Trim().Replace(',', '.');
                // The oral result is only trimmed and is not normalised like the written
                // percentage.
                XMLTools.AddSubNode(xmldoc, ndCast, "Ustna_forma").InnerText = fmaRow.GetProp("p_ustna_" + c).ToString().Trim();
              }
              if (fmaRow.GetProp("p_praktik_" + c).ToString() != "") {
                XmlNode ndCast = XMLTools.AddSubNode(xmldoc, ndCasti, "Cast");
                XMLTools.AddAttribute(xmldoc, ndCast, "typ", "Prakticka");
                XMLTools.AddSubNode(xmldoc, ndCast, "Prakticka_forma").InnerText = fmaRow.GetProp("p_praktik_" + c).ToString().Trim();
              }
            }
          }
        }
      }
      XmlNode ndZnamky = XMLTools.AddSubNode(xmldoc, root, "Znamky");
      // Only the first summary row for this student and copy is used. With no such row, Znamky
      // stays empty.
      DataRow[] vrs = m_Form.GetDataSet().Tables["VysvedceniaVsetkyRoky"].Select("StudentID=" + sr.StudentID + " and Kopia=" + sr.Kopia);
      if (vrs.Length > 0) {
        DataRow vr = vrs[0];
        // Subject rows are sorted by poradie, which sets the order of the Znamka elements inside
        // each year.
        DataRow[] vps = m_Form.GetDataSet().Tables["VysvedceniePredmet"].Select("StudentID=" + sr.StudentID + " and Kopia=" + sr.Kopia, "poradie");
        // Index 0 reads the "teraz" columns and indices 1 to 3 read "minule1" to "minule3". The
        // school year written later steps back one per index from the current year.
        for (int rocnikIndex = 0; rocnikIndex <= 3; rocnikIndex++) {
          string sRocnik = "rocnik_teraz";
          if (rocnikIndex > 0) { sRocnik = "rocnik_minule" + rocnikIndex; }
          int iRocnik = 0;
          if (vr[sRocnik] != DBNull.Value) {
            iRocnik = (int)vr[sRocnik];
            if (iRocnik > 0) {
              bool vysvExist1 = false;
              bool vysvExist2 = false;
              string znamkaName = "znamka_teraz";
              if (rocnikIndex > 0) { znamkaName = "znamka_minule" + rocnikIndex; }
              // A grade period (suffix _1 or _2) counts as present when any subject has a
              // single-character grade from 1 to 5 in it. An "a" alone does not make a period
              // count.
              foreach (DataRow vp in vps) {
                string z1 = vp[znamkaName + "_1"].ToString();
                if (z1.Length == 1 && z1[0] >= '1' && z1[0] <= '5') { vysvExist1 = true; }
                string z2 = vp[znamkaName + "_2"].ToString();
                if (z2.Length == 1 && z2[0] >= '1' && z2[0] <= '5') { vysvExist2 = true; }
              }
              // A Rok element is written only when at least one of the two periods has a numeric
              // grade, so years with no grades produce no node.
              if (vysvExist1 || vysvExist2) {
                XmlNode nd = XMLTools.AddSubNode(xmldoc, ndZnamky, "Rok");
                XMLTools.AddAttribute(xmldoc, nd, "Skolsky_rok", Tools.GetYearString(m_Form.m_CurrentYear - rocnikIndex));
                XMLTools.AddAttribute(xmldoc, nd, "Rocnik", iRocnik.ToString());

                XmlNode ndPriemer = XMLTools.AddSubNode(xmldoc, nd, "Priemer");
                sRocnik = "priemer_teraz";
                if (rocnikIndex > 0) { sRocnik = "priemer_minule" + rocnikIndex; }
                for (int i = 1; i <= 2; i++) {
                  // An average attribute V1 or V2 is added only for a period that counts and only
                  // when the stored value is a double.
                  if ((i == 1 ? vysvExist1 : vysvExist2) && vr[sRocnik + "_" + i] is double) {
                    XMLTools.AddAttribute(xmldoc, ndPriemer, "V" + i, Tools.DoubleToStr((double)vr[sRocnik + "_" + i], 2));
                  }
                }

                sRocnik = "znamka_teraz";
                if (rocnikIndex > 0) { sRocnik = "znamka_minule" + rocnikIndex; }
                // Each subject yields at most one Znamka element. It is created at the first
                // counting period that holds a grade from 1 to 5 or "a".
                foreach (DataRow vp in vps) {
                  int pid = (int)vp["PredmetID"];
                  for (int i = 1; i <= 2; i++) {
                    if (!(i == 1 ? vysvExist1 : vysvExist2)) { continue; }
                    string z4 = vp[sRocnik + "_" + i].ToString();
                    if (z4.Length == 1 && ((z4[0] >= '1' && z4[0] <= '5') || z4 == "a")) {
                      XmlNode ndZn = XMLTools.AddSubNode(xmldoc, nd, "Znamka");
                      MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID(pid);
                      if (pr != null) {
                        XMLTools.AddAttribute(xmldoc, ndZn, "Predmet", pr["p_meno"].ToString().Trim());
                        // Once the element exists, every counting period with a valid grade adds
                        // its own attribute. For example, grades "2" and "a" give V1="2" and
                        // V2="a". If only the second period is valid, only V2 is written.
                        for (int j = 1; j <= 2; j++) {
                          if (!(j == 1 ? vysvExist1 : vysvExist2)) { continue; }
                          string z5 = vp[sRocnik + "_" + j].ToString();
                          if (z5.Length == 1 && ((z5[0] >= '1' && z5[0] <= '5') || z5 == "a")) {
                            XMLTools.AddAttribute(xmldoc, ndZn, "V" + j, z5);
                          }
                        }
                      }
                      // Leaving the period loop here stops a second Znamka element being created
                      // for the same subject.
                      break;
                    }
                  }
                }
              }
            }
          }
        }
      }
      // The document is serialised without indentation, and that string is the method's result.
      string s = XMLTools.XmlDocument2String(xmldoc, Formatting.None);
      return s;
    }
  }
}
