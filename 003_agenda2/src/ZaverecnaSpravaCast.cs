/*
 * Models one section of a school's final report, held as three parts: an HTML body text, a table,
 * and HTML pasted by the user. The table is stored as semicolon-separated CSV with optional column
 * headers, column widths and a font-size step. Content comes either from Nacitaj, which copies a
 * MainDataSet.ZaverecnaSpravaRow, or lazily from Initialize, which fills defaults chosen by the
 * section key m_oznacenie; many default tables come from frmCSV_Export report templates run
 * against the report's year. makeHTML renders the parts, splitting wide tables into chunks of
 * columns. Per-part dirty flags decide which columns ZapisDoDB copies back into the dataset row.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using MainTools;
using System.Collections;

namespace agenda2
{
   /// <summary>
   /// A part is identified by m_paragraf and m_podcast, which Nacitaj checks against the row and
   /// ZapisDoDB writes into a new row; m_oznacenie selects the default text and table builders.
   /// </summary>
   public class ZaverecnaSpravaCast
   {
      // Štruktúra predstavujúca jednu časť záverečnej správy v pevne danom tvare.
      ZaverecnaSprava m_zs;
      /// <summary>
      /// Dataset row this part writes to; null until Nacitaj sets it or ZapisDoDB creates one, and
      /// ZapisDoDB uses the null to decide whether the row must be added to the table.
      /// </summary>
      MainDataSet.ZaverecnaSpravaRow m_zsr;

      /// <summary>
      /// Paragraph code; ParagrafFormatovany and ParagrafFormatovanyHTML read its first two
      /// characters and Dobrovolna its first, so it must not be empty.
      /// </summary>
      string m_paragraf;
      string m_oznacenie;
      string m_nadpis;
      /// <summary>
      /// Sub-part number; makeHTML prints the paragraph heading only when it is 0.
      /// </summary>
      int m_podcast;

      /// <summary>
      /// Set by Initialize, Nacitaj and NacitajZInehoRoku; once true, Initialize no longer
      /// regenerates defaults.
      /// </summary>
      bool m_initialized = false;

      /// <summary>
      /// Dirty flags, one per stored group; ZapisDoDB writes only the flagged groups and clears
      /// them. m_bChangedStlpce covers headers, widths and font step, and it is public so code
      /// editing m_nazvyStlpcov or m_sirkyStlpcov from outside can mark them.
      /// </summary>
      bool m_bChangedText = false;
      bool m_bChangedCsv = false;
      public bool m_bChangedStlpce = false;
      /// <summary>
      /// Font-size step for table rows, kept within -3..2 by the TabulkaPismo setter and turned
      /// into a percentage by TrFontSize; some table builders assign it directly.
      /// </summary>
      int m_tabulkaPismo;

      bool m_bChangedHtml = false;

      string m_vyhlaska = ""; //nazov podla vyhlasky, nemusi existovat

      string m_hlavnyText = "";  // rich text
      public static string defaultPastedHtml = "Sem môžete vložiť formátovaný text, ak ho máte pripravený v inom editore (napr. Word alebo Writer).<br><br>"
         + "<font size=1>Text sa v tomto okne nedá meniť, do správy bude vložený v pôvodnom stave.</font>";

      /// <summary>
      /// Table rows are separated by '\n' and fields by ';'; an empty string means no table data
      /// and is stored as a null column.
      /// </summary>
      string m_csv = ""; // CSV
      /// <summary>
      /// Header texts, one per column; null or empty means no header row. They are stored joined by
      /// "{;}", so a header may contain a plain semicolon.
      /// </summary>
      public List<string> m_nazvyStlpcov = null;
      /// <summary>
      /// Column widths, stored joined by ';'; makeHTML does not read them.
      /// </summary>
      public List<int> m_sirkyStlpcov = null;

      string m_pastedHtml = ""; // HTML - z clipboardu (prava mysi paste html)

      /// <summary>
      /// Only identity and titles are set here; content arrives through Nacitaj or, on first read,
      /// through the Initialize defaults.
      /// </summary>
      public ZaverecnaSpravaCast(ZaverecnaSprava zs, string oznacenie, string paragraf, int podcast,
         string nadpis, string vyhlaska)
      {
         ConstructorInit(zs, oznacenie, paragraf, nadpis);
         m_vyhlaska = vyhlaska;
         m_podcast = podcast;
      }

      /// <summary>
      /// Shared assignment of the owner and title fields; the calling constructor sets m_vyhlaska
      /// and m_podcast afterwards.
      /// </summary>
      void ConstructorInit(ZaverecnaSprava zs, string oznacenie, string paragraf, string nadpis)
      {
         m_zs = zs;
         
         m_oznacenie = oznacenie;
         m_paragraf = paragraf;
         m_nadpis = nadpis;
      }

      public string NazovVZozname
      {
         get
         {
            return m_nadpis;
         }
      }

      public string Oznacenie
      {
         get
         {
            return m_oznacenie;
         }
      }

      /// <summary>
      /// Falls back to the section heading when no decree name was given.
      /// </summary>
      public string Vyhlaska
      {
         get
         {
            if (m_vyhlaska == "") return m_nadpis;

            return m_vyhlaska;
         }
      }

      /// <summary>
      /// True when the paragraph code starts with '2'; an empty m_paragraf throws here because
      /// index 0 is read without a length check.
      /// </summary>
      public bool Dobrovolna
      {
         get
         {
            return m_paragraf[0] == '2';
         }
      }

      /// <summary>
      /// The getter initializes first so a fresh part shows its default text. The setter does not
      /// initialize, so on a part neither loaded nor initialized, the next read of HlavnyText,
      /// MaTabulku or makeHTML runs Initialize and replaces the assigned text and the table with
      /// defaults.
      /// </summary>
      public string HlavnyText
      {
         get
         {
            Initialize();
            return m_hlavnyText;
         }
         set
         {
            // Only a real change sets the flag, so assigning the same string again does not cause
            // a database write.
            if (m_hlavnyText != value)
               m_bChangedText = true;

            m_hlavnyText = value;
         }
      }

      public string Paragraf
      {
         get { return m_paragraf; }
      }

      /// <summary>
      /// For m_paragraf "1a" this gives "§ 2 odsek 1 písmeno a)"; characters after the second are
      /// ignored, and a code shorter than two characters yields "".
      /// </summary>
      public string ParagrafFormatovany
      {
         get {
            if (m_paragraf.Length < 2) return "";

            return "§ 2 odsek " + m_paragraf[0] + 
               " písmeno " + m_paragraf[1] + ")";
         }
      }

      /// <summary>
      /// Short form used in the makeHTML heading; "1a" gives "§ 2. ods. 1 a".
      /// </summary>
      public string ParagrafFormatovanyHTML
      {
         get
         {
            if (m_paragraf.Length < 2) return "";

            return "§ 2. ods. " + m_paragraf[0] + " " + m_paragraf[1];
         }
      }

      public int Podcast
      {
         get { return m_podcast; }
      }

      /// <summary>
      /// Unlike HlavnyText this getter does not call Initialize, so before loading or
      /// initialization it returns "".
      /// </summary>
      public string CSV
      {
         get { return m_csv; }
         set {
            if (m_csv != value)
               m_bChangedCsv = true;

            m_csv = value; 
         }
      }

      public int TabulkaPismo
      {
         get
         {
            return m_tabulkaPismo;
         }
         set
         {
            // Clamps into -3..2, so 5 becomes 2 and -7 becomes -3. Only m_bChangedCsv is set;
            // ZapisDoDB turns that into a column-metadata write, which is where p_tabulka_pismo is
            // saved.
            int val = Math.Min(2, Math.Max(-3, value));
            if (m_tabulkaPismo != val)
            {
               m_bChangedCsv = true;
               m_tabulkaPismo = val;
            }
         }
      }

      public string PastedHTML
      {
         get
         {
            return m_pastedHtml;
         }
         set
         {
            if (m_pastedHtml != value)
               m_bChangedHtml = true;
            m_pastedHtml = value;
         }
      }

      /// <summary>
      /// Initializes first, so a part whose section has a default table reports one even before
      /// loading. A table counts as present with CSV data, or with headers alone.
      /// </summary>
      public bool MaTabulku()
      {
         Initialize();
         // skusime tabulku ziskat
         string s = CSV;
         if (s != "")
            return true;

         if (m_nazvyStlpcov != null && m_nazvyStlpcov.Count > 0)
            return true;

         return false;
      }

      /// <summary>
      /// Pads every line to the widest line's field count and drops trailing blank lines. Width is
      /// counted after removing trailing ';' and '\n', so trailing empty fields don't widen the
      /// table. Example: "a;b;;\nc\n\n" has widths 2, 1, 1, 1 and becomes lines "a;b", "c;", ";",
      /// ";". The last two are dropped as blank, giving "a;b\nc;". Empty input returns "".
      /// </summary>
      public static string trimCSV(string csv)
      {
         char[] delim = { ';', '\n' };
         char[] colDelim = { ';' };
         string[] lines = csv.Split('\n');
         int cols = 0;
         for (int i = 0; i < lines.Length; i++)
         {
            string[] fiels = lines[i].TrimEnd(delim).Split(colDelim);
            cols = Math.Max(fiels.Length, cols);
         }
         for (int iLine = 0; iLine < lines.Length; iLine++)
         {
            string[] fields = lines[iLine].TrimEnd(delim).Split(colDelim);
            StringBuilder newLine = new StringBuilder();
            // Missing fields become empty fields, so after this loop every line has exactly cols
            // fields.
            for (int iCol = 0; iCol < cols; iCol++)
            {
               if (iCol > 0) newLine.Append(';');

               if (iCol < fields.Length)
                  newLine.Append(fields[iCol]);
            }
            lines[iLine] = newLine.ToString();
         }
         int posledneVariantyNaMazanie = 0;
         // Counts trailing lines made only of separators; Trim here strips both ends, so ";"
         // counts as blank, while "c;" stops the count.
         for (int i = lines.Length-1; i >= 0; i--)
         {
            if (lines[i].Trim(delim) != "")
               break;
            posledneVariantyNaMazanie++;
         }
         StringBuilder newCsv = new StringBuilder();
         for (int i = 0; i < lines.Length - posledneVariantyNaMazanie; i++)
         {
            if (i > 0) newCsv.Append('\n');
            newCsv.Append(lines[i]);
         }
         return newCsv.ToString();
      }

      /// <summary>
      /// Builds an opening table-row tag with an optional class and a font-size style. Example:
      /// ("row1", -1) gives "&lt;tr class='row1' style='font-size: 88%'&gt;". Step 0 gives no
      /// style, and any other step outside -3..2 falls through the switch to 100%.
      /// </summary>
      public static string TrFontSize(string cls, int fontSizeChange)
      {
         if (cls != "") cls = " class='" + cls + "'";
         if (fontSizeChange == 0)
            return "<tr" + cls + ">";
         // pozor: treba vratit presne tieto hodnoty font-size,
         // lebo sa tam naspat hladaju a sucast rtfka pre emaily
         int size = 100;
         switch (fontSizeChange)
         {
            case -3: size = 66; break;
            case -2: size = 75; break;
            case -1: size = 88; break;
            case 1: size = 112; break;
            case 2: size = 125; break;
         }
         return "<tr" + cls + " style='font-size: " + size + "%'>";
      }

      /// <summary>
      /// Returns null, not "", when text, table and pasted HTML are all empty, so callers must
      /// check for null. Parts are emitted in the order heading, text, table, pasted HTML, with
      /// &lt;br&gt; between consecutive non-empty parts.
      /// </summary>
      public string makeHTML()
      {
         Initialize();

         if (m_hlavnyText == "" && m_csv == "" && m_pastedHtml == "")
            return null;

         StringBuilder sb = new StringBuilder();
         string nazov = null;
         // Only sub-part 0 carries the paragraph heading; the static preference decides whether
         // the decree name follows it.
         if (this.Podcast == 0)
         {
            if (DataFormat.pref_zaverecna_sprava_komplet_vyhlaska)
            {
               sb.Append("<h3><i><small>" + ParagrafFormatovanyHTML + "</small></i> "
                  + this.Vyhlaska + "</h3>");
               nazov = Vyhlaska;
            }
            else
            {
               sb.Append("<h3><i><small>" + ParagrafFormatovanyHTML + "</small></i></h3>");
            }
         }
         
         // nazov holds the decree name only when it was printed. The h3 title is skipped when it
         // would repeat that name, as happens when Vyhlaska falls back to the heading.
         if (nazov != NazovVZozname)
            sb.Append("<h3>" + NazovVZozname + "</h3>\n");

         bool dalsieCastiSaPridaju = false;
         if (m_hlavnyText != "")
         {
            sb.Append(m_hlavnyText);
            dalsieCastiSaPridaju = true;
         }
         if (m_csv != "")
         {
            if (dalsieCastiSaPridaju)
               sb.Append("<br>");
            // After trimCSV every line has the same field count, so the first line gives the data
            // width; headers may make the table wider.
            string[] lines = ZaverecnaSpravaCast.trimCSV(m_csv).Split('\n');
            int cols = 0;
            if(m_nazvyStlpcov != null && m_nazvyStlpcov.Count > 0)
               cols = Math.Max(cols, m_nazvyStlpcov.Count);
            // Split always returns at least one element, so this branch always runs and an empty
            // table still counts one column.
            if (lines.Length > 0)
               cols = Math.Max(cols, lines[0].Split(';').Length);

            // Wide tables are split into several tables. Each repeats column 0 and adds up to
            // maxcolsInTable following columns, starting at startcol. With 20 columns the first
            // table shows 0..15; startcol becomes 16 and the second table shows 0 and 16..19; then
            // startcol is 31 and the loop ends.
            int startcol = 1, maxcolsInTable = 15;
            while (true)
            {
               sb.Append("<table border=1 cellspacing=0 class='standard'>");
               int colsInTable = 0;
               if (m_nazvyStlpcov != null && m_nazvyStlpcov.Count > 0)
               {
                  sb.Append(ZaverecnaSpravaCast.TrFontSize("", m_tabulkaPismo));
                  // Index i of 0 maps to column 0, and any i above 0 maps to column startcol+i-1,
                  // so each chunk takes at most 16 cells.
                  for (int i = 0; i <= maxcolsInTable; i++)
                  {
                     int iCol = i;
                     if (i > 0) iCol += startcol - 1;
                     if (iCol >= m_nazvyStlpcov.Count) break;
                     string val = m_nazvyStlpcov[iCol];
                     sb.Append("<th>");
                     if (val == "") sb.Append("&nbsp;");
                     else sb.Append(val);
                     sb.Append("</th>");
                     // colsInTable counts header cells and is used below to pad shorter data rows;
                     // without headers it stays 0 and no padding happens.
                     ++colsInTable;
                  }
                  sb.Append("</tr>");
               }
               int rowi = 1;
               foreach (string line in lines)
               {
                  // Whitespace-only lines are skipped and don't flip the stripe; rowi alternates
                  // between 1 and 2, giving the classes row1 and row2.
                  if (line.Trim() == "") continue;
                  sb.Append(ZaverecnaSpravaCast.TrFontSize("row" + rowi, m_tabulkaPismo));
                  string[] fields = line.Split(';');
                  int cj = 0;
                  for (int i = 0; i <= maxcolsInTable; i++)
                  {
                     int j = i;
                     if (i > 0) j += startcol - 1;
                     if (j >= fields.Length) break;
                     string val = fields[j];
                     sb.Append("<td>");
                     // The first cell of each row in every chunk, which is always column 0, is
                     // bold.
                     if (cj == 0) sb.Append("<b>");
                     if (val == "") sb.Append("&nbsp;");
                     else sb.Append("" + val);
                     if (cj == 0) sb.Append("</b>");
                     sb.Append("</td>");
                     cj++;
                  }
                  // Rows shorter than the header row get empty cells, so every row spans the full
                  // header width.
                  while (cj < colsInTable)
                  {
                     sb.Append("<td>&nbsp;</td>");
                     cj++;
                  }
                  sb.Append("</tr>");
                  rowi = 3 - rowi;
               }
               sb.Append("</table>");
               startcol += maxcolsInTable;
               // Stops once startcol reaches the total width; otherwise a line break separates the
               // next chunk.
               if (startcol >= cols)
                  break;
               else
                  sb.Append("<br>\n");
            }
            dalsieCastiSaPridaju = true;
         }
         if (m_pastedHtml != "")
         {
            if (dalsieCastiSaPridaju)
               sb.Append("<br>");
            sb.Append(m_pastedHtml);
         }

         return sb.ToString();
      }

      /// <summary>
      /// Throws if the row belongs to another paragraph or sub-part. Columns read through the
      /// indexer become "" when the value is DBNull, and a null font step becomes 0. All dirty
      /// flags are cleared and the part is marked initialized, so later reads show the loaded
      /// content instead of defaults.
      /// </summary>
      public void Nacitaj(MainDataSet.ZaverecnaSpravaRow zsr)
      {
         if (zsr.p_paragraf != m_paragraf || zsr.p_podcast != m_podcast)
            throw new Exception("Chyba pri načítaní údajov o záverečnej správe");

         m_zsr = zsr;

         m_hlavnyText = m_zsr["p_text"].ToString();
         this.m_csv = m_zsr["p_csv"].ToString();
         this.m_tabulkaPismo = m_zsr.Isp_tabulka_pismoNull() ? 0 : m_zsr.p_tabulka_pismo;
         m_pastedHtml = m_zsr["p_html"].ToString();

         // Headers are split on "{;}", matching how ZapisDoDB joins them.
         if (m_zsr.Isp_nazvy_stlpcovNull())
            this.m_nazvyStlpcov = null;
         else
            this.m_nazvyStlpcov = new List<string>(Tools.Split(m_zsr.p_nazvy_stlpcov, "{;}"));

         if (m_zsr.Isp_sirky_stlpcovNull())
            this.m_sirkyStlpcov = null;
         else
         {
            string[] sirky_str = m_zsr.p_sirky_stlpcov.Split(';');
            this.m_sirkyStlpcov = new List<int>();
            foreach (string s in sirky_str)
            {
               // Each width is parsed by Tools.StrToInt with 0 passed as the fallback argument, so
               // the list keeps one entry per stored piece.
               int val = Tools.StrToInt(s, 0);
               m_sirkyStlpcov.Add(val);
            }
         }

         m_bChangedCsv = false;
         m_bChangedHtml = false;
         m_bChangedText = false;
         m_bChangedStlpce = false;
         m_initialized = true;
      }

      /// <summary>
      /// Copies content from another year's row while keeping this part's own row as the write
      /// target: m_zsr is saved, Nacitaj overwrites it, and then it is restored. Setting every flag
      /// makes the next ZapisDoDB write the copied content into this year's row, creating that row
      /// when m_zsr was null.
      /// </summary>
      public void NacitajZInehoRoku(MainDataSet.ZaverecnaSpravaRow zsr)
      {
         if (zsr.p_paragraf != m_paragraf || zsr.p_podcast != m_podcast)
            throw new Exception("Chyba pri načítaní údajov o záverečnej správe");

         MainDataSet.ZaverecnaSpravaRow ourZsr = m_zsr;

         Nacitaj(zsr);

         m_zsr = ourZsr;

         // Force writing to DB even if unchanged
         m_bChangedCsv = true;
         m_bChangedHtml = true;
         m_bChangedText = true;
         m_bChangedStlpce = true;
         m_initialized = true;
      }

      /// <summary>
      /// Returns false when no group is dirty. Otherwise it fills the row in the in-memory dataset,
      /// stamps change time and user, and returns true.
      /// </summary>
      public bool ZapisDoDB()
      {
         if (!m_bChangedCsv && !m_bChangedText && !m_bChangedHtml && !m_bChangedStlpce)
            return false;

         // A new row gets YearID, paragraph and sub-part before any content, and is added to the
         // table only after all its fields are set.
         bool noveZaznamenat = m_zsr == null;
         if (noveZaznamenat)
         {
            m_zsr = m_zs.m_Form.GetDataSet().ZaverecnaSprava.NewZaverecnaSpravaRow();
            m_zsr.YearID = m_zs.m_YearID;
            m_zsr.p_paragraf = m_paragraf;
            m_zsr.p_podcast = m_podcast;
         }

         if (m_bChangedText)
         {
            // Empty text is stored as null, matching Nacitaj, which reads a null back as "".
            if (m_hlavnyText == "") m_zsr.Setp_textNull();
            else m_zsr.p_text = m_hlavnyText;
            m_bChangedText = false;
         }
         
         if (m_bChangedCsv)
         {
            if (m_csv == "") m_zsr.Setp_csvNull();
            else m_zsr.p_csv = m_csv;
            m_bChangedCsv = false;
            // A table change also rewrites headers, widths and font step, because those belong to
            // the table and the TabulkaPismo setter raises only m_bChangedCsv.
            m_bChangedStlpce = true;
         }

         if (m_bChangedStlpce)
         {
            m_zsr.p_tabulka_pismo = this.TabulkaPismo;
            if (m_nazvyStlpcov == null || m_nazvyStlpcov.Count == 0)
               m_zsr.Setp_nazvy_stlpcovNull();
            else
            {
               StringBuilder sb = new StringBuilder();
               bool prve = true;
               foreach (string st in m_nazvyStlpcov)
               {
                  if (!prve) sb.Append("{;}");
                  else prve = false;
                  sb.Append(st);
               }
               m_zsr.p_nazvy_stlpcov = sb.ToString();
            }

            {
               // An empty width list is stored as null, just like the header list above.
               if (m_sirkyStlpcov == null || m_sirkyStlpcov.Count == 0)
                  m_zsr.Setp_sirky_stlpcovNull();
               else
               {
                  StringBuilder sb = new StringBuilder();
                  bool prve = true;
                  foreach (int st in m_sirkyStlpcov)
                  {
                     if (!prve) sb.Append(";");
                     else prve = false;
                     sb.Append(st);
                  }
                  m_zsr.p_sirky_stlpcov = sb.ToString();
               }


               m_bChangedStlpce = false;
            }
         }

         if (m_bChangedHtml)
         {
            if (m_pastedHtml == "") m_zsr.Setp_htmlNull();
            else m_zsr.p_html = m_pastedHtml;
            m_bChangedHtml = false;
         }
            

         // Set on every write that changes something, using Tools.DateTimeDB for the time and the
         // form's user-rights object for the user.
         m_zsr.p_zmena = Tools.DateTimeDB(System.DateTime.Now);
         m_zsr.p_zmena_uzivatel = m_zs.m_Form.m_UserRights.GetUserID();
         if (noveZaznamenat)
            m_zs.m_Form.GetDataSet().ZaverecnaSprava.AddZaverecnaSpravaRow(m_zsr);
         return true;
      }


      /// <summary>
      /// Fills defaults lazily on the first read, running ResetTabulka before ResetText. On a fresh
      /// part, data and text both start empty, so neither dirty flag is raised and the defaults are
      /// not saved until something is edited.
      /// </summary>
      void Initialize()
      {
         if (m_initialized) return;

         ResetTabulka();
         ResetText();

         m_initialized = true;
      }

      /// <summary>
      /// Replaces the body with a template chosen by m_oznacenie, and unknown keys get "". The
      /// change flag is raised only when there was text before, so an empty part filled with
      /// defaults stays clean.
      /// </summary>
      public void ResetText()
      {
         if (m_hlavnyText != "")
            m_bChangedText = true;

         switch (m_oznacenie)
         {
            case "financie":
               m_hlavnyText = "<p><i>1. Dotácie zo štátneho rozpočtu na žiakov</i>\n<p>...\n";
               m_hlavnyText += "<p><i>2. Príspevky na čiastočnú úhradu nákladov spojených s hmotným zabezpečením školy od rodičov alebo inej osoby, ktorá má voči žiakovi vyživovaciu povinnosť</i>\n<p>...\n";
               m_hlavnyText += "<p><i>3. Finančné prostriedky prijaté za vzdelávacie poukazy a spôsob ich použitia v členení podľa financovaných aktivít</i>\n<p>...\n";
               m_hlavnyText += "<p><i>4. Finančné prostriedky získané od rodičov alebo zákonných zástupcov žiakov, právnických osôb alebo fyzických osôb a spôsob ich použitia v členení podľa finančných aktivít</i>\n<p>...\n";
               m_hlavnyText += "<p><i>5. Iné finančné prostriedky získané podľa osobitných predpisov</i>\n<p>...\n";
               break;
            case "uspechy":
               m_hlavnyText = "<p>Oblasti, v ktorých škola dosahuje dobré výsledky:</p>\n";
               m_hlavnyText += "<p>Oblasti, v ktorých sú nedostatky a treba úroveň výchovy a vzdelávania zlepšiť:</p>\n";
               m_hlavnyText += "<p>Návrh opatrení:</p>\n";
               break;
            case "pocty_ziakov":
               // The report prints one "x" for each Student that passes the TriedaID test, so the
               // string's Length is the count. It runs with ajTentoRok true, so it may use the
               // next year's data.
               m_hlavnyText = "<p>Počet žiakov školy: <b>" + InitCSVreportLepsiRok("{assign:nic}{endassign}" +
                  "{for:Student}{assign:trieda}{prop:TriedaID}{endassign}{if:trieda=nic}{continue}{endif}x{endfor}", true).Length
                  + "</b></p>\n\n";
               // The report's raw output is inserted between the bold tags.
               m_hlavnyText += "<p>Počet tried: <b>" + InitCSVreportLepsiRok(
                  "{for:Trieda;;;PomocneID}{count}{endfor}", true) + "</b></p>\n\n";
               m_hlavnyText += "Podrobnejšie informácie:";
               break;
            case "zapisani":
               // For a secondary school this section has no body text. Otherwise the dates use
               // m_YearID, and the closing heading uses the following year.
               if (m_zs.m_strednaSkola)
                  m_hlavnyText = "";
               else
               {
                  m_hlavnyText = "Počet zapísaných prvákov k 30.6." + m_zs.m_YearID +
                     ": <i>súčet / počet dievčat</i>\n";
                  m_hlavnyText += "Skutočný počet žiakov 1.ročníka k 15.9." + m_zs.m_YearID +
                     ": <i>súčet / počet dievčat</i>\n";
                  m_hlavnyText += "Počet detí s odloženou školskou dochádzkou: <i>súčet / počet dievčat</i>\n";
                  m_hlavnyText += "\n<b>Ukončenie školskej dochádzky na ZŠ k 30.6." +
                     (m_zs.m_YearID + 1) + "</b>";
               }
               break;
            case "prijati":
               if (m_zs.m_strednaSkola)
               {
                  m_hlavnyText = "Počet prihlásených žiakov na prijímacie skúšky: <i>súčet / počet dievčat</i>\n";
                  m_hlavnyText += "Počet žiakov prijatých bez prijímacej skúšky: <i>súčet / počet dievčat</i>\n";
                  m_hlavnyText += "Počet žiakov prijatých po úspešnom abzenmetraí prijímacích skúšok: <i>súčet / počet dievčat</i>\n";
                  m_hlavnyText += "\n";
                  m_hlavnyText += "Počet zapísaných prvákov k 30.6." + m_zs.m_YearID +
                     ": <i>súčet / počet dievčat</i>\n";
                  m_hlavnyText += "Skutočný počet žiakov 1.ročníka k 15.9." + m_zs.m_YearID +
                     ": <i>súčet / počet dievčat</i>\n";
               }
               else
                  m_hlavnyText = "";
               break;
            case "zamestnanci":
               m_hlavnyText = "<u>Pracovný pomer</u>";
               break;
            case "aktivity":
               m_hlavnyText = "Vložiť text o prezentácii školy na verejnosti (napr. vydávanie školského časopisu, školské akadémie, športové a kultúrne akcie, poskytovanie služieb žiakom a rodičom a pod...)";
               break;
            case "projekty":
               m_hlavnyText = "<p>Projekty, do ktorých je škola zapojená, ich zameranie, stručná charakteristika</p>\n";
               m_hlavnyText += " A) Dlhodobé\n";
               m_hlavnyText += " B) Krátkodobé\n";
               m_hlavnyText += " C) V školskom roku " + DataManag.FormatYearText(m_zs.m_YearID) + " boli školou vypracované projekty:\n";
               break;
            case "inspekcie":
               m_hlavnyText = "<p>Dátum poslednej inšpekčnej kontroly: </p>\n";
               m_hlavnyText += "<p>Druh inšpekcie: </p>\n\n";
					m_hlavnyText += "<p>Ak bola inšpekcia vykonaná v šk. roku " + DataManag.FormatYearText(m_zs.m_YearID) + ", uveďte predmety a oblasti (riadenie, proces, podmienky), v ktorých bola dosiahnutá úroveň:</p>\n";
               m_hlavnyText += "<p> - veľmi dobrá</p>\n";
               m_hlavnyText += "<p> - dobrá</p>\n";
               m_hlavnyText += "<p> - priemerná</p>\n";
               m_hlavnyText += "<p> - málo vyhovujúca</p>\n";
               m_hlavnyText += "<p> - nevyhovujúca</p>\n";
               m_hlavnyText += "<p> - kľúčové pozitívne stránky školy</p>\n";
               m_hlavnyText += "<p> - oblasti vyžadujúce zlepšenie</p>\n";
               break;
            case "material":
               m_hlavnyText = "<p>V súvislosti so zabezpečením výchovnovzdelávacieho procesu uviesť hodnotenie</p>\n\n";
               m_hlavnyText += "<p> - priestorov školy (učebne, odborné učebne, telocvične, ihriská, školská jedáleň a pod.)</p>\n";
               m_hlavnyText += "<p> - zabezpečenie výučby učebnými pomôckami</p>\n";
               m_hlavnyText += "<p> - stručnú analýzu súčasného stavu</p>\n";
               m_hlavnyText += "<p> - potreby a pripravované plány</p>\n";
               break;
            case "zaver":
               // Built from answers read through GetAskValue and from today's date as formatted by
               // DataProp, so regenerating it on another day changes the date.
               m_hlavnyText = "<p>Vypracoval: " + m_zs.m_Form.m_DataManag.GetAskValue("Riaditeľ školy") + "</p>\n\n";
               m_hlavnyText += "<p>V " + m_zs.m_Form.m_DataManag.GetAskValue("Mieste");
               m_hlavnyText += ", " + DataProp.GetDatumPropertyValue(
                  System.DateTime.Now, "datum_slovom") + "</p>\n\n";
               m_hlavnyText += "<p>Správa prerokovaná v pedagogickej rade dňa: </p>\n";
               break;
            default:
               m_hlavnyText = "";
               break;
         }
      }

      /// <summary>
      /// Replaces table data, headers and widths with the section's defaults, raising dirty flags
      /// only when something existed to replace. Headers and widths are cleared before the switch
      /// because each builder sets its own, and sections without a builder end with no table. The
      /// font step is not reset here; only the builders that assign it change it.
      /// </summary>
      public void ResetTabulka()
      {
         if (m_csv != "")
            m_bChangedCsv = true;
         if(m_bChangedCsv || m_nazvyStlpcov != null || m_sirkyStlpcov != null)
            m_bChangedStlpce = true;
         
         m_nazvyStlpcov = null;
         m_sirkyStlpcov = null;
         
         switch (m_oznacenie)
         {
            case "zakladne_info":
               m_csv = InitZakladneInfoCSV();
               break;

            case "zakladne_info_veduci":
               m_csv = InitZakladneInfoVeduciCSV();
               break;

            case "zakladne_info_rada_skoly":
               m_csv = InitZakladneInfoRadaSkolyCSV();
               break;

            case "zakladne_info_poradne_organy":
               m_csv = InitZakladneInfoPoradneOrganyCSV();
               break;

            case "pocty_ziakov":
               if (m_zs.m_strednaSkola)
                  m_csv = InitPoctyZiakovSSCSV();
               else
                  m_csv = InitPoctyZiakovZSCSV();
               break;

            case "zapisani":
               if (m_zs.m_strednaSkola)
                  m_csv = "";
               else
                  m_csv = InitUkoncenieDochadzkyZSCSV();
               break;

            case "prijati":
               m_csv = InitUspesnostPrijimackyCSV();
               break;

            case "klasifikacia_predmety":
               m_csv = InitKlasifikaciaPredmetyCSV();
               break;

            case "klasifikacia_prospech":
               m_csv = InitProspechCSV();
               break;

            case "klasifikacia_dochadzka":
               m_csv = InitDochadzkaCSV();
               break;

            case "klasifikacia_monitor":
               m_csv = InitMonitorCSV();
               break;

            case "klasifikacia_maturita":
               m_csv = InitKlasifikaciaMaturitaCSV();
               break;
            case "klasifikacia_maturita_praktik":
               m_csv = InitKlasifikaciaMaturitaPraktikCSV();
               break;

            case "odbory":
               if (m_zs.m_strednaSkola)
                  m_csv = InitOdborySSCSV();
               else
                  m_csv = InitOdboryZSCSV();
               break;

            case "odbory_nepovinne_predmety":
               m_csv = InitOdboryNepovinnePredmetyCSV();
               break;

            case "odbory_rozsirujuce_hodiny":
               m_csv = InitOdboryRozsirujuceHodinyCSV();
               break;

            case "odbory_struktura_tried":
               m_csv = InitOdboryStrukturaTriedCSV();
               break;

            case "zamestnanci":
               m_csv = InitZamestnanciCSV();
               break;

            case "zamestnanci_kvalif":
               m_csv = InitZamestnanciKvalifCSV();
               break;

            case "zamestnanci_nekvalif":
               m_csv = InitZamestnanciNekvalifCSV();
               break;

            case "vzdelavanie_zamestnancov":
               m_csv = InitVzdelavanieZamestnancovCSV();
               break;

            case "sutaze":
               m_csv = InitOlympiadyASutazeCSV();
               break;

            case "volnocasove_aktivity":
               m_csv = InitKruzky();
               break;

            default:
               m_csv = "";
               break;
         }
      }

      /// <summary>
      /// Two-column name and value rows filled from stored answers; no header list is set, so the
      /// table renders without a header row.
      /// </summary>
      private string InitZakladneInfoCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("Názov školy;" + this.m_zs.m_Form.m_DataManag.GetAskValue("Meno školy") + "\n");
         sb.Append("Adresa školy;" + this.m_zs.m_Form.m_DataManag.GetAskValue("Adresa školy") + "\n");
         sb.Append("Telefón;" + this.m_zs.m_Form.m_DataManag.GetAskValue("Telefón") + "\n");
         sb.Append("E-mail;" + this.m_zs.m_Form.m_DataManag.GetAskValue("E-mail školy") + "\n");

         string www = this.m_zs.m_Form.m_DataManag.GetAskValue("CymeZa");
         if(www.ToLower().IndexOf("zatiaľ") < 0)   // nevkladaj www, ak ma skola zazitocnenu tuto nicotnu otazku
            sb.Append("WWW stránka;" + www + "\n");
         sb.Append("Zriaďovateľ;\n");

         // Only widths are set; m_nazvyStlpcov stays null from ResetTabulka.
         this.m_sirkyStlpcov = new List<int>(new int[] { 120, 300 });
         return sb.ToString();
      }

      /// <summary>
      /// Each row holds only a label and one value or an empty field; makeHTML pads the rows with
      /// empty cells up to the five headers.
      /// </summary>
      private string InitZakladneInfoVeduciCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("Riaditeľ;" + m_zs.m_Form.m_DataManag.GetAskValue("Riaditeľ školy") + "\n");
         sb.Append("ZRŠ;\n");
         sb.Append("ZRŠ;\n");
         sb.Append("ZRŠ;\n");

         m_nazvyStlpcov = new List<string>(new string[] { "", "Priezvisko, meno", "Telefón", "Služ. mobil", "e-mail" });
         m_sirkyStlpcov = new List<int>(new int[] { 80, 120, 80, 80, 100 });

         return sb.ToString();
      }

      /// <summary>
      /// Labels and blank rows form a fixed layout to be filled in, under three headers.
      /// </summary>
      private string InitZakladneInfoRadaSkolyCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("predseda;\n");
         sb.Append("pedagogickí zamestnanci;\n");
         sb.Append(";\n");
         sb.Append(";\n");
         sb.Append("ostatní zamestnanci;\n");
         sb.Append(";\n");
         sb.Append("zástupcovia rodičov;\n");
         sb.Append(";\n");
         sb.Append(";\n");
         sb.Append(";\n");
         sb.Append("zástupca zriaďovateľa;\n");
         sb.Append("iní;\n");

         m_nazvyStlpcov = new List<string>(new string[] { "", "Titl., priezvisko, meno", "Kontakt" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 150, 100 });

         return sb.ToString();
      }

      /// <summary>
      /// A single empty row, so the table shows its headers and one blank line to fill.
      /// </summary>
      private string InitZakladneInfoPoradneOrganyCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(";\n");

         m_nazvyStlpcov = new List<string>(new string[] { "Názov MZ a PK", "Vedúci", "Zastúpenie predmetov", "Poznámka" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 150, 150, 200 });

         return sb.ToString();
      }

      private string InitMonitorCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("Monitor SJL;\n");
         sb.Append("Monitor MAT;\n");

         m_nazvyStlpcov = new List<string>(new string[] { "Názov", "Počet žiakov", "Úspešnosť v %", "Iný údaj o úspešnosti" });
         m_sirkyStlpcov = new List<int>(new int[] { 100, 70, 70, 120 });
         return sb.ToString();
      }

      /// <summary>
      /// Parses "rocnik=count;" pairs from the report into a Hashtable of boxed ints keyed by
      /// grade, which is why callers cast with (int). Pieces without '=', such as the empty one
      /// after the last ';', are skipped, and the first value for a grade wins. Example: "1=2;5=3;"
      /// gives {1: 2, 5: 3}.
      /// </summary>
      Hashtable InitRocnik2Pocet()
      {
         string currCls = InitCSVreportLepsiRok(
               "{for:Trieda;rocnik_cislom;;rocnik_cislom}{prop:rocnik_cislom}={count};{endfor}", 
               true);

         string cls = currCls;
         string[] rowFields = cls.Split(';');

         Hashtable ht = new Hashtable();
         foreach (string s in rowFields)
         {
            string[] rowSplit = s.Split('=');
            if (rowSplit.Length >= 2)
            {
               int rocnik = Tools.StrToInt(rowSplit[0], 0);
               if (!ht.ContainsKey(rocnik))
                  ht[rocnik] = Tools.StrToInt(rowSplit[1], 0);
            }
         }
         return ht;
      }

      /// <summary>
      /// Records end with '=' and their fields are ';'-separated. For each grade it keeps an
      /// int[3]: [0] counts all students, [1] those with a non-empty p_druh_postihnutia, and [2]
      /// those whose skd-&gt;stav_0_1 parses to 1. Example: the record "7;3;;1" adds 1 to [0] and
      /// [2] of grade 3. Records with fewer than four fields are skipped.
      /// </summary>
      Dictionary<int, int[]> InitRocnik2StudentPocet()
      {
         string allCls = InitCSVreportLepsiRok(
               "{for:Student;;}{prop:StudentID};{prop:rocnik_cislom};{prop:p_druh_postihnutia};{prop:skd->stav_0_1}={endfor}",
               true);
         string cls = allCls;
         string[] rowFields = cls.Split('=');

         Dictionary<int, int[]> dict = new Dictionary<int, int[]>();
         foreach (string s in rowFields)
         {
            string[] rowSplit = s.Split(';');
            if (rowSplit.Length >= 4)
            {
               Tools.StrToInt(rowSplit[0], 0);
               int rocnik = Tools.StrToInt(rowSplit[1], 0);
               if (!dict.ContainsKey(rocnik))
                  dict[rocnik] = new int[3];
               dict[rocnik][0] = dict[rocnik][0] + 1;
               bool pomocne = rowSplit[2] != "";
               if (pomocne)
                  dict[rocnik][1] = dict[rocnik][1] + 1;
               int skd = Tools.StrToInt(rowSplit[3], 0);
               if(skd == 1)
                  dict[rocnik][2] = dict[rocnik][2] + 1;
            }
         }
         return dict;
      }

      /// <summary>
      /// Row one lists class counts for grades 1..9 plus their sum, with 0 for grades missing from
      /// the report. For example, {1: 2, 5: 3} gives "Počet tried v ročníku;2;0;0;0;3;0;0;0;0;5".
      /// The other rows carry only labels and are padded to 11 cells by makeHTML.
      /// </summary>
      string InitOdboryZSCSV()
      {
         StringBuilder sb = new StringBuilder();
         Hashtable rocnik2cnt = InitRocnik2Pocet();
         string pocty_r = "";
         int sum_r = 0;
         for (int i = 1; i <= 9; i++)
         {
            if (rocnik2cnt.ContainsKey(i))
            {
               pocty_r += rocnik2cnt[i].ToString();
               sum_r += (int)rocnik2cnt[i];
            }
            else
               pocty_r += "0";
            pocty_r += ";";
         }
         sb.Append("Počet tried v ročníku;" + pocty_r + "" + sum_r + "\n");

         sb.Append("šport.prípava;\n");
         sb.Append("Matematika 5.-9.;\n");
         sb.Append("Cudzie jazyky 1.-9.;\n");
         sb.Append("Cudzie jazyky 3.-9.;\n");
         sb.Append("Cudzie jazyky 5.-9.;\n");
         sb.Append("Výtvarná výchova 1.-9.;\n");
         sb.Append("Hudobná výchova 1.-9.;\n");
         sb.Append("Technická výchova 5.-9.;\n");
         sb.Append("Variant1.,2.,3.;\n");
         sb.Append("Iné ( uveďte );\n");

         m_nazvyStlpcov = new List<string>(new string[] { "Učebný variant", "1.", "2.", "3.", "4.", "5.", "6.", "7.", "8.", "9.", "Spolu" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 30, 30, 30, 30, 30, 30, 30, 30, 30, 60 });
         return sb.ToString();
      }

      /// <summary>
      /// One row per Trieda ordered by p_order_sort_full; ajTentoRok is false, so only the report's
      /// own year is used.
      /// </summary>
      string InitOdborySSCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("{for:Trieda;p_order_sort_full}");
         sb.Append("{prop:Meno};{prop:Odbor->p_odbor_full};{prop:Odbor->p_zameranie}");
         sb.Append("\n");
         sb.Append("{endfor}");

         string wsCSV = InitCSVreportLepsiRok(sb.ToString(), false);
         m_nazvyStlpcov = new List<string>(new string[] { "Trieda", "Študijný (učebný) odbor", "Zameranie" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 120, 120 });
         return wsCSV;
      }

      /// <summary>
      /// One blank row under the four headers, to be filled in by hand.
      /// </summary>
      private string InitOdboryNepovinnePredmetyCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(";\n");

         m_nazvyStlpcov = new List<string>(new string[] { "Predmet", "Ročník", "Počet skupín", "Počet hodín týždenne" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 120, 120, 120 });
         return sb.ToString();
      }

      private string InitOdboryRozsirujuceHodinyCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(";\n");

         m_nazvyStlpcov = new List<string>(new string[] { "Učebný variant", "Trieda", "Predmet", "Počet hodín v týždni" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 120, 120, 120 });
         return sb.ToString();
      }

      /// <summary>
      /// Fixed row labels with blank value cells under four headers.
      /// </summary>
      private string InitOdboryStrukturaTriedCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("Nultého ročníka;\n");
         sb.Append("Prvého ročníka;\n");
         sb.Append("Bežných tried;\n");
         sb.Append("Špeciálnych tried;\n");
         sb.Append("Pre nadaných;\n");
         sb.Append("Spolu;\n");

         m_nazvyStlpcov = new List<string>(new string[] { "", "Počet tried", "Počet žiakov", "Počet individ. integrovaných" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 80, 80, 80 });
         return sb.ToString();
      }

      private string InitZamestnanciCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("TPP\n");
         sb.Append("DPP\n");
         sb.Append("Znížený úväzok\n");
         sb.Append("ZPS\n");
         sb.Append("Na dohodu\n");

         m_nazvyStlpcov = new List<string>(new string[] { "Pracovný pomer", "Počet pedag. prac.", "Počet nepedag. prac.", "Počet úväzkov pedag. prac.", "Počet úväzkov nepedag. prac." });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 100, 100, 100, 100 });
         return sb.ToString();
      }

      private string InitZamestnanciKvalifCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("učiteľov;\n");
         sb.Append("vychovávateľov;\n");
         sb.Append("asistentov učiteľa;\n");
         sb.Append(";\n");
         sb.Append("spolu;\n");
         
         m_nazvyStlpcov = new List<string>(new string[] { "počet", "nekvalifikovaných", "kvalifikovaných", "spolu" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 100, 100, 50 });
         return sb.ToString();
      }

      private string InitZamestnanciNekvalifCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(";\n");

         m_nazvyStlpcov = new List<string>(new string[] { "Trieda", "Predmet", "Počet hodín týždenne" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 120, 120 });
         return sb.ToString();
      }

      private string InitOlympiadyASutazeCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(";\n");
         m_nazvyStlpcov = new List<string>(new string[] { "Názov súťaže", "Počet žiakov", "okr. kolo", "kraj. kolo", "národ. kolo", "medzinár. kolo" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 70, 70, 70, 70, 70 });
         return sb.ToString();
      }

      private string InitUkoncenieDochadzkyZSCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("Počet žiakov;\n");

         m_nazvyStlpcov = new List<string>(new string[] { "", "Nižší ročník", "5.roč.", "6.roč.", "7.roč.", "8.roč.", "9.roč.", "Spolu" });
         m_sirkyStlpcov = new List<int>(new int[] { 90, 80, 80, 80, 80, 80, 80, 80 });

         return sb.ToString();
      }

      /// <summary>
      /// Three labelled rows that makeHTML pads to the nine headers.
      /// </summary>
      private string InitUspesnostPrijimackyCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("prihlásení;\n");
         sb.Append("prijatí;\n");
         sb.Append("% úspešnosti;\n");

         m_nazvyStlpcov = new List<string>(new string[] { "", 
            "Gym 8.roč", "Gym 6.roč", "Gym 4.roč", "SOŠ", "SOU", "OU", "Iné", "Spolu" });
         m_sirkyStlpcov = new List<int>(new int[] { 70, 80, 80, 80, 60, 60, 60, 60, 80 });

         return sb.ToString();
      }

      

      private string InitVzdelavanieZamestnancovCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("1.kvalifikačná skúška;\n");
         sb.Append("2.kvalifikačná skúška;\n");
         sb.Append("štúdium školského manažmentu;\n");
         sb.Append("špecializačné inovačné štúdium;\n");
         sb.Append("špecializačné kvalifikačné;\n");
         sb.Append("postgraduálne;\n");
         sb.Append("doplňujúce pedagogické;\n");
         sb.Append("vysokoškolské pedagogické;\n");
         sb.Append("vysokoškolské nepedagogické;\n");

         m_nazvyStlpcov = new List<string>(new string[] { "Ďalšie vzdelávanie", "Počet absolventov", "Počet študujúcich" });
         m_sirkyStlpcov = new List<int>(new int[] { 200, 100, 100 });

         return sb.ToString();
      }

      /// <summary>
      /// Builds rows for grades 1..9 plus a total. Class and student counts show 0 for an absent
      /// grade, while ŠVVP and ŠKD cells stay empty when zero. Every total except the class total
      /// is also left empty when zero. Example: grade 3 with {20, 0, 4} contributes "20" to the
      /// student row, "" to ŠVVP and "4" to ŠKD.
      /// </summary>
      private string InitPoctyZiakovZSCSV()
      {
         Hashtable rocnik2cnt = InitRocnik2Pocet();
         Dictionary<int, int[]> rocnik2dorastenci = InitRocnik2StudentPocet();
         string pocty_r = "";
         string dorastenci = "";
         string dorastenci_svvp = "";
         string dorastenci_skd = "";
         int pocet_ziakov = 0;
         int pocet_dorastencov = 0, pocet_dorastencov_svvp = 0, pocet_dorastencov_skd = 0;
         for (int i = 1; i <= 9; i++)
         {
            if (rocnik2cnt.ContainsKey(i))
            {
               pocty_r += rocnik2cnt[i].ToString();
               pocet_ziakov += (int)rocnik2cnt[i];
            }
            else
               pocty_r += "0";
            pocty_r += ";";

            if (rocnik2dorastenci.ContainsKey(i))
            {
               dorastenci += rocnik2dorastenci[i][0].ToString();
               pocet_dorastencov += rocnik2dorastenci[i][0];
               if (rocnik2dorastenci[i][1] > 0)
               {
                  dorastenci_svvp += rocnik2dorastenci[i][1].ToString();
                  pocet_dorastencov_svvp += rocnik2dorastenci[i][1];
               }
               if (rocnik2dorastenci[i][2] > 0)
               {
                  dorastenci_skd += rocnik2dorastenci[i][2].ToString();
                  pocet_dorastencov_skd += rocnik2dorastenci[i][2];
               }
            }
            else
               dorastenci += "0";
            dorastenci += ";";
            // The separators are appended for every grade, so each row keeps its 11 columns even
            // when its cells are empty.
            dorastenci_svvp += ";";
            dorastenci_skd += ";";
         }
         StringBuilder sb = new StringBuilder();
         sb.Append("počet tried;" + pocty_r + "" + pocet_ziakov + "\n");
         sb.Append("počet žiakov;" + dorastenci + (pocet_dorastencov > 0 ? pocet_dorastencov.ToString() : "") + "\n");
         sb.Append("z toho ŠVVP;" + dorastenci_svvp + (pocet_dorastencov_svvp > 0 ? pocet_dorastencov_svvp.ToString() : "") + "\n");
         // The ŠKD row is added only when m_zs.m_strednaSkola is false.
         if (!m_zs.m_strednaSkola)
            sb.Append("z toho v ŠKD;" + dorastenci_skd + (pocet_dorastencov_skd > 0 ? pocet_dorastencov_skd.ToString() : "") + "\n");

         m_nazvyStlpcov = new List<string>(new string[] { "Ročník:", "1.", "2.", "3.", "4.", "5.", "6.", "7.", "8.", "9.", "Spolu" });
         m_sirkyStlpcov = new List<int>(new int[] { 100, 30, 30, 30, 30, 30, 30, 30, 30, 30, 60 });
         return sb.ToString();
      }

      /// <summary>
      /// The template emits class name and student count followed by ';', so the third column,
      /// headed "z toho ŠVVP", renders empty.
      /// </summary>
      string InitPoctyZiakovSSCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("{for:Trieda;p_order_sort_full}");
         sb.Append("{prop:Meno};");
         sb.Append("{prop:pocet_ziakov};");
         sb.Append("\n");
         sb.Append("{endfor}");

         string wsCSV = InitCSVreportLepsiRok(sb.ToString(), false);
         m_nazvyStlpcov = new List<string>(new string[] { "Trieda", "Počet žiakov", "z toho ŠVVP" });
         m_sirkyStlpcov = new List<int>(new int[] { 120, 80, 80 });
         return wsCSV;
      }

      /// <summary>
      /// Headers start with "Trieda", followed by one column per subject in the same
      /// p_meno,p_skratka order as the data loop, so the columns line up. Each label is p_skratka,
      /// or p_meno when the abbreviation matches the variable nic, which is assigned nothing. Each
      /// data row holds a class name and then one priemer_trieda_predmet value per subject.
      /// </summary>
      string InitKlasifikaciaPredmetyCSV()
      {
         m_nazvyStlpcov = new List<string>(new string[] { "Trieda" });
         m_sirkyStlpcov = new List<int>(new int[] { 100 });
         // Assigned directly, bypassing the setter's clamp and dirty flag.
         m_tabulkaPismo = -1;
         string allNames = InitCSVreportLepsiRok("{assign:nic}{endassign}" +
               "{for:Predmet;p_meno,p_skratka}{assign:skratka}{prop:p_skratka}{endassign}" +
               "{if:skratka=nic}{prop:p_meno}{else}{var:skratka}{endif};{endfor}", false);
         // Removing the final ';' makes Split give one name per subject; with no subjects, Split
         // of "" still adds one empty header.
         string strBaseCls = allNames.TrimEnd(';');
         string[] strBaseClsList = strBaseCls.Split(';');
         foreach (string predmet in strBaseClsList)
         {
            this.m_nazvyStlpcov.Add(predmet);
            this.m_sirkyStlpcov.Add(30);
         }

         StringBuilder sb = new StringBuilder();
         sb.Append("{for:Trieda;p_order_sort_full}");
         sb.Append("{prop:Meno};{assign:trieda}{prop:TriedaID}{endassign}");
         sb.Append("{for:Predmet;p_meno,p_skratka}{assign:predmet}{prop:PredmetID}{endassign}");
         sb.Append("{func:priemer_trieda_predmet;trieda;predmet};{endfor}");
         sb.Append("\n");
         sb.Append("{endfor}");

         string exported = InitCSVreportLepsiRok(sb.ToString(), false);

         return exported;
      }

      /// <summary>
      /// Columns depend on m_strednaSkola. Headers are appended under the same conditions and in
      /// the same order as the template fields, giving 10 columns for a secondary school and 5
      /// otherwise.
      /// </summary>
      string InitProspechCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("{for:Trieda;p_order_sort_full}");
         sb.Append("{prop:Meno};");
         sb.Append("{prop:pocet_ziakov};");
         if (m_zs.m_strednaSkola)
         {
            sb.Append("{prop:Prospech->2->s_vyznamenanim};");
            sb.Append("{prop:Prospech->2->velmi_dobre};");
            sb.Append("{prop:Prospech->2->prospel};");
         }
         else
            sb.Append("{prop:Prospech->2->prospel_spolu};");
         sb.Append("{prop:Prospech->2->neprospel};");
         sb.Append("{prop:Prospech->2->nic};");
         if (m_zs.m_strednaSkola)
         {
            sb.Append("{prop:Prospech->2->spravanie2};");
            sb.Append("{prop:Prospech->2->spravanie3};");
            sb.Append("{prop:Prospech->2->spravanie4};");
         }
         sb.Append("\n");
         sb.Append("{endfor}");

         string wsCSV = InitCSVreportLepsiRok(sb.ToString(), false);

         m_nazvyStlpcov = 
            new List<string>(new string[] { "Trieda", "Počet" });
         m_sirkyStlpcov = 
            new List<int>(new int[] { 100, 50 });

         if (m_zs.m_strednaSkola)
         {
            m_nazvyStlpcov.AddRange(new string[] { "Vyznamenaní", "Veľmi dobre" });
            m_sirkyStlpcov.AddRange(new int[] { 50, 50 });
         }
         m_nazvyStlpcov.AddRange(new string[] { "Prospeli", "Neprospeli", "Neklasifikovaní" });
         m_sirkyStlpcov.AddRange(new int[] { 50, 50, 50 });
         if (m_zs.m_strednaSkola)
         {
            m_nazvyStlpcov.AddRange(new string[] { "Správanie 2", "Správanie 3", "Správanie 4" });
            m_sirkyStlpcov.AddRange(new int[] { 50, 50, 50 });
         }

         return wsCSV;
      }

      /// <summary>
      /// Fifteen template fields per row match the fifteen headers and widths; the (M/Ž) column is
      /// a single field of the form (p_chlapcov/p_dievcat).
      /// </summary>
      string InitKlasifikaciaMaturitaCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("{for:MaturitnePredmetyVysledky;Predmet->p_meno,p_uroven}");
         sb.Append("{prop:Predmet->p_meno};");
         sb.Append("{prop:p_uroven};");
         sb.Append("{prop:p_pocet};");
         sb.Append("({prop:p_chlapcov}/{prop:p_dievcat});");

         sb.Append("{prop:PFEC};");
         sb.Append("{prop:PFEC_pocet};");
         sb.Append("{prop:Pisomna};");
         sb.Append("{prop:Pisomna_pocet};");
         sb.Append("{prop:Ustna_1};");
         sb.Append("{prop:Ustna_2};");
         sb.Append("{prop:Ustna_3};");
         sb.Append("{prop:Ustna_4};");
         sb.Append("{prop:Ustna_5};");
         sb.Append("{prop:Ustna_priemer};");
         sb.Append("{prop:Ustna_pocet};");
         sb.Append("\n");
         sb.Append("{endfor}");

         string wsCSV = InitCSVreportLepsiRok(sb.ToString(), false);

         m_nazvyStlpcov = new List<string>(new string[] { "Predmet", "Úroveň", "Počet", "(M/Ž)", 
            "PFEČ priemer", "PFEČ počet", 
            "PFIČ priemer", "PFIČ počet",
            "1 Ústna", "2 Ústna", "3 Ústna", "4 Ústna", "5 Ústna", "Ústna priemer", "Ústna počet" });
         m_sirkyStlpcov = new List<int>(new int[] { 100, 50, 50, 50,
            50, 50, 50, 50, 40, 40, 40, 40, 40, 50, 50 });

         m_tabulkaPismo = -1;
         return wsCSV;
      }

      /// <summary>
      /// test holds seven empty fields, which is what data becomes when all seven practical values
      /// print empty. Subjects without practical results are therefore skipped, and the rest fill
      /// 11 columns.
      /// </summary>
      string InitKlasifikaciaMaturitaPraktikCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("{assign:test};;;;;;;{endassign}");
         sb.Append("{for:MaturitnePredmetyVysledky;Predmet->p_meno,p_uroven}");
         sb.Append("{assign:data}");
         sb.Append("{prop:Praktik_1};");
         sb.Append("{prop:Praktik_2};");
         sb.Append("{prop:Praktik_3};");
         sb.Append("{prop:Praktik_4};");
         sb.Append("{prop:Praktik_5};");
         sb.Append("{prop:Praktik_priemer};");
         sb.Append("{prop:Praktik_pocet};");
         sb.Append("{endassign}{if:data=test}{continue}{endif}");
         sb.Append("{prop:Predmet->p_meno};");
         sb.Append("{prop:p_uroven};");
         sb.Append("{prop:p_pocet};");
         sb.Append("({prop:p_chlapcov}/{prop:p_dievcat});");
         sb.Append("{var:data}");
         sb.Append("\n");
         sb.Append("{endfor}");

         string wsCSV = InitCSVreportLepsiRok(sb.ToString(), false);

         m_nazvyStlpcov = new List<string>(new string[] { "Predmet", "Úroveň", "Počet", "(M/Ž)", 
            "1 Praktická", "2 Praktická", "3 Praktická", "4 Praktická", "5 Praktická",
            "Praktická priemer", "Praktická počet" });
         m_sirkyStlpcov = new List<int>(new int[] { 100, 50, 50, 50, 40, 40, 40, 40, 40, 50, 50 });

         m_tabulkaPismo = -1;
         return wsCSV;
      }

      /// <summary>
      /// Eight fields per class row, matching the two base headers plus the six attendance headers.
      /// </summary>
      string InitDochadzkaCSV()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("{for:Trieda;p_order_sort_full}");
         sb.Append("{prop:Meno};");
         sb.Append("{prop:pocet_ziakov};");
         sb.Append("{prop:Dochadzka->Zameskane_spolu};");
         sb.Append("{prop:Dochadzka->ZamZiak_spolu};");
         sb.Append("{prop:Dochadzka->Ospravedlnene_spolu};");
         sb.Append("{prop:Dochadzka->OspZiak_spolu};");
         sb.Append("{prop:Dochadzka->Neospravedlnene_spolu};");
         sb.Append("{prop:Dochadzka->NeospZiak_spolu};");
         sb.Append("\n");
         sb.Append("{endfor}");
         
         string wsCSV = InitCSVreportLepsiRok(sb.ToString(), false);

         m_nazvyStlpcov = new List<string>(new string[] { "Trieda", "Počet" });
         m_sirkyStlpcov = new List<int>(new int[] { 100, 50 });

         m_nazvyStlpcov.AddRange(new string[]{"Zamešk. hod.", "Zam. na žiaka", "Ospravedlnené", "Ospr. na žiaka", "Neospravedlnené", "Neosp. na žiaka"});
         m_sirkyStlpcov.AddRange(new int[]{50, 50, 50, 50, 50, 50});
         return wsCSV;
      }

      /// <summary>
      /// The template comes from frmCSV_Export.PrepareExportData, built from a "{;}"-separated
      /// field list with ";" as the output separator. It runs with ajTentoRok true, and the four
      /// headers follow the four listed properties.
      /// </summary>
      string InitKruzky()
      {
         string wsCSV = InitCSVreportLepsiRok(frmCSV_Export.PrepareExportData(
               "{;}Kruzok{;}p_name{;}pocet_deti{;}pocet_skupin{;}Veduci->plne_meno_titl", 
               false, ";"),
               true);
         this.m_nazvyStlpcov = new List<string>(new string[] {
            "Názov záujmového krúžku", "Počet detí", "Počet skupín", "Vedúci" });
         this.m_sirkyStlpcov = new List<int>(new int[] { 160, 80, 80, 120 });
         return wsCSV;
      }

      /// <summary>
      /// Runs a report template with the form's m_CurrentYear temporarily set to this report's
      /// year; finally restores it even when the export throws, so the form is never left on
      /// another year. With ajTentoRok true and a year earlier than RecalcSchoolYearSkola(), it
      /// also runs the report for the next year. It takes that output when it is over 10 characters
      /// and at least twice as long as the first: a first result of 40 and a second of 90 gives the
      /// second, while a second of 70 keeps the first.
      /// </summary>
      string InitCSVreportLepsiRok(string data, bool ajTentoRok)
      {
         string outputCSV = "";
         int rok = m_zs.m_Form.m_CurrentYear;
         try
         {
            m_zs.m_Form.m_CurrentYear = m_zs.m_YearID;
            string firstTry = frmCSV_Export.ExportDataToString(m_zs.m_Form, data, false);
            if (!ajTentoRok)
               outputCSV = firstTry;
            else if (m_zs.m_YearID >= m_zs.m_Form.m_DataManag.RecalcSchoolYearSkola())
               outputCSV = firstTry;
            else
            {
               m_zs.m_Form.m_CurrentYear = m_zs.m_YearID + 1;
               string secondTry = frmCSV_Export.ExportDataToString(m_zs.m_Form, data, false);
               if (secondTry != null && secondTry.Length > 10 &&
                  (firstTry == null || secondTry.Length >= firstTry.Length * 2))
                  outputCSV = secondTry;
               else
                  outputCSV = firstTry;
            }
         }
         finally
         {
            m_zs.m_Form.m_CurrentYear = rok;
         }
         // A null export result becomes "", so builders always get a string to split.
         if (outputCSV == null) return "";
         return outputCSV;
      }

   }
}
