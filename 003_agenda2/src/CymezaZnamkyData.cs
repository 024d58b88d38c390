/*
 * Keeps a per-year local store of grade ("znamky") and event ("udalosti") rows received as JSON,
 * and copies them into the form's DataSet. ResaveData merges a new base64 payload into the year's
 * data file and then writes a stamp file. FillData reads that file back through Nacitaj, then
 * FillDataSet pushes rows into the Znamky and ZnamkyUdalost tables and builds the month cache that
 * GetZnamkaMesiac reads. Every row is held twice: under "provider#id" in m_data and under the bare
 * id in m_simpleID2rowCache. A modified flag set by Nacitaj tells ResaveData whether the file
 * needs rewriting.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace agenda2
{
  /// <summary>
  /// Instances are short-lived: ResaveData and FillData each create one, load text into it, and use
  /// it for one merge or one fill.
  /// </summary>
  class CymezaZnamkyData
  {
    /// <summary>
    /// Maps table name to "provider#id" key to the raw JSON row, so rows with the same id from
    /// different providers stay separate; SaveString writes out only this map.
    /// </summary>
    private  Dictionary<string, Dictionary<string, Dictionary<string, Object> > > m_data = new Dictionary<string, Dictionary<string, Dictionary<string, Object> > >();
    /// <summary>
    /// Maps table name to bare id to row; when two providers share an id, the row loaded last is
    /// the one FindRow returns.
    /// </summary>
    private Dictionary<string, Dictionary<string, Dictionary<string, Object>>> m_simpleID2rowCache = new Dictionary<string, Dictionary<string, Dictionary<string, Object>>>();
    /// <summary>
    /// Set whenever Nacitaj stores any row, even one identical to what was already there; it is
    /// never set by value comparison.
    /// </summary>
    private bool m_bModifiedFlag = false;

    /// <summary>
    /// Keyed by ZnamkyIndex (student, subject, month); filled only by FillDataSet, so it is empty
    /// until a fill has run.
    /// </summary>
    private Dictionary<string, ZnamkaMesiac> m_znamkyZwebu = new Dictionary<string, ZnamkaMesiac>();
    
    /// <summary>
    /// The decoded JSON must be a top-level object, otherwise the cast throws InvalidCastException.
    /// </summary>
    public bool Nacitaj(string data)
    {
      Dictionary<string, object> json = (Dictionary<string, object>)fastJSON.JsonParser.JsonDecode(data);
      bool ret = Nacitaj(json);
      return ret;
    }

    /// <summary>
    /// For example "znamky" gives "ZnamkaID", "udalosti" gives "UdalostID", and any other name such
    /// as "triedy" gives "TriedyID"; an empty name throws from Substring.
    /// </summary>
    public string GetIndexCol(string tabulka)
    {
      if (tabulka == "znamky")
        return "ZnamkaID";
      if (tabulka == "udalosti")
        return "UdalostID";
      return tabulka.Substring(0, 1).ToUpper() + tabulka.Substring(1) + "ID";
    }

    /// <summary>
    /// Merges every table in the object into both indexes, overwriting earlier rows with the same
    /// key, which is how ResaveData lets a new payload replace rows from the old file. Each row
    /// must contain its index column and "provider", or the lookup throws KeyNotFoundException.
    /// When it finishes, the result is always true.
    /// </summary>
    public bool Nacitaj(Dictionary<string, object> json)
    {
      foreach (string tabulka in json.Keys)
      {
        if (!m_data.ContainsKey(tabulka))
          m_data[tabulka] = new Dictionary<string, Dictionary<string, Object>>();
        if (!m_simpleID2rowCache.ContainsKey(tabulka))
          m_simpleID2rowCache[tabulka] = new Dictionary<string, Dictionary<string, Object>>();

        // Each table value must be an array of objects, which the parser returns as an ArrayList
        // of dictionaries.
        ArrayList arr = (ArrayList)json[tabulka];
        string indexCol = GetIndexCol(tabulka);
        foreach (Dictionary<string, Object> row in arr)
        {
          string simpleID = row[indexCol].ToString();
          // Provider "x" with ZnamkaID 57 gives the key "x#57"; the bare "57" goes to the simple
          // cache.
          string spajator = row["provider"].ToString() + "#" + simpleID;
          m_data[tabulka][spajator] = row;
          m_simpleID2rowCache[tabulka][simpleID] = row;
          m_bModifiedFlag = true;
        }
      }
      return true;
    }

    /// <summary>
    /// Returns grade id to "data" text for grades that are not deleted, or null when there is no
    /// grades table or it is empty. Only rows that have a "stav" value other than "d" and non-empty
    /// data are included.
    /// </summary>
    public Dictionary<int, string> GetAllZnamkaID2hodnota()
    {
      if (m_data != null && m_data.ContainsKey("znamky") && m_data["znamky"].Count > 0)
      {
        var tab = m_data["znamky"];
        Dictionary<int, string> ret = new Dictionary<int, string>();
        foreach (string key in tab.Keys)
        {
          // The id is taken from the key, not the row; a provider containing '#' splits into more
          // than two parts and that row is skipped.
          string[] spl = key.Split('#');
          if (spl.Length == 2)
          {
            int znamkaID = MainTools.Tools.StrToInt(spl[1], 0);
            if (znamkaID != 0)
            {
              var row = tab[key];
              if (row.ContainsKey("stav") && row["stav"].ToString() != "d")
              {
                string data = row.ContainsKey("data") ? row["data"].ToString() : null;
                if (!string.IsNullOrEmpty(data))
                {
                  ret[znamkaID] = data;
                }
              }
            }
          }
        }
        return ret;
      }
      else
      {
          return null;
      }
    }
    
    /// <summary>
    /// Looks up by bare id only, so the provider is ignored; returns null for a null or unknown
    /// table or an id not loaded.
    /// </summary>
    public Dictionary<string, Object> FindRow(string table, int RowID)
    {
      if (table == null)
        return null;

      if (m_simpleID2rowCache == null || !m_simpleID2rowCache.ContainsKey(table))
        return null;


      var tab = m_simpleID2rowCache[table];

      var key = RowID.ToString();
      if (!tab.ContainsKey(key))
        return null;

      return tab[key];
    }

    public bool ExistujeZnamkyUdalost(int ZnamkyUdalostID)
    {
      return FindRow("udalosti", ZnamkyUdalostID) != null;
    }

    /// <summary>
    /// Returns DateTime.MinValue when the grade is unknown, has no "datum", or the text does not
    /// parse.
    /// </summary>
    public DateTime GetZnamkaDatum(int ZnamkaID)
    {
      Dictionary<string, Object> row = FindRow("znamky", ZnamkaID);
      if (row == null)
        return DateTime.MinValue;
      if (row.ContainsKey("datum"))
        return MainTools.Tools.ParseDateTime(row["datum"].ToString(), DateTime.MinValue);
      return DateTime.MinValue;
    }
    
    /// <summary>
    /// Returns null until FillDataSet has filled the cache for this instance.
    /// </summary>
    public ZnamkaMesiac GetZnamkaMesiac(int StudentID, int PredmetID, string Mesiac)
    {
      string index = ZnamkyIndex(StudentID, PredmetID, Mesiac);
      if (m_znamkyZwebu == null || !m_znamkyZwebu.ContainsKey(index))
        return null;
      return m_znamkyZwebu[index];
    }

    public bool GetModifiedFlag()
    {
      return m_bModifiedFlag;
    }

    /// <summary>
    /// ResaveData calls this after loading the old file, so the flag then reflects only rows from
    /// the new payload.
    /// </summary>
    public void ClearModifiedFlag()
    {
      m_bModifiedFlag = false; ;
    }

    /// <summary>
    /// Produces the same {table: [rows]} shape that Nacitaj reads, so a saved string can be loaded
    /// back; row order follows dictionary enumeration.
    /// </summary>
    public string SaveString()
    {
      Dictionary<string, Object> save = new Dictionary<string, Object>();

      var tabmen = m_data.Keys;
      foreach (string str in tabmen)
      {
        ArrayList arr = new ArrayList();
        Dictionary<string, Dictionary<string, Object> > tab = m_data[str];
        foreach (Dictionary<string, Object> row in tab.Values)
        {
          arr.Add(row);
        }
        save[str] = arr;
      }
      
      string ret = fastJSON.JSONSerializer.ToJSON(save);

      return ret;
    }

    /// <summary>
    /// The year is appended to the directory string with no separator added, so YearID 7 gives dir
    /// + "data7.dat".
    /// </summary>
    public static string DataFile(int YearID)
    {
      string dir = MainTools.Tools.GetCymezaZnamkyDir();
      string file = dir + "data" + YearID + ".dat";
      return file;
    }
    public static string StampFile(int YearID)
    {
      string dir = MainTools.Tools.GetCymezaZnamkyDir();
      string file = dir + "stamp" + YearID + ".txt";
      return file;
    }
    
    /// <summary>
    /// Returns the stamp text, or null when no stamp file exists for the year.
    /// </summary>
    public static string GetStamp(int YearID)
    {
      string stampFile = StampFile(YearID);
      if (stampFile != null && System.IO.File.Exists(stampFile))
      {
        string stamp = System.Text.Encoding.UTF8.GetString(MainTools.Tools.ReadFile(stampFile));
        return stamp;
      }
      return null;
    }    
    
    /// <summary>
    /// Order matters: the old file is loaded first so rows from the new payload overwrite it, then
    /// the flag is cleared, then the payload is merged. Empty stamp or data does nothing, and
    /// invalid base64 throws FormatException.
    /// </summary>
    public static void ResaveData(int YearID, string znamkydatastamp, string znamkydata, string prevznamkydatastamp)
    {
      if (string.IsNullOrEmpty(znamkydatastamp) || string.IsNullOrEmpty(znamkydata))
        return;

      byte[] dataBin = Convert.FromBase64String(znamkydata);
      if (dataBin == null)
        return;

      string dir = MainTools.Tools.GetCymezaZnamkyDir();
      if (!System.IO.Directory.Exists(dir))
        System.IO.Directory.CreateDirectory(dir);

      string dataFile = DataFile(YearID);
      string stampFile = StampFile(YearID);

      CymezaZnamkyData data = new CymezaZnamkyData();

      if (System.IO.File.Exists(dataFile))
      {
        byte[] dataOldBin = MainTools.Tools.ReadFile(dataFile);
        dataOldBin = MainTools.Tools.XorUnzip(dataOldBin, 105);
        bool ok = data.Nacitaj(System.Text.Encoding.UTF8.GetString(dataOldBin));
        // If the old file reports a failed load while the caller had a previous stamp, the stamp
        // file is removed and nothing is written, so GetStamp then returns null.
        if (!ok && !string.IsNullOrEmpty(prevznamkydatastamp))
        {
          if (System.IO.File.Exists(stampFile))
            System.IO.File.Delete(stampFile);
          return;
        }
        data.ClearModifiedFlag();
      }

      bool okNew = data.Nacitaj(System.Text.Encoding.UTF8.GetString(dataBin));
      if (!okNew)
        return;

      // The flag is true only if the payload contained at least one row; an empty payload leaves
      // the data file as it was but still writes the new stamp.
      if (data.GetModifiedFlag())
      {
        string saveString = data.SaveString();
        if (string.IsNullOrEmpty(saveString))
          return;

        // The stamp is deleted before the data file is rewritten and recreated only afterwards, so
        // a failure in between leaves no stamp beside partly written data.
        if (System.IO.File.Exists(stampFile))
          System.IO.File.Delete(stampFile);
        MainTools.Tools.WriteFile(dataFile, MainTools.Tools.XorZip(System.Text.Encoding.UTF8.GetBytes(saveString), 105));
      }

      MainTools.Tools.WriteFile(stampFile, System.Text.Encoding.UTF8.GetBytes(znamkydatastamp));
    }

    /// <summary>
    /// Student 12, subject 3, month "V1" gives "12#3#V1".
    /// </summary>
    public static string ZnamkyIndex(int StudentID, int PredmetID, string Mesiac)
    {
      return StudentID.ToString() + "#" + PredmetID + "#" + Mesiac;
    }


    /// <summary>
    /// Copies loaded rows into the DataSet: ibaTabulka null fills both tables, "Znamky" or
    /// "ZnamkyUdalost" fills just one. Nacitaj must have run first. Returns true when at least one
    /// row was added or updated.
    /// </summary>
    private bool FillDataSet(MainForm m_Form, string ibaTabulka, bool polrocneZnamkyDoMesiacov)
    {

      // ULOZ ZNAMKY
      int pocet = 0;

      // znamky

      if (ibaTabulka == null || ibaTabulka == "Znamky")
      {

        // An empty table is used if the loaded data has no "znamky" table.
        var tab = m_data.ContainsKey("znamky") ? m_data["znamky"] : new Dictionary<string, Dictionary<string, Object>>();

        bool zmenene = false;
        foreach (Dictionary<string, Object> row in tab.Values)
        {
          // Rows lacking any required field are skipped without notice.
          if (row.ContainsKey("PredmetID") &&
              row.ContainsKey("StudentID") &&
              row.ContainsKey("ZnamkaID") &&
              row.ContainsKey("provider") &&
              row.ContainsKey("Mesiac") &&
              row.ContainsKey("data"))
          {
            // A "stav" of "d" marks a deleted row, which is never copied.
            if (row.ContainsKey("stav") && row["stav"].ToString() == "d")
              continue;

            int PredmetID = MainTools.Tools.StrToInt(row["PredmetID"], 0);
            int StudentID = MainTools.Tools.StrToInt(row["StudentID"], 0);
            int UdalostID = row.ContainsKey("UdalostID") ? MainTools.Tools.StrToInt(row["UdalostID"].ToString(), 0) : 0;
            int ZnamkaID = MainTools.Tools.StrToInt(row["ZnamkaID"], 0);
            // Missing or unparsable ids become 0 through the default and the row is skipped.
            if (PredmetID == 0 || StudentID == 0 || ZnamkaID == 0)
              continue;
            string mesiac = row["Mesiac"].ToString();
            if (mesiac == "P")
              continue;
            string data = row["data"].ToString();

            // zapamataj si do cache zo webu
            string cachekey = ZnamkyIndex(StudentID, PredmetID, mesiac);
            // Every accepted grade goes into the month cache, including ones already in the
            // DataSet and those later skipped by the V1/V2 check.
            ZnamkaMesiac cacherow = null;
            if (m_znamkyZwebu.ContainsKey(cachekey))
            {
              cacherow = m_znamkyZwebu[cachekey];
            }
            else
            {
              cacherow = new ZnamkaMesiac("");
              m_znamkyZwebu[cachekey] = cacherow;
            }
            cacherow.PridajZnamku(UdalostID, data, ZnamkaID);

            // There is one DataSet row per subject, student and current year; creating it counts
            // as a change.
            var dsrow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(PredmetID, StudentID, m_Form.m_CurrentYear);
            if (dsrow == null)
            {

              dsrow = m_Form.GetDataSet().Znamky.NewZnamkyRow();
              dsrow.StudentID = StudentID;
              dsrow.YearID = m_Form.m_CurrentYear;
              dsrow.PredmetID = PredmetID;

              m_Form.GetDataSet().Znamky.AddZnamkyRow(dsrow);
              pocet++;
              zmenene = true;
            }

            // V1 and V2 are filled only when the cell is still empty, checked with the month
            // before any P1/P2 remapping; other months are always considered.
            if (!(mesiac == "V1" || mesiac == "V2") || dsrow[mesiac].ToString() == "")
            {


              // With the option on, a half-year grade is moved to a month by comparing the "datum"
              // string against "year-month" prefixes: P1 before rok-10 goes to mesiac9, before
              // rok-11 to mesiac10, and so on up to mesiac1 from (rok+1)-01 on. P2 runs from
              // mesiac2 to mesiac6 in the same way. Without "datum" it stays P1 or P2.
              if (polrocneZnamkyDoMesiacov && (mesiac == "P1" || mesiac == "P2"))
              {
                if (row.ContainsKey("datum"))
                {
                  int rok = m_Form.m_CurrentYear;
                  string datum = row["datum"].ToString();
                  if (mesiac == "P1")
                  {
                    if (datum.CompareTo(rok + "-10") < 0)
                      mesiac = "mesiac9";
                    else if (datum.CompareTo(rok + "-11") < 0)
                      mesiac = "mesiac10";
                    else if (datum.CompareTo(rok + "-12") < 0)
                      mesiac = "mesiac11";
                    else if (datum.CompareTo((rok + 1) + "-01") < 0)
                      mesiac = "mesiac12";
                    else
                      mesiac = "mesiac1";
                  }
                  else if (mesiac == "P2")
                  {
                    if (datum.CompareTo((rok + 1) + "-03") < 0)
                      mesiac = "mesiac2";
                    else if (datum.CompareTo((rok + 1) + "-04") < 0)
                      mesiac = "mesiac3";
                    else if (datum.CompareTo((rok + 1) + "-05") < 0)
                      mesiac = "mesiac4";
                    else if (datum.CompareTo((rok + 1) + "-06") < 0)
                      mesiac = "mesiac5";
                    else
                      mesiac = "mesiac6";
                  }

                }
              }


              var zn = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, dsrow, mesiac);
              // A grade is added only if its ZnamkaID is not yet in that cell, so repeated fills
              // do not duplicate grades.
              if (string.IsNullOrEmpty(zn.ZnamkaPodlaID(ZnamkaID)))
              {
                zn.PridajZnamku(UdalostID, data, ZnamkaID);
                zn.UlozZnamkuAjExtra(m_Form, dsrow, mesiac);
                pocet++;
                zmenene = true;

                if (row.ContainsKey("datum"))
                {
                  DateTime datum = MainTools.Tools.ParseDateTime(row["datum"].ToString(), DateTime.MinValue);
                  if (datum != DateTime.MinValue)
                  {
                    // p_zmena keeps the latest grade date seen for the row.
                    if (dsrow.Isp_zmenaNull() || datum.CompareTo(dsrow.p_zmena) > 0)
                      dsrow.p_zmena = datum;
                  }
                }

              }
            }
          }
        }

        // Only when something changed are the fill-info entries for Znamky and ZnamkyExtra
        // touched.
        if (zmenene)
        {
          m_Form.m_DataManag.m_tablesFillInfo.ZakazUpdate("Znamky");
          m_Form.m_DataManag.m_tablesFillInfo.ZakazUpdate("ZnamkyExtra");
          m_Form.m_DataManag.m_tablesFillInfo.InvalidujFill("Znamky");
          m_Form.m_DataManag.m_tablesFillInfo.InvalidujFill("ZnamkyExtra");
        }
      }



      // ULOZ UDALOSTI

      if (ibaTabulka == null || ibaTabulka == "ZnamkyUdalost")
      {

        // An empty table is used if the loaded data has no "udalosti" table.
        var tab = m_data.ContainsKey("udalosti") ? m_data["udalosti"] : new Dictionary<string, Dictionary<string, Object>>();
        bool zmenene = false;

        foreach (Dictionary<string, Object> row in tab.Values)
        {
          if (row.ContainsKey("UdalostID") &&
              row.ContainsKey("provider") &&
              row.ContainsKey("Mesiac") &&
              row.ContainsKey("p_meno"))

          {
            if (row.ContainsKey("stav") && row["stav"].ToString() == "d")
              continue;

            // An id that is missing or does not parse becomes 0 and the event is skipped.
            int UdalostID = MainTools.Tools.StrToInt(row["UdalostID"].ToString(), 0);
            if (UdalostID == 0)
              continue;
            var dsrow = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(UdalostID);
            bool nove = false;
            if (dsrow == null)
            {
              dsrow = m_Form.GetDataSet().ZnamkyUdalost.NewZnamkyUdalostRow();
              dsrow.UdalostID = UdalostID;
              nove = true;
            }

            // Mesiac and p_meno are always overwritten; optional fields are set only when present
            // and non-empty, so absent ones keep earlier values. Unparsable p_vaha becomes 20.0
            // and p_typ_udalosti becomes 1.
            dsrow.Mesiac = row["Mesiac"].ToString();
            dsrow.p_meno = row["p_meno"].ToString();
            if (row.ContainsKey("p_farba") &&
                row["p_farba"] != null && row["p_farba"].ToString() != "")
              dsrow.p_farba = row["p_farba"].ToString();
            if (row.ContainsKey("p_vaha") &&
               row["p_vaha"] != null && row["p_vaha"].ToString() != "")
              dsrow.p_vaha = MainTools.Tools.StrToDouble(row["p_vaha"].ToString(), 20.0);
            if (row.ContainsKey("p_najskor_priemer") &&
               row["p_najskor_priemer"] != null && row["p_najskor_priemer"].ToString() != "")
              dsrow.p_najskor_priemer = MainTools.Tools.StrToInt(row["p_najskor_priemer"].ToString(), 0);
            if (row.ContainsKey("p_typ_udalosti") &&
               row["p_typ_udalosti"] != null && row["p_typ_udalosti"].ToString() != "")
              dsrow.p_typ_udalosti = MainTools.Tools.StrToInt(row["p_typ_udalosti"].ToString(), 1);

            if (row.ContainsKey("TriedaID") &&
               row["TriedaID"] != null && row["TriedaID"].ToString() != "")
              dsrow.TriedaID = MainTools.Tools.StrToInt(row["TriedaID"].ToString(), 0);

            if (row.ContainsKey("PredmetID") &&
               row["PredmetID"] != null && row["PredmetID"].ToString() != "")
              dsrow.PredmetID = MainTools.Tools.StrToInt(row["PredmetID"].ToString(), 0);

            if (row.ContainsKey("UcitelID") &&
               row["UcitelID"] != null && row["UcitelID"].ToString() != "")
              dsrow.UcitelID = MainTools.Tools.StrToInt(row["UcitelID"].ToString(), 0);

            dsrow.YearID = m_Form.m_CurrentYear;

            if (nove)
            {
              // A new row is added to the table only after all its fields are set.
              m_Form.GetDataSet().ZnamkyUdalost.AddZnamkyUdalostRow(dsrow);
            }

            // Every accepted event counts as a change even when its values did not differ, so any
            // non-deleted event makes the method return true.
            pocet++;
            zmenene = true;
          }
        }

        if (zmenene)
        {
          m_Form.m_DataManag.m_tablesFillInfo.ZakazUpdate("ZnamkyUdalost");
          m_Form.m_DataManag.m_tablesFillInfo.InvalidujFill("ZnamkyUdalost");
        }
      }
      return pocet > 0;
    }

    /// <summary>
    /// Returns null when the data file is missing, the load reports failure, or the fill changed
    /// nothing, so callers cannot tell these apart. Otherwise the instance returned carries the
    /// month cache that GetZnamkaMesiac reads.
    /// </summary>
    public static CymezaZnamkyData FillData(MainForm m_Form, string ibaTabulka, bool polrocneZnamkyDoMesiacov)
    {
      CymezaZnamkyData data = new CymezaZnamkyData();

      string dataFile = DataFile(m_Form.m_CurrentYear);
      if (!System.IO.File.Exists(dataFile))
        return null;

      string text = System.Text.Encoding.UTF8.GetString(MainTools.Tools.XorUnzip(MainTools.Tools.ReadFile(dataFile), 105));
      bool ok = data.Nacitaj(text);
      if (!ok)
        return null;

      ok = data.FillDataSet(m_Form, ibaTabulka, polrocneZnamkyDoMesiacov);
      if (!ok)
        return null;
      return data;
    }
    
    
    
  }
}
