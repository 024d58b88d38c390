/*
 * Describes the columns of one table and loads code-list data into a DataSet from a
 * semicolon-separated file. ColumnDef holds a column's table, name, caption, format string and a
 * bit set of Settings flags; its boolean properties combine those flags with format prefixes.
 * TableColumnDef collects ColumnDefs in a Hashtable by column name and in an ArrayList in
 * insertion order, and remembers the first "ID"-format column. PripravDataSetTable creates or
 * returns the DataTable, and FillDataSetCiselnik calls it before adding rows. Ciselnik must be set
 * before FillDataSetCiselnik, because it names the file to read.
 */
using System;
using System.Text;
using System.Collections;
using MainTools;
using System.Data;
using System.Windows.Forms;

namespace agenda2
{
  public class ColumnDef
  {
    /// <summary>
    /// Each flag is a distinct power of two, so flags combine bitwise: for example HROMADNE |
    /// NIE_GRID stores 9.
    /// </summary>
    public enum Settings
    {
      HROMADNE = 1,
      KODOVAT = 2,
      NIE_PROPERTY = 4,
      NIE_GRID = 8,
      NIE_IMPORT = 16,
      NIE_KOPIROVAT = 32,
      ANO_IMPORT = 64,
      ANO_PROPERTY = 128
    }

    string m_tabulka;
    string m_stlpec;
    string m_caption;
    string m_format;
    int m_settings;

    bool m_automaticky;

    int m_cbColumnWidth;

    public ColumnDef(string tabulka, string stlpec, string caption, string format)
    {
      m_tabulka = tabulka;
      m_stlpec = stlpec;
      m_caption = caption;
      m_format = format;
      // With no flags set, every NIE_ check passes. For example, StlpecGrid is true and Hromadne
      // is false.
      m_settings=0;
    }

    public ColumnDef(string tabulka, string stlpec, string caption, string format, Settings settings)
    {
      m_tabulka = tabulka;
      m_stlpec = stlpec;
      m_caption = caption;
      m_format = format;
      m_settings = (int)settings;
    }

    public bool Automaticky {
      set {
        m_automaticky = value;
      }
      get {
        return m_automaticky;
      }
    }

    public int CBColumnWidth
    {
      set
      {
        m_cbColumnWidth = value;
      }
      get
      {
        return m_cbColumnWidth;
      }
    }

    public string Tabulka { get { return m_tabulka; } }
    public string Stlpec { get { return m_stlpec; } }
    public string Caption { get { return m_caption; } set { m_caption = value; } }
    public string Format { get { return m_format; } }
    public bool Hromadne { get { return (m_settings & (int)Settings.HROMADNE)!=0; } }
    public bool Kodovat { get { return (m_settings & (int)Settings.KODOVAT) != 0; } }
    public bool Kopirovat { 
      get {
        // A null format skips the prefix check, and the NIE_KOPIROVAT flag alone decides.
        if (m_format!=null) {
          if (m_format.StartsWith("ID") || m_format.StartsWith("Unbound")) // ostatne nie su aj tak updatovatelne, iba ak cez Obycajny Stlpec
            return false;
        }
        return (m_settings & Convert.ToInt32(Settings.NIE_KOPIROVAT))==0; } 
    }
    public bool ZoznamProperty {
      get {
        // This reads m_format with no null check. An Unbound column is listed only with
        // ANO_PROPERTY, and even then NIE_PROPERTY below can still hide it.
        if (m_format.StartsWith("Unbound") && (m_settings & Convert.ToInt32(Settings.ANO_PROPERTY))==0)
          return false;

        return (m_settings & (int)Settings.NIE_PROPERTY) == 0;     
      }
    }
    public bool StlpecGrid { get { return (m_settings & (int)Settings.NIE_GRID) == 0; } }
    public bool Importovat { get {
        // ANO_IMPORT overrides both the Unbound rule and NIE_IMPORT: settings 64 | 16 = 80 still
        // returns true.
        if ((m_settings & Convert.ToInt32(Settings.ANO_IMPORT)) != 0)
          return true;

        if (m_format.StartsWith("Unbound"))
          return false;

        return (m_settings & (int)Settings.NIE_IMPORT) == 0; 
      } 
    }
  }
  public class TableColumnDef
  {
    string m_tabulka;
    string m_nazov;
    /// <summary>
    /// Holds the first column added whose format is exactly "ID", other than YearID and Kopia.
    /// </summary>
    ColumnDef columnID=null;
    Hashtable m_columns=new Hashtable();
    ArrayList m_columnList=new ArrayList();  // aby sme zachovali poradie stlpcov

    bool m_automatickaTabulka;

    string m_ciselnik;

    public TableColumnDef(string tabulka, string nazov) 
    {
      m_tabulka = tabulka;
      m_nazov = nazov;
    }

    public void Pridaj(ColumnDef cd) {
      // A column for another table is reported and not stored in either collection.
      if (cd.Tabulka != m_tabulka) {
        evberaMessageBox.Show("Zlá tabuľka pre stĺpec", "evbeRa Agenda - Chybové hlásenie");
        return;
      }
      // A repeated column name replaces the Hashtable entry but is appended to the list again, so
      // Count includes duplicates.
      m_columns[cd.Stlpec]=cd;
      m_columnList.Add(cd);

      if (cd.Format=="ID" && cd.Stlpec!="YearID" && cd.Stlpec!="Kopia") {
        // A second ID column is already stored in both collections; only columnID keeps pointing
        // at the first one.
        if (columnID!=null) {
          evberaMessageBox.Show("Tabuľka " + m_tabulka + " má viac ID stĺpcov", "evbeRa Agenda - Chybové hlásenie");
          return;
        }

        columnID=cd;
      }
    }

    public bool AutomatickaTabulka {
      set {
        m_automatickaTabulka=value;
      }
      get {
        return m_automatickaTabulka;
      }
    }

    public string Ciselnik {
      set {
        m_ciselnik=value;
      }
    }

    public string Tabulka { get { return m_tabulka; } }
    public string Nazov { get { return m_nazov; } }

    public ColumnDef Stlpec(string stlpec) {
      // The null guard is needed because the Hashtable indexer throws on a null key; an unknown
      // name returns null.
      if (stlpec==null)
        return null;

      return (ColumnDef) m_columns[stlpec];
    }
    public int Count { get { return m_columnList.Count;} }
    public ColumnDef Get(int index) { return (ColumnDef) m_columnList[index]; }

    public ColumnDef ColumnID { get { return columnID; } }

    public DataTable PripravDataSetTable(MainDataSet ds) {
      DataTable dt=null;

      // An existing table is returned unchanged, and its columns are not checked against these
      // definitions.
      if (!ds.Tables.Contains(m_tabulka)) {
        dt=ds.Tables.Add(m_tabulka);

        for (int i=0;i<Count;i++) {
          ColumnDef cd=Get(i);
          DataColumn colIdentif=dt.Columns.Add(cd.Stlpec);

          // The first matching format check decides the type. A format matching none keeps
          // DataColumn's default string type.
          if (DataDef.IsFormatDatum(cd.Format)) {
            colIdentif.DataType=typeof(DateTime);
          }
          else if (DataDef.IsFormatNumber(cd.Format)) {
            colIdentif.DataType=typeof(int);
          }
          else if (DataDef.IsFormatString(cd.Format)) {
            colIdentif.DataType=typeof(string);
          }
          else if (DataDef.IsFormatCombo(cd.Format)) {
            colIdentif.DataType=typeof(int);
          }
        }
      }
      else {
        dt=ds.Tables[m_tabulka];
      }

      return dt;
    }
    
    public void FillDataSetCiselnik(MainDataSet ds) {

      DataTable dt=this.PripravDataSetTable(ds);
      if (dt==null)
        return;

      // The table is loaded once: any existing rows mean it was already filled.
      if (ds.Tables[m_tabulka].Rows.Count>0)
        return;

      byte[] databs= Tools.ReadFile(Tools.GetCiselnikyFile(m_ciselnik));
        
      // UTF-8 nevykazuje chybu pre zle znaky
      string s=Tools.BytesToString(databs, System.Text.Encoding.GetEncoding(1250));

      // Splitting CRLF text on both characters leaves empty entries between them; the blank-line
      // check below skips these.
      string[] lines=s.Split('\r', '\n');

      string[] hlavicka=null;
        
      foreach (string line in lines) {
        if (line.Trim()=="")
          continue;

        string[] values=MainTools.Tools.SplitCSVLine(line, ';', true);
        if (values==null || values.Length==0)
          continue;

        // The first non-empty line is the header, and the values of later lines are mapped to the
        // columns it names, by position.
        if (hlavicka==null) {
          hlavicka=values;
          continue;
        }

        DataRow Row=dt.NewRow();

        int i;
        for (i=0; i<values.Length; i++) {
          // Values beyond the header are dropped, and missing trailing values leave those fields
          // unset.
          if (hlavicka.Length<=i)
            break;

          // Header names must match columns created in PripravDataSetTable, because the column is
          // looked up by name here.
          if (dt.Columns[hlavicka[i]].DataType==typeof(int)) {
            Row[hlavicka[i]]=Tools.StrToInt(values[i], 0);
          }
          else {
            Row[hlavicka[i]]=values[i];
          }
        }

        dt.Rows.Add(Row);
      }

    }
  }
}
