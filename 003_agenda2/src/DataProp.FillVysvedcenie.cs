/*
 * Builds report DataTables of certificate grades in the form's DataSet from its Vysvedcenie,
 * Student and Trieda rows. FillPredmetStudentRokVysvedcenie makes one row per student, Kopia,
 * subject and year. FillVysvedceniePredmet merges all years into one row per student, Kopia and
 * subject, with columns per relative year, per p_rocnik and per gymnasium year.
 * FillVysvedceniaVsetkyRoky requests VysvedceniePredmet through FillReportTable and pivots its
 * rows into one row per current-year student, with one column per subject index. Subject indexes
 * come from three lookups that cache their results in fields after the first call, and every fill
 * filters through m_bPrintAll, m_SelectedID and m_SelectedIDs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing.Imaging;

using MainTools;

namespace agenda2 {
  using PredmetTyp = xTrPr.PredmetTyp;

  public partial class DataProp {

    //============================================================

    // vytvorenie datatable PredmetStudentRokVysvedcenie s riadkami predmetov a znamok z vysvedceni
    public void FillPredmetStudentRokVysvedcenie(bool bMainTable) {

      String tablename = "PredmetStudentRokVysvedcenie";
      DataTable tab = null;
      // An existing table is reused with its rows cleared, so its schema and its place in the
      // DataSet stay. A new table is added to the DataSet only at the end of the method.
      if (m_Form.GetDataSet().Tables.Contains(tablename)) {
        tab = m_Form.GetDataSet().Tables[tablename];
        tab.Rows.Clear();
      }
      else {
        tab = new DataTable(tablename);
        DataColumn colPredmetID = tab.Columns.Add("PredmetID", typeof(int));
        tab.Columns.Add("PredmetTyp", typeof(int));
        DataColumn colStudentID = tab.Columns.Add("StudentID", typeof(int));
        DataColumn colKopia = tab.Columns.Add("Kopia", typeof(int));
        DataColumn colPoradie = tab.Columns.Add("Poradie", typeof(int));
        DataColumn colYearID = tab.Columns.Add("YearID", typeof(int));
        tab.Columns.Add("Znamka_1", typeof(String));
        tab.Columns.Add("Znamka_2", typeof(String));
        // The key columns must be set on every row. Znamka_1 or Znamka_2 stays null when only the
        // other p has a value.
        colStudentID.AllowDBNull = false;
        colPredmetID.AllowDBNull = false;
        colKopia.AllowDBNull = false;
        colPoradie.AllowDBNull = false;
        colYearID.AllowDBNull = false;
      }

      // The source tables are filled before the typed Vysvedcenie and Student tables are read
      // below.
      FillReportTable("Vysvedcenie", false, true);
      FillReportTable("Student", false, true);
      FillReportTable("Trieda", false, true);
      FillReportTable("Predmet", false, true);
      FillReportTable("StudentProperty", false, true);

      // A null filter selects every certificate row, sorted by year ascending. Rows are numbered
      // as they are created, so rows from earlier years get lower Poradie values.
      MainDataSet.VysvedcenieRow[] vysvRows =
          (MainDataSet.VysvedcenieRow[])m_Form.GetDataSet().Vysvedcenie.Select(null, "YearID ASC");
      // dm maps the key StudentID#Kopia#PredmetID#YearID to its output row, so both p values of
      // one subject in one year land in the same row. pocetRiadkov counts the rows created so far.
      Dictionary<String, DataRow> dm = new Dictionary<String, DataRow>();
      int pocetRiadkov = 0;

      foreach (MainDataSet.VysvedcenieRow vysvRow in vysvRows) {

        // The student record for the certificate's own year supplies TriedaID for the class
        // filter. A certificate is skipped if that record is missing or has no class.
        MainDataSet.StudentRow studRow = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(
            vysvRow.StudentID, vysvRow.YearID, vysvRow.Kopia);
        if (studRow == null)
          continue;

        if (bMainTable)
          if (IgnorujNeselektnutyRiadok(studRow))
            continue;

        if (studRow.IsTriedaIDNull())
          continue;

        // The class filter applies only when not printing all, in main-table mode, and when the
        // selection type is TriedaID.
        if (!m_bPrintAll && bMainTable) {
          if (m_SelectedID == "TriedaID") {
            if (!m_SelectedIDs.Contains(studRow.TriedaID))
              continue;
          }
        }

        // The student must also exist in the current year with the same Kopia, so certificates of
        // students missing this year are dropped.
        MainDataSet.StudentRow studentRow =
            m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(vysvRow.StudentID, m_Form.m_CurrentYear, vysvRow.Kopia);
        if (studentRow == null)
          continue;

        VysvedcenieFullRow fullRow = new VysvedcenieFullRow(m_Form, vysvRow);

        // PredmetTyp values 1 to 3 are scanned in turn, and each type has its own slot count from
        // GetVysvedceniePropertyMaxPoradie.
        for (int iPredmetTyp = 1; iPredmetTyp <= 3; iPredmetTyp++) {
          PredmetTyp predmetTyp = (PredmetTyp)iPredmetTyp;
          int maxPoradie = VysvedcenieFullRow.GetVysvedceniePropertyMaxPoradie(predmetTyp);
          // sumNulls is never reset by a filled slot, so five empty slots anywhere in one type end
          // the scan. For example, empty slots 2, 4, 6, 8 and 10 stop the scan at 10, even though
          // 1, 3, 5, 7 and 9 are filled.
          int sumNulls = 0; // po 5 NULL riadkoch uz predpokladame, ze nie su viac definovane predmety
          for (int poradie = 1; poradie <= maxPoradie; poradie++) {
            object objPredmetID = fullRow.GetPredmetID(predmetTyp, poradie);
            if (objPredmetID == DBNull.Value) { 
              sumNulls++;
              if (sumNulls >= 5)
                break;
              continue;
            }

            int predmetID = (int)objPredmetID;

            if (!m_bPrintAll && bMainTable && m_SelectedID == "PredmetID") {
              if (!m_SelectedIDs.Contains(predmetID))
                continue;
            }

            // For example, StudentID 12, Kopia 0, subject 7 and YearID 3 give the key "12#0#7#3".
            string uniq = vysvRow.StudentID.ToString() + "#" +
                vysvRow.Kopia + "#" + predmetID + "#" + vysvRow.YearID;

            DataRow currRow = dm.ContainsKey(uniq) ? dm[uniq] : null;

            // p is 1 or 2, and each value goes to the column Znamka_p.
            for (int p = 1; p <= 2; p++) {

              object val = fullRow.GetZnamka(predmetTyp, poradie, p);
              if (val == DBNull.Value || val == null)
                continue;

              string znamkaVal = val.ToString().Trim();
              if (znamkaVal == "")
                continue;

              // The row is created only at the first non-blank value, so a subject with no value
              // in either p gets no row and uses no Poradie number.
              if (currRow == null) {
                currRow = tab.NewRow();
                currRow["StudentID"] = vysvRow.StudentID;
                currRow["Kopia"] = vysvRow.Kopia;
                currRow["YearID"] = vysvRow.YearID;
                currRow["PredmetID"] = predmetID;
                currRow["PredmetTyp"] = (int)predmetTyp;
                pocetRiadkov++;
                currRow["Poradie"] = pocetRiadkov;
                dm.Add(uniq, currRow);
                tab.Rows.Add(currRow);
              }
              currRow["Znamka_" + p] = znamkaVal;
            }
          }
        }
      } // foreach row

      // This adds only a newly built table; a reused table is already in the set.
      if (!m_Form.GetDataSet().Tables.Contains(tablename))
        m_Form.GetDataSet().Tables.Add(tab);

    }


    //============================================================

    public void FillVysvedceniePredmet(bool bMainTable) {
      // Unlike PredmetStudentRokVysvedcenie, this table is dropped and rebuilt with a fresh schema
      // on every call.
      if (m_Form.GetDataSet().Tables.Contains("VysvedceniePredmet"))
        m_Form.GetDataSet().Tables.Remove("VysvedceniePredmet");

      FillReportTable("Vysvedcenie", false, true);
      FillReportTable("Student", false, true);
      FillReportTable("Trieda", false, true);
      FillReportTable("Predmet", false, true);
      FillReportTable("StudentProperty", false, true);

      DataTable tab = new DataTable("VysvedceniePredmet");
      DataColumn colStudentID = tab.Columns.Add("StudentID", typeof(int));
      colStudentID.AllowDBNull = false;
      DataColumn colKopia = tab.Columns.Add("Kopia", typeof(int));
      colKopia.AllowDBNull = false;
      DataColumn colPredmetID = tab.Columns.Add("PredmetID", typeof(int));
      colPredmetID.AllowDBNull = false;
      DataColumn colPoradie = tab.Columns.Add("poradie", typeof(int));
      colPoradie.AllowDBNull = false;

      // Each p gets 4 relative-year columns (znamka_teraz and znamka_minule1 to 3), 9 p_rocnik
      // columns and 5 gymnasium columns. That is 18 per p, so 36 value columns in all after the 4
      // key columns.
      for (int p = 1; p <= 2; p++) {
        for (int rocnik = 0; rocnik <= 3; rocnik++) {
          String tn = "znamka_teraz";
          if (rocnik > 0)
            tn = "znamka_minule" + rocnik;
          tab.Columns.Add(tn + "_" + p, typeof(String));
        }
        for (int rocnik = 1; rocnik <= 9; rocnik++)
          tab.Columns.Add("znamka_" + rocnik + "_" + p, typeof(String));
        for (int gym_rocnik = 1; gym_rocnik <= 5; gym_rocnik++)
          tab.Columns.Add("znamka_gym_" + gym_rocnik + "_" + p, typeof(String));
      }

      // These are parallel lists: the same index in each describes one slot, with its source of
      // the subject ID, its PredmetTyp and its Poradie.
      List<String> TableColName = new List<String>();
      List<object> PredmetColName = new List<object>(); // string alebo int aby mohol vsetky (povinne,...) predmety mat ako int
      List<PredmetTyp> predmetTypy = new List<PredmetTyp>();
      List<int> Poradie = new List<int>(); // v tabulke Vysvedcenie to maju ako stlpcov cislovany suffix

      // The spravanie slot holds the subject ID itself as an int, with Poradie 0. The test for
      // String below uses this ID directly instead of asking fullRow for it.
      TableColName.Add("p_spravanie");
      PredmetColName.Add(Const.PREDMET_SPRAVANIE_ID);
      predmetTypy.Add(PredmetTyp.TypNedefinovany);
      Poradie.Add(0);
      for (int poradie = 1; poradie <= Const.VYSVED_PROPERTY_POVINNE; poradie++) {
        TableColName.Add("p_Znamka" + poradie);
        PredmetColName.Add("PredmetID" + poradie);
        predmetTypy.Add(PredmetTyp.TypPovinny);
        Poradie.Add(poradie);
      }
      for (int poradie = 1; poradie <= Const.VYSVED_PROPERTY_PVOLIT; poradie++) {
        TableColName.Add("p_PVZnamka" + poradie);
        PredmetColName.Add("PVolitID" + poradie);
        predmetTypy.Add(PredmetTyp.TypVolitelny);
        Poradie.Add(poradie);
      }
      for (int poradie = 1; poradie <= Const.VYSVED_VOLIT; poradie++) {
        TableColName.Add("p_VZnamka" + poradie);
        PredmetColName.Add("VolitID" + poradie);
        predmetTypy.Add(PredmetTyp.TypNepovinny);
        Poradie.Add(poradie);
      }

      Hashtable ht = new Hashtable();

      // Rows are sorted newest year first. The p_rocnik and gymnasium columns keep only the first
      // value written, so when two years share a p_rocnik, the newer year's value stays.
      MainDataSet.VysvedcenieRow[] vysvRows =
          (MainDataSet.VysvedcenieRow[])m_Form.GetDataSet().Vysvedcenie.Select(null, "YearID DESC");

      // ziskanie listu idcok ktore chceme vytlacit a filtrovat
      String sSelectedIDType = null;
      ArrayList arrSelectedIDs = null;
      // Filtering is set up only for main-table mode when not printing all. Selection by KomisiaID
      // also needs the Komisia and Maturita tables loaded.
      if (!m_bPrintAll) {
        if (bMainTable) {
          sSelectedIDType = m_SelectedID;
          arrSelectedIDs = m_SelectedIDs;
          if (sSelectedIDType == "KomisiaID") {
            FillReportTable("Komisia", false);
            FillReportTable("Maturita", false);
          }
        }
      }

      // newKey numbers the output rows in creation order and fills the poradie column.
      int newKey = 1;
      
      foreach (MainDataSet.VysvedcenieRow vysvRow in vysvRows) {

        MainDataSet.StudentRow studRow = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(
            vysvRow.StudentID, vysvRow.YearID, vysvRow.Kopia);
        if (studRow == null)
          continue;

        if (bMainTable)
          if (IgnorujNeselektnutyRiadok(studRow))
            continue;

        if (studRow.IsTriedaIDNull())
          continue;

        if (!m_bPrintAll && bMainTable) {
          if (sSelectedIDType == "TriedaID") {          
            if (!arrSelectedIDs.Contains(studRow.TriedaID))
              continue;
          }
        }

        // Certificates of students who have no record in the current year with the same Kopia are
        // skipped.
        MainDataSet.StudentRow studRow2 = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(
            vysvRow.StudentID, m_Form.m_CurrentYear, vysvRow.Kopia);
        if (studRow2 == null)
          continue;

        // iRocnik is -1 when the class row or its p_rocnik is missing, and then no p_rocnik column
        // is written.
        MainDataSet.TriedaRow trRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studRow.TriedaID, studRow.YearID);
        int iRocnik = trRow == null || trRow.Isp_rocnikNull() ? -1 : trRow.p_rocnik;
        int gym_rocnik = iRocnik;
        // In a class with nonzero p_osemrocna, p_rocnik 5 to 8 maps to gymnasium years 1 to 4 (for
        // example, 7 gives 3). Lower p_rocnik values pass through unchanged and also fill
        // znamka_gym columns.
        if (trRow != null && !trRow.Isp_osemrocnaNull() && trRow.p_osemrocna != 0 && gym_rocnik >= 5) { // osemrocne gymnazium
          gym_rocnik = gym_rocnik - 4;
        }

        MainDataSet.MaturitaRow matRow = null;
        if (!m_bPrintAll) {
          if (bMainTable) {
            // When selecting by KomisiaID, a student without a Maturita row is skipped entirely.
            if (sSelectedIDType == "KomisiaID") {
              matRow = m_Form.m_DataManag.FindMaturitaRow(vysvRow.StudentID);
              if (matRow == null)
                continue;
            }
          }
        }

        VysvedcenieFullRow fullRow = new VysvedcenieFullRow(m_Form, vysvRow);

        for (int i = 0; i < PredmetColName.Count; i++) {
          PredmetTyp predmetTyp = (PredmetTyp)predmetTypy[i];
          int poradie = (int)Poradie[i];
          object objPredmetID = PredmetColName[i];
          // A String entry names a slot to resolve through fullRow, and an empty slot is skipped.
          // Unlike the first method, there is no five-empty cutoff here, so every slot is checked.
          if (objPredmetID is String) {
            objPredmetID = fullRow.GetPredmetID(predmetTyp, poradie);
            if (objPredmetID == DBNull.Value)
              continue;
          }
          int predmetID = (int)objPredmetID;

          if (!m_bPrintAll && bMainTable) {
            if (sSelectedIDType == "PredmetID") {
              if (!arrSelectedIDs.Contains(predmetID))
                continue;
            } else if (sSelectedIDType == "KomisiaID") {
              bool bMaturujem = false;
              int maturujeKomisiaID = -1;
              // Indexes 1 to 5 use suffixes "1" to "5", and indexes 6 and 7 use "d1" and "d2". For
              // example, index 6 reads p_maturita_pd1 and p_komisia_d1.
              for (int maturujeIndex = 1; maturujeIndex <= 7; maturujeIndex++) {
                string sMaturujeIndex = maturujeIndex <= 5 ? maturujeIndex.ToString() : ("d" + (maturujeIndex - 5));
                // The first matching maturita subject decides. If its komisia is null,
                // maturujeKomisiaID stays -1, and the subject passes only if the selected IDs
                // contain -1.
                if (matRow["p_maturita_p" + sMaturujeIndex] != DBNull.Value && (int)matRow["p_maturita_p" + sMaturujeIndex] == predmetID) {
                  bMaturujem = true;
                  if (matRow["p_komisia_" + sMaturujeIndex] == DBNull.Value)
                    break;
                  maturujeKomisiaID = (int)matRow["p_komisia_" + sMaturujeIndex];
                  break;
                }
              }
              if (!bMaturujem || !arrSelectedIDs.Contains(maturujeKomisiaID))
                continue;
            }
          }

          // Unlike PredmetStudentRokVysvedcenie, the key has no year, so all years of one student,
          // Kopia and subject share one row.
          string uniq = vysvRow.StudentID.ToString() + "#" + vysvRow.Kopia + "#" + predmetID;
          // The Hashtable indexer returns null for a missing key, so currRow is null for a new
          // combination.
          DataRow currRow = (DataRow)ht[uniq];

          for (int p = 1; p <= 2; p++) {

            object val = null;

            // Spravanie is read directly from the p_spravanie_p column. ToString turns DBNull into
            // an empty string, which the blank check then skips.
            if (predmetTyp == PredmetTyp.TypNedefinovany && poradie == 0 && predmetID == Const.PREDMET_SPRAVANIE_ID) {
              val = vysvRow["p_spravanie_" + p].ToString();
            }
            else {
              val = fullRow.GetZnamka(predmetTyp, poradie, p);
            }

            if (val == DBNull.Value || val == null)
              continue;

            string znamkaVal = val.ToString().Trim();
            if (znamkaVal == "")
              continue;

            // The row is created at the first non-blank value, and later years of the same key
            // fill the same row.
            if (currRow == null) {
              currRow = tab.NewRow();
              currRow["StudentID"] = vysvRow.StudentID;
              currRow["Kopia"] = vysvRow.Kopia;
              currRow["PredmetID"] = predmetID;
              currRow["poradie"] = newKey;
              newKey++;
              ht.Add(uniq, currRow);
              tab.Rows.Add(currRow);
            }


            // For example, with current year 10 and YearID 8, the value goes to znamka_minule2_p.
            // Years more than 3 back, or later than the current year, fill only the p_rocnik and
            // gymnasium columns.
            if (vysvRow.YearID == m_Form.m_CurrentYear) {
              currRow["znamka_teraz_" + p] = znamkaVal;
            }
            else if (m_Form.m_CurrentYear > vysvRow.YearID && 
                  (m_Form.m_CurrentYear - vysvRow.YearID) <= 3) {
              int rocnik = m_Form.m_CurrentYear - vysvRow.YearID;
              currRow["znamka_minule" + rocnik + "_" + p] = znamkaVal;
            }


            // The value is written only into an empty cell, so the first value in newest-first
            // order stays.
            if (iRocnik >= 1 && iRocnik <= 9) {
              if (currRow["znamka_" + iRocnik + "_" + p] == System.DBNull.Value) {
                currRow["znamka_" + iRocnik + "_" + p] = znamkaVal;
              }
            }
            if (gym_rocnik >= 1 && gym_rocnik <= 5) {
              if (currRow["znamka_gym_" + gym_rocnik + "_" + p] == System.DBNull.Value) {
                currRow["znamka_gym_" + gym_rocnik + "_" + p] = znamkaVal;
              }
            }

          } // for (int p = 1; p <= 2; p++)

        } // foreach ArrayList name

      } // foreach row

      // The table is added again after its removal at the start of the method.
      m_Form.GetDataSet().Tables.Add(tab);

    }


    //============================================================

    // vytvorenie datatable s jednym riadkom na ziaka
    // pre kazdy rok a index predmetu je pridany stlpec so znamkou z daneho roka,
    // k tomu rocnik, prospech a priemer za kazdy rok
    public void FillVysvedceniaVsetkyRoky(bool bMainTable) {
      if (m_Form.GetDataSet().Tables.Contains("VysvedceniaVsetkyRoky"))
        m_Form.GetDataSet().Tables.Remove("VysvedceniaVsetkyRoky");

      // This method reads the znamka_teraz and znamka_minule columns of VysvedceniePredmet, so
      // that table must be present before the loop below.
      FillReportTable("VysvedceniePredmet", false, true);
      FillReportTable("Student", false, true);
      FillReportTable("StudentProperty", false, true);
      FillReportTable("Trieda", false, true);
      FillReportTable("Predmet", false, true);

      DataTable tab = new DataTable("VysvedceniaVsetkyRoky");
      DataColumn colStudentID = tab.Columns.Add("StudentID", typeof(int));
      colStudentID.AllowDBNull = false;
      DataColumn colKopia = tab.Columns.Add("Kopia", typeof(int));
      colKopia.AllowDBNull = false;
      // StudentID and Kopia form the primary key, so adding a second row with the same pair
      // throws.
      tab.Constraints.Add(new UniqueConstraint("StudentKopia", new DataColumn[] { colStudentID, colKopia }, true));

      for (int rocnik = 0; rocnik <= 3; rocnik++) {
        String tn = "rocnik_teraz";
        if (rocnik > 0)
          tn = "rocnik_minule" + rocnik;
        tab.Columns.Add(tn, typeof(int));
      }

      List<String> indexy = GetPredmetIndexZoznam();
      // Each relative year gets two columns per subject index, then prospech and priemer columns
      // for each p. With the 27 indexes of GetPredmetIndexZoznam, that is 27 × 2 × 4 = 216 subject
      // columns; an example name is znamka_minule1_f_2.
      for (int rocnik = 0; rocnik <= 3; rocnik++) {
        string tn = "znamka_teraz";
        if (rocnik > 0)
          tn = "znamka_minule" + rocnik;
        for (int p = 1; p <= 2; p++) {
          foreach (String index in indexy) {
            tab.Columns.Add(tn + "_" + index + "_" + p, typeof(String));
          }
        }
        tn = "prospech_teraz";
        if (rocnik > 0)
          tn = "prospech_minule" + rocnik;
        for (int p = 1; p <= 2; p++) {
          tab.Columns.Add(tn + "_" + p, typeof(String));
        }
        tn = "priemer_teraz";
        if (rocnik > 0)
          tn = "priemer_minule" + rocnik;
        for (int p = 1; p <= 2; p++) {
          tab.Columns.Add(tn + "_" + p, typeof(double));
        }
      }

      // Subjects whose PredmetID has no index are left out of the pivot.
      Dictionary<int, String> ht = GetPredmetID2Index();

      // Only students in the current year get a row. Earlier years are reached through this row's
      // YearID.
      MainDataSet.StudentRow[] studRows = (MainDataSet.StudentRow[])
          m_Form.GetDataSet().Student.Select("YearID=" + m_Form.m_CurrentYear);
      foreach (MainDataSet.StudentRow studRow in studRows) {

        if (bMainTable)
          if (IgnorujNeselektnutyRiadok(studRow))
            continue;

        // najdeme vsetky vysvedcenia toho ziaka
        DataRow[] subRows = m_Form.GetDataSet().Tables["VysvedceniePredmet"].Select(
            "StudentID=" + studRow.StudentID + " and Kopia=" + studRow.Kopia);

        DataRow mainRow = tab.NewRow();
        mainRow["StudentID"] = studRow.StudentID;
        mainRow["Kopia"] = studRow.Kopia;
        for (int rocnik = 0; rocnik <= 3; rocnik++) {
          String tn = "rocnik_teraz";
          if (rocnik > 0)
            tn = "rocnik_minule" + rocnik;

          // Relative year 0 uses the current record. Year r looks up YearID minus r, and a missing
          // record leaves that year's columns null.
          MainDataSet.StudentRow studRowRoka = studRow;
          if (rocnik > 0) {
            studRowRoka = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(studRow.StudentID,
                studRow.YearID - rocnik, studRow.Kopia);
          }
          if (studRowRoka != null) {
            int iRocnik = -1;
            // When the student's p_rocnik is null or 0, the class's p_rocnik is used instead, and
            // -1 if neither is available.
            if (studRowRoka.Isp_rocnikNull() || studRowRoka.p_rocnik == 0) {
              if (!studRowRoka.IsTriedaIDNull()) {
                MainDataSet.TriedaRow trRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(
                    studRowRoka.TriedaID, studRowRoka.YearID);
                if (trRow != null && !trRow.Isp_rocnikNull()) {
                  iRocnik = trRow.p_rocnik;
                }
              }
            }
            else {
              iRocnik = studRowRoka.p_rocnik;
            }
            mainRow[tn] = iRocnik;

            MainDataSet.VysvedcenieRow vysvRow = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(
                studRowRoka.StudentID, studRowRoka.YearID, studRowRoka.Kopia);
            if (vysvRow != null) {
              tn = "prospech_teraz";
              if (rocnik > 0)
                tn = "prospech_minule" + rocnik;
              for (int p = 1; p <= 2; p++) {
                mainRow[tn + "_" + p] = GetProspechFromVysvedcenieOrProperty(vysvRow, p);
              }

              tn = "priemer_teraz";
              if (rocnik > 0)
                tn = "priemer_minule" + rocnik;
              for (int p = 1; p <= 2; p++) {
                // A null or empty priemer is stored as DBNull. Otherwise it is parsed by
                // Tools.StrToDouble, with 0.0 as the fallback argument.
                if (vysvRow["p_priemer_" + p] == DBNull.Value || vysvRow["p_priemer_" + p].ToString() == "") { 
                  mainRow[tn + "_" + p] = DBNull.Value;
                } else {
                  mainRow[tn + "_" + p] = Tools.StrToDouble(vysvRow["p_priemer_" + p], 0.0);
                }
              }
            }
          }
        }

        // Several subjects can share an index (zemepis and geografia both map to g). Only an empty
        // cell is written, so the first subRow in Select order wins.
        foreach (DataRow subRow in subRows) {
          int predmetID = (int)subRow["PredmetID"];

          for (int rocnik = 0; rocnik <= 3; rocnik++) {
            String tn = "znamka_teraz";
            if (rocnik > 0)
              tn = "znamka_minule" + rocnik;

            if (ht.ContainsKey(predmetID)) {
              string index = ht[predmetID];
              for (int p = 1; p <= 2; p++) {
                String k = tn + "_" + index + "_" + p;
                if (mainRow[k] == DBNull.Value) {
                  mainRow[k] = subRow[tn + "_" + p];
                }
              }
            }
          }
        }

        tab.Rows.Add(mainRow);
      }

      m_Form.GetDataSet().Tables.Add(tab);

    }


    //============================================================
    // vrati hashtable "nazov predmetu" --> "index_predmetu" napr nazov="fyzika" index="f"
    // v priebehu na jednu session bude mat hashtable rovnaky obsah
    static public Dictionary<String, String> GetPredmetMeno2Index() {

      // The map is built once and then returned from m_globalPredmetMeno2Index. Its keys are
      // lowercase names, matching the Trim().ToLower() used in GetPredmetID2Index, and several
      // names can share one index.
      if (m_globalPredmetMeno2Index != null)
        return m_globalPredmetMeno2Index;

      Dictionary<String, String> ht = new Dictionary<String, String> {
        { "správanie", "sp" },

        { "slovenský jazyk", "sj" },
        { "slovenský jazyk a literatúra", "sj" },
        { "slovenský jazyk a slovenská literatúra", "sj" },
        { "nemecký jazyk", "nj" },
        { "nemecký", "nj" },
        { "anglický jazyk", "aj" },
        { "anglický", "aj" },
        { "francúzsky jazyk", "fj" },
        { "francúzsky", "fj" },
        { "ruský jazyk", "rj" },
        { "ruský", "rj" },
        { "taliansky jazyk", "tj" },
        { "taliansky", "tj" },
        { "španielsky jazyk", "ej" },
        { "španielsky", "ej" },
        { "maďarský jazyk", "mj" },
        { "maďarský jazyk a literatúra", "mj" },
        { "matematika", "m" },
        { "fyzika", "f" },
        { "chémia", "ch" },
        { "zemepis", "g" },
        { "geografia", "g" },
        { "vlastiveda", "g" },
        { "biológia", "b" },
        { "prírodopis", "b" },
        { "prírodoveda", "b" },
        { "prvouka", "b" },
        { "dejepis", "d" },
        { "výtvarná výchova", "vv" },
        { "výtvarná", "vv" },
        { "hudobná výchova", "hv" },
        { "hudobná", "hv" },
        { "telesná a športová výchova", "tv" },
        { "telesná výchova", "tv" },
        { "telesná", "tv" },
        { "pracovné vyučovanie", "pv" },
        { "informatika", "i" },
        { "informatická výchova", "i" },
        { "etická výchova", "ev" },
        { "náboženská výchova", "nv" },
        { "náboženstvo", "nv" },
        { "náboženská výchova - rímsko-katolícka", "nv" },
        { "náboženská výchova - evanjelická", "nv" },
        { "občianska náuka", "on" },
        { "občianska výchova", "on" },
        { "technická výchova", "teh" },
        { "technika", "thd" },
        { "svet práce", "see" },
        { "výchova umením", "vum" }
      };
      m_globalPredmetMeno2Index = ht;
      return m_globalPredmetMeno2Index;
    }


    //============================================================
    // vrati zoznam unikatnych indexov vsetkych predmetov a znamok
    // ktore mozu nastat v databaze pre niektory predmet/znamku v kazdom ocakavanom roku
    // v priebehu na jednu session bude mat list rovnaky obsah
    // teoreticky je sucet tohoto zoznamu * 2 * pocet rokov = pocet stlpcov vo vystupnej tabulke
    static public List<String> GetPredmetIndexZoznam() {

      // The list is built once and then returned from the cached field.
      if (m_globalPredmetIndexZoznam != null)
        return m_globalPredmetIndexZoznam;

      Dictionary<String, String> ht = GetPredmetMeno2Index();

      // The fixed order below sets the column order in VysvedceniaVsetkyRoky. The loop afterwards
      // appends any map value not yet listed; every current map value already appears among these
      // 27.
      List<String> arr = new List<String>();

      // predmety
      arr.Add("sp");
      arr.Add("sj");
      arr.Add("nj");
      arr.Add("aj");
      arr.Add("fj");
      arr.Add("rj");
      arr.Add("tj");
      arr.Add("ej");
      arr.Add("mj");
      arr.Add("m");
      arr.Add("f");
      arr.Add("ch");
      arr.Add("g");
      arr.Add("b");
      arr.Add("d");
      arr.Add("vv");
      arr.Add("hv");
      arr.Add("tv");
      arr.Add("pv");
      arr.Add("i");
      arr.Add("ev");
      arr.Add("nv");
      arr.Add("on");
      arr.Add("teh");
      arr.Add("thd");
      arr.Add("see");
      arr.Add("vum");

      // doplnime ostatne indexy do zoznamu
      foreach (String ind in ht.Values) {
        if (!arr.Contains(ind))
          arr.Add(ind);
      }

      m_globalPredmetIndexZoznam = arr;
      return m_globalPredmetIndexZoznam;
    }


    //============================================================
    // vrati hashtable predmetID --> "index_predmetu" napr nazov="fyzika" index="f"
    public Dictionary<int, String> GetPredmetID2Index() {

      // The map is built from the Predmet rows present at the first call and then returned from
      // the cache.
      if (m_predmetID2Index != null)
        return m_predmetID2Index;

      Dictionary<String, String> ht = GetPredmetMeno2Index();

      Dictionary<int, String> arr = new Dictionary<int, String>();

      foreach (MainDataSet.PredmetRow predmetRow in m_Form.GetDataSet().Predmet) {

        string index = "";
        // The spravanie subject always gets "sp", whatever its name.
        if (predmetRow.PredmetID == Const.PREDMET_SPRAVANIE_ID) {
          index = "sp";
        }
        else {
          // Subjects without a name get no index.
          if (predmetRow.Isp_menoNull())
            continue;
          string nazov = predmetRow.p_meno.Trim().ToLower();
          if (ht.ContainsKey(nazov)) {
            index = ht[nazov];
          }
          else {
            // Without an exact match, the known name with the smallest Tools.StringDistance is
            // taken; on a tie, the first one found stays, because the comparison is strict. If the
            // smallest distance is 3 or more, the subject gets no index.
            int minDist = 1000;
            foreach (string nazovinGlobal in ht.Keys) {
              int dist = Tools.StringDistance(nazovinGlobal, nazov);
              if (dist < minDist) {
                index = ht[nazovinGlobal];
                minDist = dist;
              }
            }
            if (minDist >= 3)
              index = "";
          }
        }

        if (index != "")
          arr.Add(predmetRow.PredmetID, index);
      }


      m_predmetID2Index = arr;
      return m_predmetID2Index;
    }

  }
}
