/*
 * Builds report tables in the shared dataset from Maturita, Znamky and Student rows.
 * FillMaturitnyRozvrh and FillMaturitnePredmetyVysledky both take each Maturita row, expand it
 * into subject slots named by the suffixes 1–7, d1 and d2 through MaturitaFullRow.GetProp, and can
 * replace a slot's values with those of a MaturitaOpravna row. The first writes one row per slot
 * with its start, middle and end times; the second adds slots up per subject (and level) into
 * counts and averages. FillPrihlaskaVS stores one XML row per current-year student, and
 * FillZnamkyTabulka turns each grade in each grade column into its own row. Each method calls
 * FillReportTable for its source tables before reading them, and filters rows by the selection
 * fields m_bPrintAll, m_SelectedID, m_SelectedIDs and m_PrintTriedaOnly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace agenda2
{
// reporty

public partial class DataProp
{
  // maturitny rozvrh
  public bool FillMaturitnyRozvrh(bool bMainTable, int uprednostniHodnotyOpravnejSkusky, bool ibaOpravna)
  {
    string tableName = "MaturitnyRozvrh";
    DataTable table = null;

    // An existing table is kept and only its rows are cleared, so its columns are defined on the
    // first call only; a new table is added to the dataset only at the end of the method.
    if (m_Form.GetDataSet().Tables.Contains(tableName))
    {
      table = m_Form.GetDataSet().Tables[tableName];
      table.Rows.Clear();
    }
    else
    {
      table = new DataTable(tableName);

      //provides bridge to Student, Predmet, Teacher, Ucebna
      table.Columns.Add("StudentID",      typeof(Int32));
      table.Columns.Add("PredmetID",      typeof(Int32));
      table.Columns.Add("KomisiaID",      typeof(Int32));
      table.Columns.Add("UcebnaID",       typeof(Int32));
      table.Columns.Add("MaturitnaSkupinaID", typeof(Int32));

      table.Columns.Add("p_koncovka",     typeof(string)); //1-7, d1, d2
      table.Columns.Add("p_uroven",       typeof(string));
      table.Columns.Add("cas_zaciatok",   typeof(DateTime));
      table.Columns.Add("cas_stred",      typeof(DateTime));
      table.Columns.Add("cas_koniec",     typeof(DateTime));

      table.Columns.Add("PFEC",           typeof(string));
      table.Columns.Add("Percentil",      typeof(string));
      table.Columns.Add("Pisomna",        typeof(string));
      table.Columns.Add("Ustna",          typeof(string));
      table.Columns.Add("Prakticka",      typeof(string));
      table.Columns.Add("MaterinskyJazykTema", typeof(string));
      table.Columns.Add("cislo_temy",     typeof(string));

      // Four grade columns, hodnotenie_1 to hodnotenie_4, are filled later from a ';'-separated
      // string; any parts past the fourth are dropped.
      for (int i = 1; i <= 4; i++)
        table.Columns.Add("hodnotenie_" + i, typeof(string));

      // Each ucast column gets 1 unless MaturitaPredmetStudent marks non-participation for that
      // part, in which case it gets 0.
      table.Columns.Add("ucast_ufic", typeof(int));
      table.Columns.Add("ucast_pfic", typeof(int));
      table.Columns.Add("ucast_pfec", typeof(int));

      table.Columns.Add("OpravnaPoradie", typeof(int)); //ktora opravna skuska je to
      table.Columns.Add("Opakovanie", typeof(int)); //opakovanie koleka
    }


    // The loop below reads the Maturita, Predmet, Student, MaturitaPredmetStudent and (optionally)
    // MaturitaOpravna tables, so these calls must come first; only the Maturita call gets
    // bMainTable.
    FillReportTable("Maturita", bMainTable);
    FillReportTable("StudentProperty", false);
    FillReportTable("Predmet", false, true);
    FillReportTable("Student", false);

    if (uprednostniHodnotyOpravnejSkusky > 0) //ak uprednostnujeme, obsahuje tabulka jedine co treba.
    FillReportTable("MaturitaOpravna", false);

    FillReportTable("MaturitaPredmetStudent", false); //na zistenie ucastu


    // Each Maturita row can produce up to nine output rows, one per suffix that has a subject set;
    // suffixes starting with "d" also select Dobrovolny = 1 in the participation lookup.
    string[] koncovky = new string[] {"1", "2", "3", "4", "5", "6", "7", "d1", "d2"};
    foreach (MainDataSet.MaturitaRow maturita in m_Form.GetDataSet().Maturita)
    {
      // Rows with no year, or with a year that is not checked, are left out before any selection
      // test.
      if (maturita.IsYearIDNull() || !IsYearChecked(maturita.YearID))
        continue;

      // The per-student filters apply only when printing a selection and this is the main table;
      // any other m_SelectedID value passes every row here.
      if (!m_bPrintAll)
      { //nemam povolene tlacit vsetko, takze kontrolujem, ci je to v nasom zozname
        if (bMainTable)
        {
          if (m_SelectedID == "StudentID")
          {
            // In StudentID mode, any m_PrintTriedaOnly other than -1 lets every student through.
            if (!(m_PrintTriedaOnly != -1 || m_SelectedIDs.Contains(maturita.StudentID)))
              continue;
          }
          else if (m_SelectedID == "StudentID#Kopia")
          {
            if (m_PrintTriedaOnly == -1)
            {
              bool ok = false;
              // Selected IDs in this mode are strings that begin with the StudentID and then '#';
              // including the '#' in the prefix means student 42 matches "42#1" but not "421#1".
              string s = maturita.StudentID + "#";
              foreach (string i in m_SelectedIDs)
                if (i.StartsWith(s))
                {
                  ok = true;
                  break;
                }

              if (!ok)
                continue;
            }
          }
          else if (m_SelectedID == "TriedaID")
          { //docasny test, ci je student v triede
            // The student is looked up by ID and year; a missing student or one with no class is
            // skipped.
            MainDataSet.StudentRow student = m_Form.m_DataManag.FindStudentFromIDs(maturita.StudentID, maturita.YearID);
            if (student == null || student.IsTriedaIDNull() || !m_SelectedIDs.Contains(student.TriedaID))
              continue;
          }
        }
      }


      //MaturitaRow je tu. Vygeneruj tolko riadkov, kolko ma maturitnych predmetov

      MaturitaFullRow maturitaFull = new MaturitaFullRow(m_Form, maturita);

      foreach (string koncovka in koncovky)
      {
        // Second filter stage, per slot: in group, subject or commission mode the slot's own value
        // must be set and appear in m_SelectedIDs.
        if (!m_bPrintAll)
        { //nemam povolene tlacit vsetko, takze kontrolujem, ci je to v nasom zozname (BIS: opat. pre koncovky)
          if (bMainTable)
          {
            if (m_SelectedID == "MaturitnaSkupinaID")
            {
              object skupina = maturitaFull.GetProp("p_skupina_" + koncovka);
              if (skupina == System.DBNull.Value)
                continue;

              if (!m_SelectedIDs.Contains((int)skupina))
                continue;
            }
            else if (m_SelectedID == "PredmetID")
            {
              object predmetIDo = maturitaFull.GetProp("p_maturita_p" + koncovka);
              if (predmetIDo == System.DBNull.Value)
                continue;

              if (!m_SelectedIDs.Contains((int)predmetIDo))
                continue;
            }
            else if (m_SelectedID == "KomisiaID")
            {
              object komisiaID = maturitaFull.GetProp("p_komisia_" + koncovka);
              if (komisiaID == System.DBNull.Value)
                continue;

              if (!m_SelectedIDs.Contains((int)komisiaID))
                continue;
            }
          }
        }

        // A slot with no subject gives no row, whatever the filters decided.
        if (maturitaFull.GetProp("p_maturita_p" + koncovka) == System.DBNull.Value)
          continue;

        int predmetID = (int)maturitaFull.GetProp("p_maturita_p" + koncovka);

        //ak tlacim opravnu, a jej predmet je ten, co tlacim, tak temto udajom zhltnem udaje iba z opravnej skusky
        MainDataSet.MaturitaOpravnaRow opravna = null;
        int opravnaPoradie = 0;
        if (uprednostniHodnotyOpravnejSkusky > 0)
        { //najdi opravnu
          // Finds retakes for this subject, student and Opakovanie whose poradie is at most the
          // limit, sorted by poradie descending, so the first one is the latest retake within the
          // limit; for retakes 1 and 3 with limit 2, retake 1 is picked.
          MainDataSet.MaturitaOpravnaRow[] opravne = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("PredmetID=" + predmetID + " AND StudentID=" + maturita.StudentID + " AND poradie<=" + uprednostniHodnotyOpravnejSkusky + " AND Opakovanie=" + maturitaFull.Opakovanie, "poradie DESC"); //naopak
          if (opravne != null && opravne.Length > 0)
          {
            opravna = opravne[0];
            opravnaPoradie = opravna.poradie;

            // With ibaOpravna the slot is kept only when the picked retake's poradie equals the
            // limit exactly; in the example above (picked 1, limit 2) the slot is dropped.
            if (!ibaOpravna || opravna.poradie == uprednostniHodnotyOpravnejSkusky)
            { //pokracuj dalej
            }
            else
              continue; //chceme iba tlacit iba opravnu skusku, ale v tomto predmete je, hoc aj ina nez uprednostnena hodnota.

          }
          else if (ibaOpravna)
            continue; //chceme iba tlacit iba opravnu skusku, ale v tomto predmete nie je ziadna.

        }

        // The level is trimmed and lowercased; rca, built from it, picks which p_minut_priprava_
        // and p_minut_odpoved_ columns of Predmet give the durations.
        string uroven = maturitaFull.GetProp("p_uroven_" + koncovka).ToString().Trim().ToLower();
        string rca = DataDef.UrovenKoncovkaPredmetCas(DataDef.UrovenString(uroven, 1, maturita.IsYearIDNull() ? m_Form.m_CurrentYear : maturita.YearID));
        // Text after a '+' in the level holds comma-separated percentage changes to the durations.
        int plus = uroven.IndexOf('+');

        //handla mutacie casov priprav a odpoci
        double[] casSpravne = null; //prenasobovacie koeficienty
        if (plus >= 0)
        {
          // For a level ending "+10%,-5%" the parts "10%" and "-5%" become the factors 1.10 and
          // 0.95; int.Parse throws if a part is not a whole number once '%' is trimmed.
          string[] casSpravnePercenta = uroven.Substring(plus + 1).Split(',');
          casSpravne = new double[casSpravnePercenta.Length];
          for (int i = 0; i < casSpravnePercenta.Length; i++)
            casSpravne[i] = 1 + int.Parse(casSpravnePercenta[i].Trim('%')) / 100.0;
        }


        DataRow row = table.NewRow();

        row["StudentID"] = maturita.StudentID;
        row["PredmetID"] = predmetID;
        // KomisiaID, UcebnaID and MaturitnaSkupinaID take the retake's value when a retake was
        // picked and that field is not null; otherwise they take the slot's own value.
        row["KomisiaID"] = (opravna != null && !opravna.Isp_komisiaNull()) ? (object)opravna.p_komisia : maturitaFull.GetProp("p_komisia_" + koncovka);
        row["UcebnaID"]  = (opravna != null && !opravna.Isp_ucebnaNull())  ? (object)opravna.p_ucebna : maturitaFull.GetProp("p_ucebna_" + koncovka);
        row["MaturitnaSkupinaID"] = (opravna != null && !opravna.Isp_skupinaNull())  ? (object)opravna.p_skupina : maturitaFull.GetProp("p_skupina_" + koncovka);

        row["p_koncovka"] = koncovka;
        // p_uroven is built from the raw slot value with mode 2, not from the lowercased string
        // used for rca.
        row["p_uroven"]   = DataDef.UrovenString(maturitaFull.GetProp("p_uroven_" + koncovka), 2, maturita.IsYearIDNull() ? m_Form.m_CurrentYear : maturita.YearID); //0.1.7

        // PFEC comes from the main slot even when a retake was picked.
        row["PFEC"]       = maturitaFull.GetProp("p_maturita_z" + koncovka);
        // These text fields take the retake's value only when its string form is not empty; DBNull
        // gives an empty string, so null retake fields fall back to the slot.
        row["Percentil"]  = (opravna != null && opravna["p_percentil"].ToString() != "") ? opravna["p_percentil"] : maturitaFull.GetProp("p_percentil_" + koncovka);
        row["Pisomna"]    = (opravna != null && opravna["p_pisomna"].ToString() != "")   ? opravna["p_pisomna"] : maturitaFull.GetProp("p_pisomna_" + koncovka);
        row["Ustna"]      = (opravna != null && opravna["p_ustna"].ToString() != "")     ? opravna["p_ustna"] : maturitaFull.GetProp("p_ustna_" + koncovka);
        row["Prakticka"]  = (opravna != null && opravna["p_praktik"].ToString() != "")   ? opravna["p_praktik"] : maturitaFull.GetProp("p_praktik_" + koncovka);
        row["cislo_temy"] = (opravna != null && opravna["p_cislo_temy"].ToString() != "") ? opravna["p_cislo_temy"] : maturitaFull.GetProp("p_cislo_temy_" + koncovka);

        // "1;2;3;4;5" fills hodnotenie_1 to hodnotenie_4 with 1 to 4 and drops the fifth; fewer
        // parts leave the remaining columns null.
        string hodn = (opravna != null && opravna["p_hodnotenia"].ToString() != "") ? opravna["p_hodnotenia"].ToString() : maturitaFull.GetProp("p_hodnotenia_" + koncovka).ToString();
        if (hodn != "")
        {
          string[] hodnA = hodn.Split(';');

          for (int h = 0; h < Math.Min(4, hodnA.Length); h++)
            row["hodnotenie_" + (h + 1)] = hodnA[h];
        }

				MainDataSet.MaturitaPredmetStudentRow aucast = null;
        if (predmetID != 0) // ak nemam nastaveny predmet, tak to nie je datova linka - moze mat NEAKTIVNU ucast!
			    aucast = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(predmetID, maturita.StudentID, koncovka.StartsWith("d") ? 1 : 0, maturitaFull.Opakovanie);

				// Participation starts at 1 and becomes 0 only when the MaturitaPredmetStudent row
				// exists and its neucast field for that part is above zero; the same test is
				// repeated for ufic, pfic and pfec.
				bool ucast = true;
			  if (aucast != null && !aucast.Isp_neucast_uficNull() && aucast.p_neucast_ufic > 0) ucast = false;
			  row["ucast_ufic"] = ucast ? 1 : 0;

			  ucast = true;
			  if (aucast != null && !aucast.Isp_neucast_pficNull() && aucast.p_neucast_pfic > 0) ucast = false;
			  row["ucast_pfic"] = ucast ? 1 : 0;

			  ucast = true;
			  if (aucast != null && !aucast.Isp_neucast_pfecNull() && aucast.p_neucast_pfec > 0) ucast = false;
			  row["ucast_pfec"] = ucast ? 1 : 0;

			  // OpravnaPoradie stays 0 when no retake was picked.
			  row["OpravnaPoradie"] = opravnaPoradie;
        row["Opakovanie"] = maturitaFull.Opakovanie;

        // The language topic and all three time columns are filled only when the subject exists in
        // Predmet; otherwise they stay null.
        MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(predmetID);
        if (predmetRow != null)
        {
          if (!predmetRow.Isp_maturita_typNull() && predmetRow.p_maturita_typ == 1) //je el. jazyk
          { //MaturitaJazykHodnotenie - spolocna trieda, kt. vyhodnotuje, ako hodnotit maturitu z cudzieho jazyka
            MaturitaJazykHodnotenie maturitaJazyk = new MaturitaJazykHodnotenie(maturita, 1);
            row["MaterinskyJazykTema"] = maturitaJazyk.CisloTemy;
          }

          // When a retake was picked, its p_cas is used as it is, with no fallback to the slot; a
          // null or non-DateTime value leaves all time columns empty.
          object cas = opravna != null ? opravna["p_cas"] : maturitaFull.GetProp("p_cas_" + koncovka);
          if (cas != System.DBNull.Value && cas is DateTime)
          {
            DateTime casDt = (DateTime)cas;
            row["cas_zaciatok"] = casDt;

			      // A null preparation length in Predmet counts as 0 minutes.
			      int priprava = 0;
			      if (predmetRow["p_minut_priprava_" + rca] != DBNull.Value)
			        priprava = (int)predmetRow["p_minut_priprava_" + rca];

            if (casSpravne != null)
            { //uroven je typu "A1A+10%,-5%" t.j. zadane aj s upravou na cas (ak student potrebuje viac a menej casu)
			        // The preparation time is scaled, rounded half up, then raised to the next
			        // multiple of 5: 20 min × 1.10 = 22 + 0.5 → 22, then 25; 20 × 0.95 = 19 + 0.5
			        // → 19, then 20.
			        priprava = (int)(casSpravne[0] * priprava + 0.5);
			        for (; priprava % 5 != 0; priprava++) ;
            }

            // The middle time is the start plus the adjusted preparation minutes.
            row["cas_stred"]   = casDt + new TimeSpan(0, priprava, 0);

			      // A null answer length in Predmet counts as 0 minutes.
			      int odpoved = 0;
			      if (predmetRow["p_minut_odpoved_" + rca] != DBNull.Value)
			        odpoved = (int)predmetRow["p_minut_odpoved_" + rca];

            if (casSpravne != null)
            { //uroven je typu "A1A+10%,-5%" t.j. zadane aj s upravou na cas (ak student potrebuje viac a menej casu)
                //aj tu - viac alebo menej casu
              odpoved = (int)(casSpravne[casSpravne.Length > 1 ? 1 : 0] * odpoved + 0.5);
			        for (; odpoved % 5 != 0; odpoved++) ;
            }

            // The end time is the middle time plus the answer minutes, so the three times are
            // always in order for non-negative durations.
            row["cas_koniec"] = (DateTime)row["cas_stred"] + new TimeSpan(0, odpoved, 0);
          }
        }

        table.Rows.Add(row);
      }
    }


    //datove linky:
    if (!m_Form.GetDataSet().Tables.Contains(tableName))
      m_Form.GetDataSet().Tables.Add(table);

    return true;
  }

  //*****************

  //maturitne vysledky
  /// <param name="ajUroven">zadavat do vysledkov aj uroven (BIS)</param>
  public void FillMaturitnePredmetyVysledky(bool bMainTable, bool ajUroven)
  {
    // The two variants use different table names, so a table with levels and one without can both
    // exist in the dataset.
    string tableName = "MaturitnePredmetyVysledky";
    if (!ajUroven)
      tableName += "BezUrovne";

    //provides bridge to Predmet
    if (m_Form.GetDataSet().Tables.Contains(tableName))
      m_Form.GetDataSet().Tables.Remove(tableName);

	  FillReportTable("Maturita", bMainTable);
    // MaturitaOpravna is always loaded here because retakes are looked up whenever
    // m_SelectedMaturitaOpravnaKtora is above zero.
    FillReportTable("MaturitaOpravna", false);
    FillReportTable("StudentProperty", false);
    FillReportTable("Predmet", false, true);
    FillReportTable("Student", false);

    string[] koncovky = new string[] {"1", "2", "3", "4", "5", "6", "7", "d1", "d2"};

    // Ustna_1–5 and Praktik_1–5 count how often each grade from 1 to 5 occurs; the _priemer
    // columns and the PFEC and Pisomna averages are only worked out after all rows are counted.
    DataTable table = new DataTable(tableName);

    table.Columns.Add("PredmetID", typeof(int));
    if (ajUroven)
      table.Columns.Add("p_uroven", typeof(string));

    table.Columns.Add("p_pocet"  , typeof(int));
    table.Columns.Add("p_chlapcov", typeof(int));
    table.Columns.Add("p_dievcat", typeof(int));
    table.Columns.Add("PFEC", typeof(double));
    table.Columns.Add("PFEC_pocet", typeof(int));
    table.Columns.Add("Pisomna", typeof(double));
    table.Columns.Add("Pisomna_pocet", typeof(int));
    table.Columns.Add("Ustna_1"  , typeof(int));
    table.Columns.Add("Ustna_2"  , typeof(int));
    table.Columns.Add("Ustna_3"  , typeof(int));
    table.Columns.Add("Ustna_4"  , typeof(int));
    table.Columns.Add("Ustna_5"  , typeof(int));
    table.Columns.Add("Ustna_priemer", typeof(double));
    table.Columns.Add("Ustna_pocet", typeof(int));
    table.Columns.Add("Praktik_1", typeof(int));
    table.Columns.Add("Praktik_2", typeof(int));
    table.Columns.Add("Praktik_3", typeof(int));
    table.Columns.Add("Praktik_4", typeof(int));
    table.Columns.Add("Praktik_5", typeof(int));
    table.Columns.Add("Praktik_priemer", typeof(double));
    table.Columns.Add("Praktik_pocet", typeof(int));
    table.Columns.Add("p_dobrovolnych", typeof(int));

    foreach (MainDataSet.MaturitaRow maturita in m_Form.GetDataSet().Maturita)
    {
    	// Only Maturita rows of the current year are counted here, not every checked year as in
    	// the schedule.
    	if (maturita.IsYearIDNull() || maturita.YearID != m_Form.m_CurrentYear) continue;

    	// The student is searched in any of m_Years and is used both for the class filter and for
    	// the p_chlapcov/p_dievcat counts.
    	MainDataSet.StudentRow student = m_Form.m_DataManag.FindStudentAnyYear(maturita.StudentID, m_Years);

      if (!m_bPrintAll)
      { //nemam povolene tlacit vsetko, takze kontrolujem, ci je to v nasom zozname
        if (bMainTable)
        {
          if (m_SelectedID == "StudentID")
          {
            if (!(m_PrintTriedaOnly != -1 || m_SelectedIDs.Contains(maturita.StudentID)))
              continue;
          }
          else if (m_SelectedID == "StudentID#Kopia")
          {
            if (m_PrintTriedaOnly == -1)
            {
              bool ok = false;
              string s = maturita.StudentID + "#";
              foreach (string i in m_SelectedIDs)
                if (i.StartsWith(s))
                {
                  ok = true;
                  break;
                }

              if (!ok)
                continue;
            }
          }
          else if (m_SelectedID == "TriedaID")
          { //docasny test, ci je student v triede
            if (student == null || student.IsTriedaIDNull() || !m_SelectedIDs.Contains(student.TriedaID))
              continue;
          }
        }
      }

      // p_pohlavie 1 adds to p_chlapcov and 2 adds to p_dievcat; any other value, or no student,
      // adds only to p_pocet.
      bool muz = false;
      bool zena = false;
      if (student != null && !student.Isp_pohlavieNull())
      {
        if (student.p_pohlavie == 1)
          muz = true;
        if (student.p_pohlavie == 2)
          zena = true;
      }


      //MaturitaRow je tu. Vygeneruj tolko riadkov, kolko ma maturitnych predmetov

      MaturitaFullRow maturitaFull = new MaturitaFullRow(m_Form, maturita);

      foreach (string koncovka in koncovky)
      {
        if (maturitaFull.GetProp("p_maturita_p" + koncovka) == System.DBNull.Value)
          continue;

        int predmetID = (int)maturitaFull.GetProp("p_maturita_p" + koncovka);

        // In PredmetID mode only selected subjects are counted; every other mode and every
        // non-main call lets the slot through.
        if (m_bPrintAll || !bMainTable || !(m_SelectedID == "PredmetID") || m_SelectedIDs.Contains(predmetID))
        {
          { //hladaj v tabulke riadok pre tento predmet
            DataRow row = null;

            // Here the level is uppercased and normalised with UrovenString mode 1; with ajUroven
            // the result is part of the grouping key.
            string uroven = maturitaFull.GetProp("p_uroven_" + koncovka).ToString().Trim().ToUpper();
            uroven = DataDef.UrovenString(uroven, 1, maturita.IsYearIDNull() ? m_Form.m_CurrentYear : maturita.YearID); //0.1.7

            // Linear search for the aggregate row of this subject (and level when ajUroven);
            // without ajUroven every level of a subject shares one row.
            foreach (DataRow r in table.Rows)
            {
              if ((int)r["PredmetID"] == predmetID)
              {
                if (ajUroven)
                {
                  if (r["p_uroven"].ToString() != uroven)
                    continue;
                  else
                  {
                    row = r;
                    break;
                  }
                }
                else
                {
                  row = r;
                  break;
                }
              }
            }


            //ak tlacim opravnu, a jej predmet je ten, co tlacim, tak temto udajom zhltnem udaje iba z opravnej skusky
            MainDataSet.MaturitaOpravnaRow opravna = null;
            // Retake choice works as in the schedule but reads the m_SelectedMaturitaOpravnaKtora
            // and m_SelectedMaturitaOpravnaIbaOpravna fields; a skipped slot is rejected before
            // any aggregate row is created for it.
            if (m_SelectedMaturitaOpravnaKtora > 0)
            { //najdi opravnu
              MainDataSet.MaturitaOpravnaRow[] opravne = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("PredmetID=" + predmetID + " AND StudentID=" + maturita.StudentID + " AND poradie<=" + m_SelectedMaturitaOpravnaKtora + " AND Opakovanie=" + maturitaFull.Opakovanie, "poradie DESC"); //naopak
              if (opravne != null && opravne.Length > 0)
              {
                opravna = opravne[0];

                if (!m_SelectedMaturitaOpravnaIbaOpravna || opravna.poradie == m_SelectedMaturitaOpravnaKtora)
                { //pokracuj dalej
                }
                else
                  continue; //chceme iba tlacit iba opravnu skusku, ale v tomto predmete je, hoc aj ina nez uprednostnena hodnota.

              }
              else if (m_SelectedMaturitaOpravnaIbaOpravna)
                continue; //chceme iba tlacit iba opravnu skusku, ale v tomto predmete nie je ziadna.

            }//end bloku opravnej skusky



            // New aggregate rows are set to zero so the increments below can cast them; the
            // _priemer columns stay null until the final pass.
            if (row == null)
            { //ak predmet nie je v tabulke, pridaj ho
              row = table.NewRow();
              row["PredmetID"] = predmetID;
              if (ajUroven)
                row["p_uroven"] = uroven;

              row["p_pocet"]   = 0;
              row["p_chlapcov"]   = 0;
              row["p_dievcat"] = 0;
              row["PFEC"]      = 0.0;
              row["PFEC_pocet"] = 0;
              row["Pisomna"]      = 0.0;
              row["Pisomna_pocet"] = 0;
              row["Ustna_1"]      = 0;
              row["Ustna_2"]      = 0;
              row["Ustna_3"]      = 0;
              row["Ustna_4"]      = 0;
              row["Ustna_5"]      = 0;
              row["Ustna_pocet"] = 0;
              row["Praktik_1"]      = 0;
              row["Praktik_2"]      = 0;
              row["Praktik_3"]      = 0;
              row["Praktik_4"]      = 0;
              row["Praktik_5"]      = 0;
              row["Praktik_pocet"] = 0;
              row["p_dobrovolnych"] = 0;

              table.Rows.Add(row);
            }

            //spocitaj udaje pre dany predmet
            row["p_pocet"] = (int)row["p_pocet"] + 1;

            if (muz)
              row["p_chlapcov"] = (int)row["p_chlapcov"] + 1;

            if (zena)
              row["p_dievcat"] = (int)row["p_dievcat"] + 1;

			        // With a retake picked, the oral and practical grades come only from it, with
			        // no fallback; only the values "1" to "5" are counted, and anything else is
			        // ignored.
			        string ustna = (opravna != null ? opravna["p_ustna"].ToString() : maturitaFull.GetProp("p_ustna_" + koncovka).ToString()).Trim();
              if (ustna == "1" || ustna == "2" || ustna == "3" || ustna == "4" || ustna == "5")
              {
                row["Ustna_" + ustna] = (int)row["Ustna_" + ustna] + 1;
                row["Ustna_pocet"] = (int)row["Ustna_pocet"] + 1;
              }

			        string praktik = (opravna != null ? opravna["p_praktik"].ToString() : maturitaFull.GetProp("p_praktik_" + koncovka).ToString()).Trim();
              if (praktik == "1" || praktik == "2" || praktik == "3" || praktik == "4" || praktik == "5")
              {
                row["Praktik_" + praktik] = (int)row["Praktik_" + praktik] + 1;
                row["Praktik_pocet"] = (int)row["Praktik_pocet"] + 1;
              }

              // PFEC and Pisomna always come from the main slot; StrToDouble returns -1 for text
              // it can't read, so -1 marks a missing value and is left out of both the sum and the
              // count.
              string sPFEC = maturitaFull.GetProp("p_maturita_z" + koncovka).ToString();
              double PFEC = m_Form.m_DataFormat.StrToDouble(sPFEC, -1);
              if (PFEC != -1)
              {
                row["PFEC"] = (double)row["PFEC"] + PFEC;
                row["PFEC_pocet"] = (int)row["PFEC_pocet"] + 1;
              }

              string sPisomna = maturitaFull.GetProp("p_pisomna_" + koncovka).ToString();
              double Pisomna = m_Form.m_DataFormat.StrToDouble(sPisomna, -1);
              if (Pisomna != -1)
              {
                row["Pisomna"] = (double)row["Pisomna"] + Pisomna;
                row["Pisomna_pocet"] = (int)row["Pisomna_pocet"] + 1;
              }

              // Slots d1 and d2 add to p_dobrovolnych on top of p_pocet.
              if (koncovka.StartsWith("d"))
                row["p_dobrovolnych"] = (int)row["p_dobrovolnych"] + 1;

          }//koniec datovych cyklov
        }
      }
    }

    //prepocitaj priemery
    foreach (DataRow row in table.Rows)
    {
      // The average is the sum of grade × count divided by the number of grades: Ustna_1 = 2 and
      // Ustna_3 = 1 give (2 + 3) / 3 ≈ 1.67; with no grades the average stays null.
      int suma = 0;
      for (int i = 1; i <= 5; i++)
        suma += ((int)row["Ustna_" + i]) * i;

      int n = (int)row["Ustna_pocet"];
      if (n > 0)
        row["Ustna_priemer"] = ((double)suma) / n;

      suma = 0;
      for (int i = 1; i <= 5; i++)
        suma += ((int)row["Praktik_" + i]) * i;

      n = (int)row["Praktik_pocet"];
      if (n > 0)
        row["Praktik_priemer"] = ((double)suma) / n;


      // PFEC and Pisomna hold sums up to here and are replaced in place by their means; with a
      // count of zero they stay 0.0.
      n = (int)row["PFEC_pocet"];
      if (n > 0)
        row["PFEC"] = ((double)row["PFEC"]) / n;

      n = (int)row["Pisomna_pocet"];
      if (n > 0)
        row["Pisomna"] = ((double)row["Pisomna"]) / n;
    }


    // Added under the name chosen at the top, which depends on ajUroven.
    m_Form.GetDataSet().Tables.Add(table);
  }

  //*****************

  //BIS - prihlasky na VS
  public void FillPrihlaskaVS(bool bMainTable)
  {
    // The table is rebuilt on every call.
    if (m_Form.GetDataSet().Tables.Contains("PrihlaskaVS"))
      m_Form.GetDataSet().Tables.Remove("PrihlaskaVS");


    FillReportTable("Student", false, true); //all data

    DataTable prihlaskaVS = new DataTable("PrihlaskaVS");
    prihlaskaVS.Columns.Add("StudentID", typeof(int));
    prihlaskaVS.Columns.Add("p_signed",  typeof(int));
    prihlaskaVS.Columns.Add("p_xml",     typeof(string));

    // StudentID is the primary key, so each student can appear only once in this table.
    prihlaskaVS.Constraints.Add("PrimaryKey", prihlaskaVS.Columns["StudentID"], true);

    foreach (MainDataSet.StudentRow student in m_Form.GetDataSet().Student)
    {
      // Only students of the current year get a row.
      if (student.YearID != m_Form.m_CurrentYear)
        continue;

      // For the main table, the selection test is left to IgnorujNeselektnutyRiadok instead of the
      // inline filters used by the other methods.
      if (bMainTable && IgnorujNeselektnutyRiadok(student))
        continue;

      // The first row for a StudentID wins; without this check the primary key would make Rows.Add
      // throw on a repeated student.
      if (prihlaskaVS.Select("StudentID=" + student.StudentID).Length > 0)
        continue;


      DataRow r = prihlaskaVS.NewRow();
      r["StudentID"] = student.StudentID;
      // p_signed starts at 0, and p_xml holds the XML that ExportPrihlaskaVS.GetStudentXML builds
      // for the student.
      r["p_signed"]  = 0;
      r["p_xml"]     = ExportPrihlaskaVS.GetStudentXML(m_Form, student);
      prihlaskaVS.Rows.Add(r);
    }

    m_Form.GetDataSet().Tables.Add(prihlaskaVS);
  }


  //*****************

  //vysvedcenia, vypisy vysvedceni
  //linkia na studenta pre generovanie dat on-the-fly

  public void FillZnamkyTabulka(bool bMainTable)
  {
    //provides bridge to Student
    if (m_Form.GetDataSet().Tables.Contains("ZnamkyTabulka"))
      m_Form.GetDataSet().Tables.Remove("ZnamkyTabulka");

    // Predmet and ZnamkyUdalost are loaded for the report; Student is needed only when filtering
    // by class, since only that path looks students up.
    FillReportTable("Znamky", bMainTable);
    FillReportTable("Predmet", false);
    FillReportTable("ZnamkyUdalost", false);

    if (!m_bPrintAll)
    {
      if (bMainTable)
      {
        if (m_SelectedID == "TriedaID")
        { //test, ci je student v triede
          FillReportTable("Student", false);
        }
      }
    }


    DataTable table = new DataTable("ZnamkyTabulka");

    // ZnamkaID is made the primary key, so every output row needs a distinct ID: stored grades
    // keep their positive ID, and any others get negative ones.
    DataColumn col = table.Columns.Add("ZnamkaID", typeof(int));
    table.Columns.Add("StudentID", typeof(int));
    table.Columns.Add("PredmetID", typeof(int));
    table.Columns.Add("UdalostID", typeof(int));
    table.Columns.Add("Mesiac", typeof(string));
    table.Columns.Add("data", typeof(string));

    table.Constraints.Add("ZnamkaID", col, true);

    // Records each positive ZnamkaID already seen, keyed by ID, so a repeat can be detected before
    // it hits the primary key.
    Hashtable dictIDsZoznamu = new Hashtable(); //aby som vedel najst pri znamkach hodnoty pre doplnenie podmienky
    // The counter starts at 2, so generated IDs run -2, -3, -4 and so on.
    int doplnMenaZnamokAkaID = 2;

    // Column 1 of ZnamkyDataGrid.m_Kategorie holds the names of the grade columns of a ZnamkyRow.
    int pocetZnamkovychStlpcov = ZnamkyDataGrid.m_Kategorie.GetLength(0);
    System.Collections.ArrayList znamkovychStlpcov = new System.Collections.ArrayList(ZnamkyDataGrid.m_Kategorie.GetLength(0));
    for (int j = 0; j < pocetZnamkovychStlpcov; j++)
    { //doplnkovy cyklus pre odfiltrovanie stĺpcov; pre vysvedcenie ostanu iba stĺpce V1 a V2
      string km = ZnamkyDataGrid.m_Kategorie[j,1];

      if (bMainTable)
      {
        // When the last report was ZnamkyTabulka with the Vysvedcenie filter, the main table keeps
        // only the V1 and V2 columns.
        if (m_lastReport != null && m_lastReport.BaseTable == "ZnamkyTabulka" && m_lastReport.Filter == "Vysvedcenie")
        {
          if (km != "V1" && km != "V2")
            continue;
        }
      }

      znamkovychStlpcov.Add(km);
    }
    // From here on, the count is that of the filtered column list.
    pocetZnamkovychStlpcov = znamkovychStlpcov.Count;


    foreach (MainDataSet.ZnamkyRow znamkyRow in m_Form.GetDataSet().Znamky)
    {
      if (!m_bPrintAll)
      { //nemam povolene tlacit vsetko, takze kontrolujem, ci je to v nasom zozname
        if (bMainTable)
        {
          if (m_SelectedID == "StudentID")
          {
            if (!(m_PrintTriedaOnly != -1 || m_SelectedIDs.Contains(znamkyRow.StudentID)))
              continue;
          }
          else if (m_SelectedID == "PredmetID")
          {
            if (!m_SelectedIDs.Contains(znamkyRow.PredmetID))
              continue;
          }
          else if (m_SelectedID == "StudentID#Kopia")
          {
            if (m_PrintTriedaOnly == -1)
            {
              bool ok = false;
              string s = znamkyRow.StudentID + "#";
              foreach (string i in m_SelectedIDs)
                if (i.StartsWith(s))
                {
                  ok = true;
                  break;
                }

              if (!ok)
                continue;
            }
          }
          else if (m_SelectedID == "StudentID#PredmetID#polrok")
          {
            // Keys look like "StudentID#PredmetID#polrok"; student 5 in subject 9 passes if
            // "5#9#1" or "5#9#2" is selected.
            string vykricnikIdecko = znamkyRow.StudentID + "#" + znamkyRow.PredmetID + "#";
            if (!(m_SelectedIDs.Contains(vykricnikIdecko + "1") || m_SelectedIDs.Contains(vykricnikIdecko + "2")))
              continue;
          }
          else if (m_SelectedID == "TriedaID")
          { //docasny test, ci je student v triede
            MainDataSet.StudentRow student = m_Form.m_DataManag.FindStudentFromIDs(znamkyRow.StudentID, znamkyRow.YearID);
            if (student == null || student.IsTriedaIDNull() || !m_SelectedIDs.Contains(student.TriedaID))
              continue;
          }
        }
      }

      for (int j = 0; j < pocetZnamkovychStlpcov; j++)
      {
        string mesiac = (string)znamkovychStlpcov[j];

        // Empty grade columns are skipped before ZnamkaMesiac parses them.
        string data = znamkyRow[mesiac].ToString().Trim();
        if (data == "")
          continue;


        // ZnamkaMesiac splits the column into events, each holding one or more grades; each
        // non-empty grade of each event becomes one row.
        ZnamkaMesiac znmsc = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, znamkyRow, mesiac);

        for (int i = 0; i < znmsc.PocetUdalosti; i++)
        {
          string zna = znmsc.Znamka(i);
          int udalID = znmsc.UdalostID(i);

          // An event whose Znamka(i) is empty is skipped with all of its grades.
          if (zna == "")
            continue;

          for (int j2 = 0, pzj2 = znmsc.PocetZnamok(i); j2 < pzj2; j2++)
          {
            string data2 = znmsc.Znamka(i, j2);
            if (data2 == null || data2 == "")
              continue;
            if ((mesiac == "V1" || mesiac == "V2") && data2 == ".")
              continue; //ak si niekto zada do vysvedcenia pomlcku, tak ju tu zahodim


            // NewRow only creates a detached row, so a row abandoned by the continue below is
            // never added to the table.
            DataRow row = table.NewRow();

            // A positive ID means the grade has its own stored ID; otherwise an ID is generated.
            int znID = znmsc.ZnamkaID(i, j2);
            if (znID > 0)
            {
              // Grades that have their own ID and are from year 2013 onward are left out unless
              // m_bMergeCymezaData is set.
              if (znamkyRow.YearID >= 2013 && !m_bMergeCymezaData) {
                continue;
              }

              // A repeated positive ID shows an error and calls Application.Exit; the first time
              // an ID is seen it is recorded with its grade text.
              if (dictIDsZoznamu.ContainsKey(znID))
              {
                MainTools.evberaMessageBox.Show("V zozname známok sa našla chyba. Program sa teraz zavrie.\n\nPo opätovnom spustení opravte prosím databázu: menu Nástroje - Databáza - Skontroluj databázu.",
                  "Agenda - Chybové hlásenie", System.Windows.Forms.MessageBoxIcon.Error);
                System.Windows.Forms.Application.Exit();
              }
              else
                dictIDsZoznamu.Add(znID, data2);

              row["ZnamkaID"] = znID;
            }
            else //dopln
            {
              row["ZnamkaID"] = -doplnMenaZnamokAkaID; //zaporne cislo, ktore nekoliduje s existujucimi ID v zozname, takze glob. counter
              doplnMenaZnamokAkaID++;
            }

            // Each row links the grade back to its student, subject and event, and records the
            // grade column it came from in Mesiac.
            row["StudentID"] = znamkyRow.StudentID;
            row["PredmetID"] = znamkyRow.PredmetID;
            row["UdalostID"] = udalID;
            row["Mesiac"] = mesiac;
            row["data"] = data2;

            table.Rows.Add(row);
          }
        }
      }
    }
    //end zozbieranie

    m_Form.GetDataSet().Tables.Add(table);
  }


}//class DataProp

}//namespace agenda2
