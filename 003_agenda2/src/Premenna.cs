/*
 * Models a report variable as a key, a value, a color type and an explicit order, and resolves the
 * variables named in a report archive. ParseReportPremenne scans <ask ...>Key</ask> tags, and
 * GetPremenna turns each key into a Red or Green variable when the data manager returns an ask
 * value for it, or into a White one whose value comes from the static Cache or the Premenne table.
 * Save writes White values back, and the Cache is shared by every instance and type until
 * ClearCache. UsporiadajPremenne orders the result, and SavePremenneXML and ParsePremenne carry a
 * dictionary through data/prem XML.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using MainTools;


namespace agenda2
  {
  public class Premenna : IComparable
    {
    /// <summary>
    /// Maps a key to a Premenna instance, not to a copy of its value; Load and Save fill it for
    /// White keys, GetPremenna and SaveGreen for Green ones.
    /// </summary>
    static public Hashtable Cache = new Hashtable();

    /// <summary>
    /// Keys that IsGreen accepts; matching is exact and case-sensitive, which is why both spellings
    /// of the director entry are listed.
    /// </summary>
    public readonly static string[] GreenPremenne = new string[] {
      "Dátum dnes",
      "Dátum dnes slovom",
      "Dátum dnes maďarsky",
      "Dátum dnes maďarsky bez bodky",
      "Školský rok",
      "Vybraná trieda",
      "Vybraný rozsah",
      "Školský rok 1. polrok",
      "Školský rok 2. polrok",
      "Školský rok 1. polrok posledná cifra",
      "Školský rok 2. polrok posledná cifra",
      "Školský rok budúci",
      "Školský rok minulý",
      "Školský rok prijímací",
      "1.polrok dátum odovzdania vysvedčenia",
      "2.polrok dátum odovzdania vysvedčenia",
      "1.polrok dátum odovzdania vysvedčeniaALT",
      "2.polrok dátum odovzdania vysvedčeniaALT",
      "CymeZa",
      "Meniny dnes",
      "Meniny zajtra",
      "Meniny pozajtra",
      "Meniny popozajtra",
      "Narodeniny dnes",
      "Narodeniny zajtra",
      "Narodeniny pozajtra",
      "Narodeniny popozajtra",
      "riaditeľ v rode",
      "Riaditeľ v rode",
      "rozhodol v rode",
      "Mena",
    };

    /// <summary>
    /// Keys ParseReportPremenne skips, so they never reach GetPremenna or the returned dictionary.
    /// </summary>
    private readonly static string[] IgnoreAskValues = new string[] {
      "riadok",
      "riadokGlobal",
      "strana",
      "počet strán",
      "Vybraná trieda",
      "Vybraný rozsah",
      "DokumentID",
    };

    public string Key;
    public string Value;
    public agenda2.PremennaType Type;
    /// <summary>
    /// Zero means no explicit order; ComparePoradie puts every positive value ahead of all zeros,
    /// smallest first.
    /// </summary>
    public int Poradie;

    /// <summary>
    /// Typy premennej pod menom triedy (Premenna.PremennaType.value je hodnota zadavana pouzivatelom,
    /// teda biela premenna).
    /// </summary>
    public static class PremennaType
      {
      public const agenda2.PremennaType White = agenda2.PremennaType.White;
      public const agenda2.PremennaType Green = agenda2.PremennaType.Green;
      public const agenda2.PremennaType Red = agenda2.PremennaType.Red;
      public const agenda2.PremennaType Yellow = agenda2.PremennaType.Yellow;
      public const agenda2.PremennaType value = agenda2.PremennaType.White;
      }

    public Premenna(string Key, string Value, agenda2.PremennaType Type, int poradie)
      {
      this.Key = Key;
      this.Value = Value;
      this.Type = Type;
      this.Poradie = poradie;
      }

    public Premenna(string Key, agenda2.PremennaType Type)
      {
      this.Key = Key;
      this.Value = null;
      this.Type = Type;
      this.Poradie = 0;
      }

    /// <summary>
    /// Defaults to White, the only type Load, Save and LoadPremenneFromDB accept; Value stays null
    /// until Load.
    /// </summary>
    public Premenna(string Key, int poradie)
      {
      this.Key = Key;
      this.Value = null;
      this.Type = PremennaType.White;
      this.Poradie = poradie;
      }

    /// <summary>
    /// Rebuilds a variable written by AddXmlSubNode. Only the typ texts Green and Red map to their
    /// types; Yellow and anything else become White. A missing key, val or typ attribute makes the
    /// indexer return null and .Value throw, while por is optional and defaults to 0.
    /// </summary>
    public Premenna(XmlNode prem)
      {
      Key = prem.Attributes["key"].Value;
      Value = prem.Attributes["val"].Value;
      string xTyp = prem.Attributes["typ"].Value;

      if (xTyp == "Green")
        {
        Type = PremennaType.Green;
        }
      else if (xTyp == "Red")
        {
        Type = PremennaType.Red;
        }
      else
        {
        Type = PremennaType.White;
        }

      if (prem.Attributes["por"] != null)
        {
        Poradie = Tools.StrToInt(prem.Attributes["por"].Value, 0);
        }
      else
        {
        Poradie = 0;
        }
      }

    /// <summary>
    /// Writes the four attributes the XmlNode constructor reads; typ uses the enum name, so Green
    /// and Red round-trip while Yellow is read back as White.
    /// </summary>
    public void AddXmlSubNode(XmlDocument xmlDoc, XmlNode root)
      {
      XmlNode prem = XMLTools.AddSubNode(xmlDoc, root, "prem");
      XMLTools.AddAttribute(xmlDoc, prem, "key", Key);
      XMLTools.AddAttribute(xmlDoc, prem, "val", Value);
      XMLTools.AddAttribute(xmlDoc, prem, "typ", Type.ToString());
      XMLTools.AddAttribute(xmlDoc, prem, "por", Poradie.ToString());
      }
    
    public override string ToString()
      {
      return Key.ToString();
      }

    /// <summary>
    /// Green and Red get light tints; White, Yellow and any other type fall through to plain white.
    /// </summary>
    public Color Color()
      {
      Color cGreen = System.Drawing.Color.FromArgb(230, 250, 230);
      Color cRed = System.Drawing.Color.FromArgb(250, 230, 230);

      switch (Type)
        {
        case PremennaType.White:
          return System.Drawing.Color.White;

        case PremennaType.Green:
          return cGreen;

        case PremennaType.Red:
          return cRed;

        default:
          return System.Drawing.Color.White;
        }
      }

    /// <summary>
    /// Returns this key's rows newest p_pouzite_datum first, which Load relies on to pick the
    /// latest value. Single quotes are doubled so the key stays inside the Select literal, e.g. a'b
    /// becomes p_kluc ='a''b'.
    /// </summary>
    public MainDataSet.PremenneRow[] LoadPremenneFromDB(MainForm m_Form)
      {
      if (Type != PremennaType.White)
        {
        throw new System.Exception("Musi byt biela");
        }

      string kluc = Key == null ? Key : Key.Replace("'", "''");
      return (MainDataSet.PremenneRow[])m_Form.GetNonPrintDataSet().Premenne.Select("p_kluc ='" + kluc + "'", "p_pouzite_datum DESC");
      }

    /// <summary>
    /// Takes the value from Cache when the key is there; otherwise the first row with a non-null
    /// p_hodnota, the most recently used one, becomes Value and this instance is cached. When no
    /// row has a value, Value becomes null and nothing is cached, so the next Load queries the
    /// table again.
    /// </summary>
    public void Load(MainForm m_Form)
      {
      if (Type != PremennaType.White)
        {
        throw new System.Exception("Musi byt biela");
        }

      if (Cache.ContainsKey(Key))
        {
        this.Value = ((Premenna)Cache[Key]).Value;
        return;
        }

      MainDataSet.PremenneRow[] rows = LoadPremenneFromDB(m_Form);

      foreach (MainDataSet.PremenneRow row in rows)
        {
        if (!row.Isp_hodnotaNull())
          {
          this.Value = row.p_hodnota;
          Cache.Add(Key, this);
          return;
          }
        }
      
      this.Value = null;
      }

    /// <summary>
    /// Records Value as used: the first row already holding the same value gets its count raised
    /// and its date set to now, otherwise a new row with count 1 and a fresh ID is added. The new
    /// date puts that value first in LoadPremenneFromDB's order, and the cache is pointed at this
    /// instance so later Load calls return it without a query.
    /// </summary>
    public void Save(MainForm m_Form)
      {
      if (Type != PremennaType.White)
        {
        throw new System.Exception("Musi byt biela");
        }

      MainDataSet.PremenneRow[] rows = LoadPremenneFromDB(m_Form);

      bool exists = false;
      foreach (MainDataSet.PremenneRow row in rows)
        {
        if (!row.Isp_hodnotaNull() &&
          row.p_hodnota == Value)
          {
          row.p_pouzite_pocet = row.p_pouzite_pocet + 1;
          row.p_pouzite_datum = Tools.DateTimeDB(DateTime.Now);
          exists = true;
          break;
          }
        }

      if (!exists)
        {
        MainDataSet.PremenneRow row = m_Form.GetNonPrintDataSet().Premenne.NewPremenneRow();
        row.p_kluc = Key;
        row.p_hodnota = Value;
        row.p_pouzite_pocet = 1;
        row.p_pouzite_datum = Tools.DateTimeDB(DateTime.Now);
        row.ID = m_Form.m_DataManag.GetNewID();

        m_Form.GetNonPrintDataSet().Premenne.AddPremenneRow(row);
        }

      if (Cache.ContainsKey(Key))
        {
        Cache[Key] = this;
        }
      else
        {
        Cache.Add(Key, this);
        }
      }

    /// <summary>
    /// Only replaces the cached instance for a Green key; nothing reaches the table or the data
    /// manager.
    /// </summary>
    public void SaveGreen()
      {
      if (Type != PremennaType.Green)
        {
        throw new System.Exception("Musi byt zelena");
        }

      if (Cache.ContainsKey(Key))
        {
        Cache[Key] = this;
        }
      else
        {
        Cache.Add(Key, this);
        }
      }

    /// <summary>
    /// Red values go to the data manager through SetAskValue and are not cached.
    /// </summary>
    public void SaveRed(MainForm m_Form)
      {
      if (Type != PremennaType.Red)
        {
        throw new System.Exception("Musi byt cervena");
        }

      m_Form.m_DataManag.SetAskValue(Key, Value);
      }

    public static bool IsIgnored(string Key)
      {
      foreach (string s in IgnoreAskValues)
        {
        if (s == Key)
          {
          return true;
          }
        }

      return false;
      }

    public static Dictionary<string, Premenna> ParseReportPremenne(MainForm m_Form, string Archive)
      {
      string sArchive = Archive;
      Dictionary<string, Premenna> premenne = ParseReportPremenne(m_Form, ref sArchive, false);
      return premenne;
      }

    /// <summary>
    /// Returns the archive with the attribute text removed from every ask tag; no variables are
    /// looked up in this mode.
    /// </summary>
    public static string ParseReportPremenneArchive(MainForm m_Form, string Archive)
      {
      string sArchive = Archive;
      ParseReportPremenne(m_Form, ref sArchive, true);
      return sArchive;
      }
    
    /// <summary>
    /// Each pass takes the next &lt;ask, the first &gt; after it and the first &lt;/ask&gt; after
    /// that; the scan stops at the first tag missing either end. In collect mode each non-ignored
    /// key is resolved once, so a repeated key keeps the first tag's por. In archive mode the span
    /// between &lt;ask and &gt; is recorded and later cut out, so &lt;ask
    /// por="2"&gt;Meno&lt;/ask&gt; becomes &lt;ask&gt;Meno&lt;/ask&gt;.
    /// </summary>
    private static Dictionary<string, Premenna> ParseReportPremenne(MainForm m_Form, ref string Archive, bool vratArchive)
      {
      Dictionary<string, Premenna> premenne = new Dictionary<string,Premenna>();
      int startIndex = 0;
      int startIndex1;
      int endIndex;
      int endIndex1;
      string attrStr;
      List<int[]> vynechaneIndexy = new List<int[]>();


      for (;;)
        {
        startIndex1 = Archive.IndexOf("<ask", startIndex);
        if (startIndex1 < 0)
          {
          break;
          }

        endIndex = Archive.IndexOf(">", startIndex1 + "<ask".Length);
        if (endIndex < 0)
          {
          break;
          }

        endIndex1 = Archive.IndexOf("</ask>", endIndex + 1);
        if (endIndex1 < 0)
          {
          break;
          }


        int poradie = 0;
        int attrInd1 = startIndex1 + "<ask".Length;
        int attrInd2 = endIndex;
        attrStr = Archive.Substring(attrInd1, attrInd2 - attrInd1);

        if (attrStr != "")
          {
          // analyzujeme atribut por
          int porStartInd = attrStr.IndexOf("por=\"");
          if (porStartInd >= 0)
            {
            int porEndInd = attrStr.IndexOf("\"", porStartInd + "por=\"".Length);
            if (porEndInd >= 0)
              {
              // The value starts 5 characters after the match, the length of por=", and ends at
              // the next quote, so por="2" yields 2.
              poradie = Tools.StrToInt(attrStr.Substring(porStartInd + "por=\"".Length, porEndInd - (porStartInd + "por=\"".Length)), 0);
              }
            }

          if (vratArchive)
            {
            vynechaneIndexy.Add(new int[] { attrInd1, attrInd2 });
            }
          }

        if (!vratArchive)
          {
          int startIndex2 = endIndex + 1;
          string Key = Archive.Substring(startIndex2, endIndex1 - startIndex2);

          if (!IsIgnored(Key))
            {
            if (!premenne.ContainsKey(Key))
              {
              Premenna p = GetPremenna(m_Form, Key, poradie);
              premenne.Add(Key, p);
              }
            }
          }

        startIndex = endIndex1 + 1;
        }


      if (vynechaneIndexy.Count > 0)
        {
        if (vratArchive)
          {
          StringBuilder newArchiv = new StringBuilder();
          int lastCopiedIndex = 0;

          // Ranges were collected left to right and do not overlap, so copying the text before
          // each one and jumping to its end drops only the attributes; the > at range[1] is kept
          // because copying resumes at that index.
          foreach (int[] range in vynechaneIndexy)
            {
            if (range[0] - lastCopiedIndex > 0)
              {
              newArchiv.Append(Archive.Substring(lastCopiedIndex, range[0] - lastCopiedIndex));
              }
            lastCopiedIndex = range[1];
            }
          if (Archive.Length - lastCopiedIndex > 0)
            {
            newArchiv.Append(Archive.Substring(lastCopiedIndex, Archive.Length - lastCopiedIndex));
            }
          
          Archive = newArchiv.ToString();
          }
        }

      return premenne;
      }

    /// <summary>
    /// Orders by the Type enum, then positive Poradie before 0, ascending among positives, and by
    /// Key when orders tie or both are 0. For example a.Poradie 0 against b.Poradie 3 gives 1, so a
    /// sorts after b.
    /// </summary>
    public int ComparePoradie(Premenna b)
      {
      Premenna a = this;
      int compareTyp = a.Type.CompareTo(b.Type);
      if (compareTyp != 0)
        {
        return compareTyp;
        }

      if (a.Poradie == 0)
        {
        if (b.Poradie > 0)
          {
          return 1;
          }
        else
          {
          return a.Key.CompareTo(b.Key);
          }
        }
      else
        {
        if (b.Poradie == 0)
          {
          return -1;
          }
        else
          {
          if (a.Poradie != b.Poradie)
            {
            return a.Poradie - b.Poradie;
            }
          else
            {
            return a.Key.CompareTo(b.Key);
            }
          }
        }
      }

    /// <summary>
    /// Insertion sort that places each variable after the last entry not greater than it, so equal
    /// entries keep dictionary order. With orders 1 and 3 in the list, a new 2 is compared with 3
    /// (greater, step back), then with 1 (stop), and is inserted at index 1.
    /// </summary>
    public static List<Premenna> UsporiadajPremenne(Dictionary<string, Premenna> premenne)
      {
      List<Premenna> orderedPreemnne = new List<Premenna>();

      foreach (Premenna pren in premenne.Values)
        {
        int i = orderedPreemnne.Count;
        for (; i > 0; i--)
          {
          Premenna tmpPren = orderedPreemnne[i - 1];
          if (tmpPren.ComparePoradie(pren) <= 0)
            {
            break;
            }
          }

        if (i >= orderedPreemnne.Count)
          {
          orderedPreemnne.Add(pren);
          }
        else
          {
          orderedPreemnne.Insert(i, pren);
          }
        }

      return orderedPreemnne;
      }

    /// <summary>
    /// A null ask value yields a White variable filled by Load. Otherwise Green keys share one
    /// cached instance, so the first value and poradie cached for a key stay until SaveGreen or
    /// ClearCache; every other key gets a new Red variable on each call.
    /// </summary>
    public static Premenna GetPremenna(MainForm m_Form, string Key, int poradie)
      {
      string val = m_Form.m_DataManag.GetAskValue(Key, true, true);
      if (val == null)
        {
        Premenna p = new Premenna(Key, poradie);
        p.Load(m_Form);
        return p;
        }
      else
        {
        if (IsGreen(Key))
          {
          if (!Cache.ContainsKey(Key))
            {
            Cache.Add(Key, new Premenna(Key, val, PremennaType.Green, poradie));
            }
          return (Premenna)Cache[Key];
          }
        else
          {
          return new Premenna(Key, val, PremennaType.Red, poradie);
          }
        }
      }

    public static bool IsGreen(string Key)
      {
      foreach (string s in GreenPremenne)
        {
        if (Key == s)
          {
          return true;
          }
        }
      return false;
      }

    #region IComparable Members

    /// <summary>
    /// ComparePoradie already orders by type first, so the result equals its result. A non-Premenna
    /// argument throws ArgumentException; a null one fails the is test and then throws from
    /// obj.ToString().
    /// </summary>
    public int CompareTo(object obj)
      {
      if (obj is Premenna)
        {
        Premenna b = (Premenna)obj;
        int compareType = this.Type.CompareTo(b.Type);
        int compareOrder = this.ComparePoradie(b);

        if (compareType != 0)
          {
          return compareType;
          }

        return compareOrder;
        }

      throw new ArgumentException("Nemozes porovnavat s Premenna", obj.ToString());
      }

    #endregion


    public static void ClearCache()
      {
      Cache.Clear();
      }

    public static string SavePremenneXML(Dictionary<string, Premenna> premenne)
      {
      XmlDocument xmlDoc = new XmlDocument();
      XmlNode data = XMLTools.AddSubNode(xmlDoc, xmlDoc, "data");

      foreach (Premenna p in premenne.Values)
        {
        p.AddXmlSubNode(xmlDoc, data);
        }

      return XMLTools.XmlDocument2String(xmlDoc, Formatting.None);
      }

    /// <summary>
    /// Empty input yields null, not an empty dictionary. Only prem children of data are read, and a
    /// repeated key keeps its first entry.
    /// </summary>
    public static Dictionary<string, Premenna> ParsePremenne(string xml)
      {
      if (xml == "")
        {
        return null;
        }

      XmlDocument xmlDoc = new XmlDocument();
      xmlDoc.LoadXml(xml);

      XmlNode data = XMLTools.GetSubNode(xmlDoc, "data");
      Dictionary<string, Premenna> premenne = new Dictionary<string, Premenna>();

      foreach (XmlNode prem in data)
        {
        if (prem.Name == "prem")
          {
          Premenna p = new Premenna(prem);
          if (!premenne.ContainsKey(p.Key))
            {
            premenne.Add(p.Key, p);
            }
          }
        }

      return premenne;
      }
    }
  }
