using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using MainTools;
using Janus.Windows.GridEX;
using Janus.Data;

namespace agenda2
{
  public partial class DataProp
  {
    /// <summary>
    /// Works only while the last report's Tab equals "vysved" in any letter case; otherwise, or
    /// when the student has no Vysvedcenie row for the same StudentID, YearID and Kopia, the answer
    /// is false. A found row is handed to the row overload for the real decision.
    /// </summary>
    private bool VyskrtavaSaVysvedcenieVydaniePolrok(MainDataSet.StudentRow sr,int polrok)
    {
      if ((m_lastReport != null) && (m_lastReport.Tab.ToLower() == "vysved"))
      {
        FillReportTable("Vysvedcenie", false);
        MainDataSet.VysvedcenieRow vr = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);
        if (vr == null)
          return false;
        return this.VyskrtavaSaVysvedcenieVydaniePolrok(vr, polrok);
      }
      return false;
    }

    /// <summary>
    /// Gives the overall result for half-year 1 or 2, and any other value returns an empty string.
    /// A non-empty StudentProperty named CelkoveHodnotenie1 or CelkoveHodnotenie2 wins. Otherwise
    /// the raw p_prospech_1 or p_prospech_2 cell is returned as an object, so it can be DBNull; for
    /// example, polrok 2 with no property gives vr["p_prospech_2"].
    /// </summary>
    public object GetProspechFromVysvedcenieOrProperty(MainDataSet.VysvedcenieRow vr, int polrok)
    {
      if ((polrok != 1) && (polrok != 2))
        return "";
      
      FillReportTable("StudentProperty", false);
      MainDataSet.StudentPropertyRow spr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(vr.Kopia, (polrok==1) ? "CelkoveHodnotenie1" : "CelkoveHodnotenie2", vr.StudentID, vr.YearID);
      if ((spr != null) && (!spr.IsdataNull()) && (spr.data != ""))
        return spr.data;
      return vr["p_prospech_" + polrok];
    }

    /// <summary>
    /// Returns true only if all of these hold: the half-year result is DBNull or starts with
    /// "neklasif", the last report tab is "vysved", template settings can be resolved, and no
    /// non-empty CelkoveHodnotenie property overrides the result. Every other path returns false.
    /// </summary>
    private bool VyskrtavaSaVysvedcenieVydaniePolrok(MainDataSet.VysvedcenieRow vr, int polrok)
    {
      if ((vr["p_prospech_" + polrok] == DBNull.Value) || (vr["p_prospech_" + polrok].ToString().StartsWith("neklasif")))
      {
        if ((m_lastReport != null) && (m_lastReport.Tab.ToLower() == "vysved"))
        {
          GenerickeTlacivoSettings settings = null;
          // A remembered generic template supplies settings only when it has more than one
          // preprinted subject and its type is not "Výpis známok"; otherwise settings stay null
          // and the answer is false.
          if (m_lastGenerickeTlacivo != null)
          {
            if ((m_lastGenerickeTlacivo.Settings.m_predtlacenePredmety != null)
              && (m_lastGenerickeTlacivo.Settings.m_predtlacenePredmety.Count > 1)
              && (m_lastGenerickeTlacivo.Settings.m_typTlaciva != "Výpis známok"))
            {
              settings = m_lastGenerickeTlacivo.Settings;
            }
          }
          else
          {
            // With no remembered template, the settings held by frmPreview are used instead, and a
            // null value there also leads to false.
            settings = frmPreview.m_generickeTlacivoSettings;
          }
          if (settings != null)
          {
            FillReportTable("StudentProperty", false);
            MainDataSet.StudentPropertyRow spr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(vr.Kopia, (polrok == 1) ? "CelkoveHodnotenie1" : "CelkoveHodnotenie2", vr.StudentID, vr.YearID);
            if ((spr != null) && (!spr.IsdataNull()) && (spr.data != ""))
              return false;  // prospech je udaný v StudentProperty, CelkoveHodnotenie
            return true;  // test s jasneprospela/neprospela
          }
        }
      }
      return false;
    }

    /// <summary>
    /// A null row yields an empty string. A prefix other than Student or Predmet is ignored, and
    /// the whole prop string then goes through the branches below.
    /// </summary>
    private string GetZnamkyPropertyValue(MainDataSet.ZnamkyRow row, string prop, string style)
    {
      if (row == null)
        return "";

      FillReportTable("Znamky", false);

      string prefix, prop1;

      ParseProperty(prop, out prefix, out prop1);

      if (prefix != "")
      {
        switch (prefix)
        {
          // The student is looked up with the row's StudentID and YearID through the lookup that
          // does not take Kopia.
          case "Student": return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), (int)row["YearID"]), prop1, style);
          case "Predmet": return GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(row.PredmetID), prop1);
        }
      }

      // This test comes before the "mesiac" branch, so half-year fields are never read as a single
      // month.
      if (prop.StartsWith("znamky_polrok_"))
      {
        StringBuilder sb = new StringBuilder();

        string[] props=null;
        // Half-year 1 gathers months 9, 10, 11, 12 and 1, and half-year 2 gathers months 2 to 6.
        // Each month is resolved by a recursive call, and empty months are skipped, so grades "1"
        // for month 9 and "2,3" for month 11 give "1,2,3". A suffix other than 1 or 2 leaves props
        // null and returns an empty string.
        if (prop.EndsWith("1"))
          props = new string[] { "mesiac9", "mesiac10", "mesiac11", "mesiac12", "mesiac1" };
        else if (prop.EndsWith("2"))
          props = new string[] { "mesiac2", "mesiac3", "mesiac4", "mesiac5", "mesiac6"};

        if (props!=null)
        {
          foreach (string name in props)
          {
            string s = GetZnamkyPropertyValue(row, name, style);
            if (s != "")
            {
              if (sb.Length > 0)
                sb.Append(',');
              sb.Append(s);
            }
          }
        }
        return sb.ToString();
      }
      else if (prop.StartsWith("mesiac") || prop == "KL1" || prop == "KL2" || prop == "V1" || prop == "V2")
      {
        FillReportTable("ZnamkyUdalost", false);

        // Month columns and the KL1, KL2, V1 and V2 fields are all resolved through
        // ZnamkaMesiac.ZiskajZnamkuAjExtra, which groups the grades by event index i.
        ZnamkaMesiac zm = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, row, prop);

        StringBuilder sb = new StringBuilder();

        for (int i=0; i < zm.PocetUdalosti; i++)
        {
          bool aj = false;
          double vaha = 0;
          if (i > 0) // pre UdalostID="-1" je default nastavene, ze je to znamka...
          {
            // An event of type ajExtra marks its grades as extra, and the event's p_vaha, when
            // set, becomes the weight printed after them; without an event row the weight stays 0.
            MainDataSet.ZnamkyUdalostRow zur = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(zm.UdalostID(i));
            if (zur != null)
            {
              if ((!zur.Isp_typ_udalostiNull()) && (zur.p_typ_udalosti == (int)ZnamkaUdalostTyp.ajExtra))
                aj = true;
              if (!zur.Isp_vahaNull())
                vaha = zur.p_vaha;
            }
          }

          int cnt = zm.PocetZnamok(i);
          for (int j = 0; j < cnt; j++)
          {
            string znamka = zm.Znamka(i,j);
            if (znamka != "")
            {
              if (sb.Length > 0)
                sb.Append(",");
              // Styling applies only to ordinary grades, only when a style is given and only when
              // MainForm.m_reg2008cached is set; extra grades keep their raw text.
              if (!aj && (style != "") && MainForm.m_reg2008cached)
                znamka = m_Form.m_DataFormat.GetZnamkaStyle(znamka, style, 1);
              sb.Append(znamka);
              // Extra grades get '/' and the weight formatted by Tools.DoubleToStr with one
              // decimal, so each grade of an ajExtra event with weight 2 prints as that grade, a
              // slash and the weight.
              if (aj)
              {
                sb.Append('/');
                sb.Append(Tools.DoubleToStr(vaha, 1));
              }
            }
          }
        }
        return sb.ToString();
      }
      else if (prop=="predmet_order_znamky")
      {
        // Builds a sort key of the subject's three-digit class order and its full order text.
        // Without m_reg2008cached the key is just a space plus order_full.
        string s="";
        if (MainForm.m_reg2008cached)
        {
          FillReportTable("Student", false);
          FillReportTable("TriedaPredmet", false);

          MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(row.StudentID,row.YearID);
          // "999" is the default when the student, the student's TriedaID or a matching
          // TriedaPredmet row is missing, so such subjects sort after the numbered ones.
          s = "999";
          if ((sr!=null) && (!sr.IsTriedaIDNull()))
          {
            // Several matching rows are sorted by poradie and the first one is used; a poradie of
            // 7 becomes "007".
            DataRow[] rows = m_Form.GetDataSet().Tables["TriedaPredmet"].Select("YearID=" + row.YearID + " AND PredmetID=" + row.PredmetID + " AND TriedaID=" + sr.TriedaID, "poradie");
            if ((rows != null) && (rows.Length > 0))
              s = rows[0]["poradie"].ToString().PadLeft(3,'0');
          }
        }
        return s + " " + GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(row.PredmetID), "order_full");
      }
      // Any other field must be a column of the Znamky row, because the DataRow indexer throws for
      // an unknown column name.
      return row[prop].ToString();
    }

    private string GetZnamkyTabulkaPropertyValue(DataRow row, string prop, string style)
    {
      if (row == null)
        return "";

      FillReportTable("ZnamkyTabulka", false);
      FillReportTable("Trieda", false);
      FillReportTable("Predmet", false);
      FillReportTable("ZnamkyUdalost", false);

      string prefix, prop1;

      ParseProperty(prop, out prefix, out prop1);

      if (prefix != "")
      {
        switch (prefix)
        {
          // Unlike GetZnamkyPropertyValue, the student is found with the form's current year and
          // not with a year from the row.
          case "Student": return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(ToInt(row["StudentID"]), m_Form.m_CurrentYear), prop1, style);
          case "Predmet": return GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), prop1);
          case "ZnamkyUdalost": return GetZnamkyUdalostPropertyValue(m_Form.m_DataManag.FindZnamkyUdalost(ToInt(row["UdalostID"])), prop1);
          case "Obdobie": return GetZnamkyObdobiePropertyValue(row["Mesiac"].ToString(), prop1);
          // The date comes from an individual-subject exam for this subject and half-year when
          // that exam has a date other than DateTime.MinValue. Otherwise the student's own
          // p_datum_v1 or p_datum_v2 field is used, with the remaining field name appended after
          // "->".
          case "vysvedcenie_vydanie":
            { // vazba na vysvedcenie.p_vydanie
              // ZnamkyDataGrid.KtoryJePolrok maps the row's Mesiac value to the half-year number
              // used by both exam lookups below.
              int polrok = ZnamkyDataGrid.KtoryJePolrok(row["Mesiac"].ToString());

              int predmetID = ToInt(row["PredmetID"]);
              int studentID = ToInt(row["StudentID"]);
              FillReportTable("StudentProperty", false);

              MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromStudentIDYearIDBezKopie(studentID, m_Form.m_CurrentYear);
              if (sr == null)
                return "";

              StudentSkuskyJednotlivePredmety sp = StudentSkuskyJednotlivePredmety.GetStudentSkuskyJednotlivePredmety(m_Form, sr);
              StudentSkuskaJednotlivyPredmet ssjp = sp.GetSkuskaPredmetPolrok(predmetID, polrok);
              if ((ssjp != null) && (ssjp.m_datum != DateTime.MinValue))
                return GetDatumPropertyValue(ssjp.m_datum, prop1);

              return GetStudentPropertyValue(sr, "p_datum_v" + polrok + "->" + prop1, style);
            }
          case "KomisionalnaSkuska":
            {
              int polrok = ZnamkyDataGrid.KtoryJePolrok(row["Mesiac"].ToString());
              // Only the V1 and V2 columns have a commission exam, and rows for every other Mesiac
              // give an empty string.
              if ((row["Mesiac"].ToString() == "V1") || (row["Mesiac"].ToString() == "V2"))
              {
                int predmetID = ToInt(row["PredmetID"]);
                int studentID = ToInt(row["StudentID"]);
                // The year comes from the row's YearID column when the table has one, and
                // otherwise from the current year. Only the exam with poradie 1 is looked up.
                int yearRok = ((row.Table.Columns.Contains("YearID")) ? ToInt(row["YearID"]) : m_Form.m_CurrentYear);
                FillReportTable("KomisionalnaSkuska", false);
                MainDataSet.KomisionalnaSkuskaRow er = m_Form.GetDataSet().KomisionalnaSkuska.FindByporadieYearIDStudentIDPredmetIDpolrok(1, yearRok, studentID, predmetID, polrok);
                if (er == null)
                  return "";
                return GetKomisionalnaSkuskaPropertyValue(er, prop1, style);
              }
              return "";
            }
        default:
            break;
        }
      }

      // The data cell is formatted as a grade only when the last report is filtered to
      // Vysvedcenie. With DataFormat.pref_zaver_absol_znamka_pad set, the style "Známka:
      // slovo+rod" is swapped for its second-case variant before formatting.
      if ((prop == "data") && (m_lastReport != null) && (m_lastReport.Filter == "Vysvedcenie"))
      {
        if ((DataFormat.pref_zaver_absol_znamka_pad)  && (style == "Známka: slovo+rod"))
          style = "Známka v 2.páde: slovo+rod";
        return m_Form.m_DataFormat.GetZnamkaStyle(row[prop], style, null);
      }

      return row[prop].ToString();
    }

    /// <summary>
    /// Reads a column of a RocnikStatistika row, and a null row gives an empty string.
    /// </summary>
    private string GetRocnikStatistikaPropertyValue(DataRow row, string prop, string style)
    {
      if (row == null)
        return "";

      FillReportTable("RocnikStatistika", false);

      return row[prop].ToString();
    }

    /// <summary>
    /// Besides the Trieda, Predmet and Odbor prefixes, the poradie fields can be asked for as
    /// three-digit, zero-padded text, which sorts correctly as a string.
    /// </summary>
    private string GetTriedaPredmetPropertyValue(DataRow row, string prop, string style)
    {
      if (row == null)
        return "";

      FillReportTable("TriedaPredmet", false);
      FillReportTable("Trieda", false);
      FillReportTable("Predmet", false);
      FillReportTable("Odbor", false);

      string prefix, prop1;

      ParseProperty(prop, out prefix, out prop1);

      if (prefix != "")
      {
        switch (prefix)
        {
          case "Trieda": return GetTriedaPropertyValue(m_Form.m_DataManag.FindTriedaReport(ToInt(row["TriedaID"]), (int)row["YearID"]), prop1, style);
          case "Predmet": return GetPredmetPropertyValue(m_Form.m_DataManag.FindPredmet(ToInt(row["PredmetID"])), prop1);
          case "Odbor": return GetOdborPropertyValue(m_Form.m_DataManag.FindOdbor(ToInt(row["OdborID"])), prop1, 0);
        }
      }

      if (prop == "poradie3")
      {
        // The cell is unboxed directly as int, so poradie must hold a boxed int and not DBNull. A
        // value of 12 gives "012", and values of 1000 and above are not shortened.
        int poradie = (int)row["poradie"];
        return poradie.ToString().PadLeft(3, '0');
      }
      else if (prop == "poradie_original3")
      {
        int poradie = (int)row["poradie_original"];
        return poradie.ToString().PadLeft(3, '0');
      }

      return row[prop].ToString();
    }

    /// <summary>
    /// The Mesiac prefix formats the row's Mesiac cell through GetDatumPropertyValue, and the
    /// Student prefix finds the student by the row's StudentID and YearID.
    /// </summary>
    private string GetDochadzkaMesiacPropertyValue(DataRow row, string prop, string style)
    {
      if (row == null)
        return "";

      FillReportTable("DochadzkaMesiac", false);


      string prefix, prop1;
      ParseProperty(prop, out prefix, out prop1);

      if (prefix != "")
      {
        switch (prefix)
        {
          case "Student": return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromIDs(ToInt(row["StudentID"]), (int)row["YearID"]), prop1, style);
          case "Mesiac": return GetDatumPropertyValue(row["Mesiac"], prop1);
        }
      }

      return row[prop].ToString();
    }

    /// <summary>
    /// The same pattern as the monthly attendance getter, with the Tyzden cell supplying the date.
    /// </summary>
    private string GetDochadzkaTyzdenPropertyValue(DataRow row, string prop, string style)
    {
      if (row == null)
        return "";

      FillReportTable("DochadzkaTyzden", false);

      string prefix, prop1;
      ParseProperty(prop, out prefix, out prop1);

      if (prefix != "")
      {
        switch (prefix)
        {
          case "Student": return GetStudentPropertyValue(m_Form.m_DataManag.FindStudentFromIDs(ToInt(row["StudentID"]), (int)row["YearID"]), prop1, style);
          case "Tyzden": return GetDatumPropertyValue(row["Tyzden"], prop1);
        }
      }

      return row[prop].ToString();
    }

    /// <summary>
    /// A null event row still answers Meno with the label "Nezaradené", and every other field then
    /// gives an empty string. Meno is an alias for the p_meno column.
    /// </summary>
    private string GetZnamkyUdalostPropertyValue(DataRow row, string prop)
    {
      if (row == null)
      {
        if (prop=="Meno")
          return "Nezaradené";
        return "";
      }

      FillReportTable("ZnamkyUdalost", false);

      if (prop=="Meno")
        return row["p_meno"].ToString();

      return row[prop].ToString();
    }

    /// <summary>
    /// Joins the display names of m_SelectedIDs, using the lookup chosen by m_SelectedTable, and
    /// stores the result in m_SelectionPopis. An unlisted table or an empty selection leaves an
    /// empty string.
    /// </summary>
    public void BuildSelectionPopis()
    {
      StringBuilder sb = new StringBuilder();
      int i;
      MainDataSet.SkolyRow sr;
      switch (m_SelectedTable)
      {
        case "Trieda":
          // Trieda names are appended without a null check, and the separator depends on the
          // index, not on what was written before.
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            if (i != 0)
              sb.Append(", ");
            sb.Append(m_Form.m_DataFormat.GetTriedaName((int)m_SelectedIDs[i],true));
          }
          break;
        case "Skoly":
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            sr = m_Form.GetDataSet().Skoly.FindBySKOLAID((int)m_SelectedIDs[i]);
            if (sr != null)
            {
              // The separator is written only after a name that was already added.
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(sr["Nazov"].ToString());
            }
          }
          break;
        case "Kruzok":
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            MainDataSet.KruzokRow r = m_Form.m_DataManag.GetKruzok((int)m_SelectedIDs[i], m_Form.m_CurrentYear);
            if (r != null)
            {
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(r["p_name"].ToString().Trim());
            }
          }
          break;
        case "Platba":
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            MainDataSet.PlatbaRow r = m_Form.m_DataManag.GetPlatba((int)m_SelectedIDs[i]);
            if (r != null)
            {
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(r["p_meno"].ToString().Trim());
            }
          }
          break;
        case "Predmet":
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            MainDataSet.PredmetRow r = m_Form.GetNonPrintDataSet().Predmet.FindByPredmetID((int)m_SelectedIDs[i]);
            if (r != null)
            {
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(r["p_meno"].ToString());
            }
          }
          break;
        case "Ucebna":
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            MainDataSet.UcebnaRow r = m_Form.GetNonPrintDataSet().Ucebna.FindByUcebnaID((int)m_SelectedIDs[i]);
            if (r != null)
            {
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(r["p_nazov"].ToString());
            }
          }
          break;
        case "InventarTyp":
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            MainDataSet.InventarTypRow r = m_Form.GetNonPrintDataSet().InventarTyp.FindByInventarTypID((int)m_SelectedIDs[i]);
            if (r != null)
            {
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(r["p_nazov"].ToString());
            }
          }
          break;
        case "KniznicaTyp":
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            MainDataSet.KniznicaTypRow r = m_Form.GetNonPrintDataSet().KniznicaTyp.FindByKniznicaTypID((int)m_SelectedIDs[i]);
            if (r != null)
            {
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(r["p_nazov"].ToString());
            }
          }
          break;
        case "Komisia":
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            MainDataSet.KomisiaRow r = m_Form.GetNonPrintDataSet().Komisia.FindByKomisiaID((int)m_SelectedIDs[i]);
            if (r != null)
            {
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(r["Nazov"].ToString());
            }
          }
          break;
        case "MaturitnaSkupina":
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            MainDataSet.MaturitnaSkupinaRow r = m_Form.GetNonPrintDataSet().MaturitnaSkupina.FindByMaturitnaSkupinaIDYearID((int)m_SelectedIDs[i], m_Form.m_CurrentYear);
            if (r != null)
            {
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(r["p_kod"].ToString());
            }
          }
          break;
        case "Student":
        case "Maturita":
          // Student-like selections are named only when at most one item is selected, and two or
          // more give an empty label.
          if (m_SelectedIDs.Count > 1)
            break;
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            int studentID;
            // An ID is either a boxed int or a string whose part before the first '#' is the
            // student ID, and unparsable text becomes 0.
            if (m_SelectedIDs[i] is int)
              studentID = (int)m_SelectedIDs[i];
            else
              studentID = Tools.StrToInt(((string)m_SelectedIDs[i]).Split('#')[0], 0);
            MainDataSet.StudentRow r = m_Form.m_DataManag.GetStudentName(studentID, true);
            if (r != null)
            {
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(m_Form.m_DataFormat.GetStudentNameFull(r));
            }
          }
          break;
        case "Ucitel":
          if (m_SelectedIDs.Count > 1)
            break;
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            MainDataSet.UcitelRow r = m_Form.GetDataSet().Ucitel.FindByUcitelID((int)m_SelectedIDs[i]);
            if (r != null)
            {
              if (sb.Length > 0)
                sb.Append(", ");
              sb.Append(m_Form.m_DataFormat.GetUcitelNameTitulyFull(r));
            }
          }
          break;
        case "KomisionalnaSkuska":
          if (m_SelectedIDs.Count > 1)
            break;
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            // The ID needs at least three '#'-separated parts, in the order student, subject and
            // half-year. The exam with poradie 1 is looked up in the first year of m_Years, and
            // the text then reads the student's name, then the subject short name and "2. polrok"
            // in parentheses.
            string[] ids = m_SelectedIDs[i].ToString().Split('#');
            if (ids.Length > 2)
            {
              int studentID = Tools.StrToInt(ids[0], 0);
              int predmetID = Tools.StrToInt(ids[1], 0);
              int polrok = Tools.StrToInt(ids[2], 0);
              MainDataSet.KomisionalnaSkuskaRow r = m_Form.GetDataSet().KomisionalnaSkuska.FindByporadieYearIDStudentIDPredmetIDpolrok(1, (int)m_Years[0], studentID, predmetID, polrok);
              if (r != null)
              {
                MainDataSet.StudentRow r2 = m_Form.m_DataManag.GetStudentName(studentID, true);
                if (r2 != null)
                {
                  if (sb.Length > 0)
                    sb.Append(", ");
                  sb.Append(m_Form.m_DataFormat.GetStudentNameFull(r2));
                  MainDataSet.PredmetRow r3 = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
                  if (r3 != null)
                    sb.Append(" (" + r3["p_skratka"].ToString() + ", " + polrok + ". polrok)");
                }
              }
            }
          }
          break;
        case "Primacky":
          if (m_SelectedIDs.Count > 1)
            break;
          for (i = 0; i < m_SelectedIDs.Count; i++)
          {
            // The ID needs at least two parts, in the order student and then PrimacieSkuskyID. The
            // exam's p_Nazov is added in parentheses only when that exam row exists.
            string[] ids = m_SelectedIDs[i].ToString().Split('#');
            if (ids.Length >= 2)
            {
              int studentID = Tools.StrToInt(ids[0], 0);
              int primacieSkuskyID = Tools.StrToInt(ids[1], 0);
              MainDataSet.PrimackyRow r = m_Form.GetDataSet().Primacky.FindByPrimacieSkuskyIDStudentID(primacieSkuskyID, studentID);
              if (r != null)
              {
                MainDataSet.StudentRow r2 = m_Form.m_DataManag.GetStudentName(studentID, true);
                if (r2 != null)
                {
                  if (sb.Length > 0)
                    sb.Append(", ");
                  sb.Append(m_Form.m_DataFormat.GetStudentNameFull(r2));
                  MainDataSet.PrimacieSkuskyRow r3 = m_Form.GetDataSet().PrimacieSkusky.FindByPrimacieSkuskyID(primacieSkuskyID);
                  if (r3 != null)
                    sb.Append(" (" + r3["p_Nazov"].ToString() + ")");
                } 
              }
            }
          }
          break;
      }
      m_SelectionPopis = sb.ToString();
    }

    public static int ToInt(object o)
    {
      try
      {
        // Both an empty string and DBNull map to -1. Any exception, such as text that is not a
        // number, an overflow, a null argument or a boxed non-int like a long, is caught and also
        // gives -1, so a real -1 cannot be told apart.
        if (o.GetType() == typeof(string))
        {
          string s = (string)o;
          if (s == "")
            return -1;
          else
            return Int32.Parse(s);
        }
        else if (o.GetType() == typeof(DBNull))
          return -1;
        else
          return (int)o;
      }
      catch
      {
        return -1;
      }
    }

    public static double ToDouble(object o)
    {
      try
      {
        // Strings go through Tools.ParseDouble, and other objects must be a boxed double. A boxed
        // int, DBNull or null throws inside the try and returns 0, so a real 0 cannot be told
        // apart.
        if (o.GetType() == typeof(string))
        {
          return Tools.ParseDouble((string)o);
        }
        else
          return (double)o;
      }
      catch
      {
        return 0;
      }
    }

    /// <summary>
    /// Table names that are not in m_TablesHashtable are ignored. For a known table, the filter is
    /// applied first and tbl.max is then set from the new row count, so the maximum reflects the
    /// filtered rows.
    /// </summary>
    public void ReApplyFilter(string strTable)
    {
      if (m_TablesHashtable.ContainsKey(strTable))
      {
        OpenTable tbl = m_TablesHashtable[strTable];
        ApplyFilter(strTable);
        tbl.max = m_Form.m_DataManag.GetRowCount(strTable);
      }
    }
  }
}
